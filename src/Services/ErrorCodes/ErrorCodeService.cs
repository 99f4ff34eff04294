/*
 * Scans every assembly loaded in the current app domain for types that carry the ErrorCode
 * attribute directly, ignoring inheritance. For each such type it reads every public static field
 * as a Guid and maps it to the field's name. It returns one ErrorCodeInfo per type. When a code
 * repeats within a type, the first field keeps it and later ones are logged and dropped.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.ErrorCodes;

using System.Reflection;

using Serilog;

using MediatR;

public class ErrorCodeService : IErrorCodeService
{
    private readonly ILogger _logger;

    public ErrorCodeService(ILogger logger)
    {
        _logger = logger;
    }

    public async Task<List<ErrorCodeInfo>> GetErrorCodesAsync(CancellationToken cancellationToken)
    {
        // The method is asynchronous in signature only; all the reflection below runs
        // synchronously on the caller's thread.
        await Task.CompletedTask;

        var allTypes = AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(assembly => assembly.GetTypes())
            .Where(type => type.IsDefined(typeof(ErrorCode), false));

        var codes = new List<ErrorCodeInfo>();

        foreach (var type in allTypes)
        {
            // A fresh dictionary per type means duplicates are detected only inside one type, not
            // across types.
            var errorCodes = new Dictionary<Guid, string>();

            foreach (var info in type
                         .GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                var value = (Guid)info.GetValue(null);
                var name = info.Name;
                
                if (!errorCodes.ContainsKey(value))
                {
                    errorCodes.Add(value,name);
                    continue;
                }
                
                _logger.Error($"A dupliate of error code {value} already exists cannot add error {name}");
            }

            // A marked type with no public static fields still yields an entry, with an empty
            // dictionary.
            codes.Add(new ErrorCodeInfo(type.FullName!, errorCodes));
        }

        return codes;
    }
}
