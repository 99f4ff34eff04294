/*
 * Provides extension methods that register the permission user view model on a model register and
 * the permission service in an Autofac container.
 */
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB;
using Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos;
using Autofac;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions
{
  public static class PermissionExtensions
  {
    public static async Task<IMongoDbModelRegister> RegisterPermissionModels(this IMongoDbModelRegister mongoDbModelRegister, CancellationToken cancellationToken)
    {
      // Awaits the registration but discards its bool result, then returns the register so calls
      // can chain.
      await mongoDbModelRegister.RegisterViewModelAsync<PermissionUser>(cancellationToken);
      return mongoDbModelRegister;
    }

    public static ContainerBuilder AddPermissions(this ContainerBuilder builder)
    {
      // Autofac creates one PermissionService per lifetime scope.
      builder.RegisterType<PermissionService>().As<IPermissionService>().InstancePerLifetimeScope();
      return builder;
    }
  }
}
