/*
 * Checks that ErrorCodeService finds classes marked [ErrorCode] and maps each Guid field's value
 * to the field's name. It also checks that a repeated Guid keeps its first field and is logged as
 * an error. The Log stub keeps every event so the test can check its level and rendered text.
 */
using Serilog;
using Serilog.Events;
using Weltetor.Wildcat.Domain.Abstractions.Services.ErrorCodes;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Services;

public class S3ErrorCodeCatalogueTests
{
    private class Log : ILogger
    {
        public List<LogEvent> Events = [];
        public void Write(LogEvent logEvent) => Events.Add(logEvent);
    }

    /// <summary>
    /// A and B hold the same Guid, so the catalogue keeps only "A" and writes one error whose
    /// message contains that value.
    /// </summary>
    [ErrorCode]
    public static class Duplicates
    {
        public static readonly Guid A = new("5b0a7c1e-3f27-4d8e-9a61-2c4e8f0d9b13");
        public static readonly Guid B = new("5b0a7c1e-3f27-4d8e-9a61-2c4e8f0d9b13");
    }

    [Fact]
    public async Task CataloguesErrorCodeClassesAndLogsDuplicates()
    {
        var log = new Log();
        var codes = await new ErrorCodeService(log).GetErrorCodesAsync(default);

        // Entries are found by full type name and must match exactly: three Guids, each mapped to
        // its field name.
        var permissions = codes.Single(c => c.Name == "Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.PermissionErrorCodes");
        Assert.Equal(new Dictionary<Guid, string>
        {
            [new("9274b250-5698-4e4f-95c9-c56adf7933af")] = "NoPermissionForAction",
            [new("67d5d0c4-c05f-40c9-a44b-6f72c4338bb3")] = "OutletIdDoesNotMatch",
            [new("04c977d9-9b33-45d3-8b1c-845da96e4e61")] = "UserIsNotTenantUserForOutlet",
        }, permissions.ErrorCodes);

        var duplicates = codes.Single(c => c.Name == typeof(Duplicates).FullName);
        Assert.Equal("A", Assert.Single(duplicates.ErrorCodes).Value);
        Assert.Single(log.Events, e => e.Level == LogEventLevel.Error && e.RenderMessage().Contains(Duplicates.A.ToString()));
    }
}
