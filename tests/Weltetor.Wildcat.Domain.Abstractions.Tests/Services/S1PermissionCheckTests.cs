/*
 * Tests PermissionService.CheckPermissionAsync. It asks IUserIdProvider for the provider user id
 * and context type, and loads the PermissionUser from IPermissionUserProvider only for bearer
 * tokens. It then checks whether that user holds the permission for the command's tenant or
 * outlet. For an IPinPermission command with a PIN override, the user found by PIN at that tenant
 * and outlet is checked instead. Success returns the user, tenant user and outlet that granted
 * access. Failure throws BadRequestException with NoPermissionForAction and the given message.
 * Autofac and MongoDB view registration are also checked.
 */
using Autofac;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;
using Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;
using Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Services;

public class S1PermissionCheckTests
{
    /// <summary>
    /// Fresh ids for each test run. Outlet belongs to tenant T, and Group holds the single
    /// permission P.
    /// </summary>
    private static readonly Guid T = Guid.NewGuid(), O = Guid.NewGuid(), G = Guid.NewGuid(), P = Guid.NewGuid();
    private static readonly PermissionOutlet Outlet = new(O, T);
    private static readonly PermissionGroup Group = new(G, "g", [P], T, PermissionGroupTypes.OutletUser);
    /// <summary>
    /// Tenant user in T whose only group assignment is G at outlet O. The tests expect it to grant
    /// P for outlet O but not tenant-wide.
    /// </summary>
    private readonly PermissionTenantUser _tu = new(Guid.NewGuid(), T, [], null, null, false, [new PermissionTenantUserPermissionGroup(G, O)], [O]);

    /// <summary>
    /// Every user carries Group, so the group id in a tenant user's assignment resolves to its
    /// permissions.
    /// </summary>
    private class User(bool isAdmin, PermissionTenantUser[] tenantUsers, PermissionOutlet[] outlets)
        : PermissionUser(Guid.NewGuid(), [], null, "u@example.com", isAdmin, tenantUsers, outlets, [Group]);

    private record TenantCommand(Guid TenantId) : ITenantPermission;

    /// <summary>
    /// A null PinOverride means the signed-in user is checked; a value triggers a PIN lookup.
    /// </summary>
    private record OutletCommand(Guid TenantId, Guid OutletId, string PinOverride = null) : ITenantPermission, IPinPermission;

    /// <summary>
    /// Serves both provider interfaces with one fixed user and context type. It counts by-id
    /// lookups and records the last PIN query so tests can see which path ran.
    /// </summary>
    private class Provider(PermissionUser user, HttpContextTypes type = HttpContextTypes.BearerToken) : IUserIdProvider, IPermissionUserProvider
    {
        public int ByIdCalls;
        public string PinQuery;
        public PermissionUser[] PinUsers = [];

        public Task<UserProviderResult> GetProviderUserIdAsync(CancellationToken cancellationToken) => Task.FromResult(new UserProviderResult("sub", type));

        public Task<PermissionUser> GetPermissionUserByIdAsync(string providerUserId, IBasePermission command, CancellationToken cancellationToken)
        {
            ByIdCalls++;
            return Task.FromResult(user);
        }

        public Task<IReadOnlyCollection<PermissionUser>> GetPermissionUsersByPinAsync(string pin, Guid tenantId, Guid outletId, CancellationToken cancellationToken)
        {
            PinQuery = $"{pin} {tenantId} {outletId}";
            return Task.FromResult<IReadOnlyCollection<PermissionUser>>(PinUsers);
        }
    }

    /// <summary>
    /// Records which view model types get registered. Library model registration throws because the
    /// tests do not expect it.
    /// </summary>
    private class Register : IMongoDbModelRegister
    {
        public List<Type> Views = [];
        public Task<bool> RegisterLibraryModelAsync<T>(bool readOnly, bool skipCollectionValidation, CancellationToken cancellationToken) where T : IPersistentDto => throw new NotSupportedException();
        public Task<bool> RegisterLibraryModelAsync<T>(Type surrogateType, bool readOnly, bool skipCollectionValidation, CancellationToken cancellationToken) where T : IPersistentDto => throw new NotSupportedException();
        public Task<bool> RegisterViewModelAsync<T>(CancellationToken cancellationToken) where T : IDto
        {
            Views.Add(typeof(T));
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// The same provider instance fills both constructor parameters.
    /// </summary>
    private static PermissionService Service(Provider provider) => new(provider, provider);

    [Fact]
    public async Task GroupGrantedAtOutletPassesThere()
    {
        var user = new User(false, [_tu], [Outlet]);

        var result = await Service(new Provider(user)).CheckPermissionAsync(new OutletCommand(T, O), P, "denied", default);

        // Assert.Equal compares with a newly built result, so it passes only when
        // PermissionCheckResult equality compares contents.
        Assert.Equal(new PermissionCheckResult(user, _tu, Outlet), result);
    }

    [Fact]
    public async Task OutletGroupGivesNoTenantRightsButPinUserActsForTheOutlet()
    {
        var user = new User(false, [_tu], [Outlet]);
        var error = await Assert.ThrowsAsync<BadRequestException>(
            () => Service(new Provider(user)).CheckPermissionAsync(new TenantCommand(T), P, "denied", default));
        Assert.Equal(PermissionErrorCodes.NoPermissionForAction, error.ErrorCode);
        Assert.Equal("denied", error.Message);

        // This user has outlet access but no group assignment, so P can only come from the PIN
        // user.
        var signedIn = new User(false, [new PermissionTenantUser(Guid.NewGuid(), T, [], null, null, false, [], [O])], [Outlet]);
        var provider = new Provider(signedIn) { PinUsers = [user] };
        var result = await Service(provider).CheckPermissionAsync(new OutletCommand(T, O, "1234"), P, "denied", default);
        // The result names the PIN user and its tenant user, not the signed-in user.
        Assert.Equal(new PermissionCheckResult(user, _tu, Outlet), result);
        // The PIN is looked up for the command's own tenant and outlet.
        Assert.Equal($"1234 {T} {O}", provider.PinQuery);
    }

    [Fact]
    public async Task AdminPassesAnyTenantAndOnlyBearerTokensAreLookedUp()
    {
        var admin = new User(true, [], []);
        // An admin passes for an unknown tenant through the overload that takes several
        // permissions. No tenant user or outlet is attached.
        var result = await Service(new Provider(admin)).CheckPermissionAsync(new TenantCommand(Guid.NewGuid()), [P], "denied", default);
        Assert.Equal(new PermissionCheckResult(admin, null, null), result);

        // With an API token context, the check fails before any user lookup, as ByIdCalls stays 0.
        var provider = new Provider(admin, HttpContextTypes.ApiToken);
        await Assert.ThrowsAsync<BadRequestException>(() => Service(provider).CheckPermissionAsync(new TenantCommand(T), P, "denied", default));
        Assert.Equal(0, provider.ByIdCalls);
    }

    [Fact]
    public async Task StoredUserReadsBackFromJsonAndIsChecked()
    {
        // A round trip through Newtonsoft.Json must keep enough of the user for the same outlet
        // check to succeed.
        var stored = JsonConvert.DeserializeObject<PermissionUser>(JsonConvert.SerializeObject(new User(false, [_tu], [Outlet])));

        var result = await Service(new Provider(stored)).CheckPermissionAsync(new OutletCommand(T, O), P, "denied", default);

        Assert.Equal(O, result.Outlet.Id);
        Assert.Equal(_tu.Id, result.TenantUser.Id);
    }

    [Fact]
    public async Task RegistrationGivesOneServicePerScopeAndAViewModel()
    {
        // AddPermissions registers the service per lifetime scope: one instance within a scope,
        // and a new one in another scope.
        var builder = new ContainerBuilder().AddPermissions();
        builder.RegisterInstance(new Provider(null)).As<IUserIdProvider>().As<IPermissionUserProvider>();
        using var container = builder.Build();
        using var scope = container.BeginLifetimeScope();

        var service = scope.Resolve<IPermissionService>();
        Assert.IsType<PermissionService>(service);
        Assert.Same(service, scope.Resolve<IPermissionService>());
        Assert.NotSame(service, container.BeginLifetimeScope().Resolve<IPermissionService>());

        var register = new Register();
        // RegisterPermissionModels returns the same register, so calls can chain, and registers
        // PermissionUser as its only view model.
        Assert.Same(register, await register.RegisterPermissionModels(default));
        Assert.Equal([typeof(PermissionUser)], register.Views);
    }
}
