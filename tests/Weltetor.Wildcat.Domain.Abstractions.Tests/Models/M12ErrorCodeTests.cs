/*
 * Checks that ErrorCodeService collects error-code tables, each named by the defining type's full
 * name and mapping each code's Guid to its member name.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models;
using Weltetor.Wildcat.Domain.Abstractions.Models.Integrations;
using Weltetor.Wildcat.Domain.Abstractions.Services.ErrorCodes;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M12ErrorCodeTests
{
    [Fact]
    public async Task Error_code_tables_are_read_by_the_service()
    {
        var codes = await new ErrorCodeService(Serilog.Core.Logger.None).GetErrorCodesAsync(default);

        // Each table must hold exactly these entries, so adding a code to either type means
        // updating the expected dictionary.
        Assert.Equal(new Dictionary<Guid, string> { [Guid.Parse("a22e53e2-c616-4338-b72d-8b6d2e2334ca")] = "MissingRequiredProperties" },
            codes.Single(c => c.Name == typeof(ErrorCodes).FullName).ErrorCodes);
        Assert.Equal(new Dictionary<Guid, string>
        {
            [Guid.Parse("a87b3aba-2030-4f96-b904-7f5110d003ff")] = "IntegrationSettingInvalid",
            [Guid.Parse("764efde0-7313-429e-9e00-f50626be4d42")] = "IntegrationFromDateNotAllowed",
        }, codes.Single(c => c.Name == typeof(IntegrationErrorCodes).FullName).ErrorCodes);
    }
}
