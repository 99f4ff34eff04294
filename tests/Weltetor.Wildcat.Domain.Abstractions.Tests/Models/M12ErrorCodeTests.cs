using System.Reflection;
using Weltetor.Wildcat.Domain.Abstractions.Models;
using Weltetor.Wildcat.Domain.Abstractions.Models.Integrations;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M12ErrorCodeTests
{
    [Fact]
    public void Error_code_tables_are_marked_and_hold_their_guids()
    {
        var types = new[] { typeof(ErrorCodes), typeof(IntegrationErrorCodes) };
        Assert.All(types, t => Assert.True(t.IsDefined(typeof(ErrorCode), false)));

        var codes = types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public))
            .Select(f => (Guid)f.GetValue(null)).ToList();
        Assert.Equal(new[]
        {
            Guid.Parse("a22e53e2-c616-4338-b72d-8b6d2e2334ca"),
            Guid.Parse("a87b3aba-2030-4f96-b904-7f5110d003ff"),
            Guid.Parse("764efde0-7313-429e-9e00-f50626be4d42"),
        }, codes);
    }
}
