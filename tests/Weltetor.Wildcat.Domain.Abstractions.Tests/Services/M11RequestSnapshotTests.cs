/*
 * Tests the domain HttpContext request snapshot. Items starts as an empty collection rather than
 * null. Connection starts null and is attached later through SetConnection, and a second call
 * replaces the first. The aliases pick the domain HttpContext over the ASP.NET Core type while
 * taking PathString and QueryString from ASP.NET Core.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;
using HttpContext = Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts.HttpContext;
using PathString = Microsoft.AspNetCore.Http.PathString;
using QueryString = Microsoft.AspNetCore.Http.QueryString;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Services;

public class M11RequestSnapshotTests
{
    [Fact]
    public void SnapshotHasItemsAndTakesItsConnectionLater()
    {
        var token = new ApiTokenDto(Guid.NewGuid(), Guid.NewGuid(), null, DateTime.UtcNow, DateTime.UtcNow, null, "POS", Guid.NewGuid(), false);
        var headers = new Dictionary<string, string> { ["Accept-Language"] = "sv" };
        // No connection is passed here; the test expects it to be attached afterwards.
        var context = new HttpContext("GET", new PathString("/t"), new QueryString("?p=2"), true, HttpContextTypes.ApiToken, headers, null, token, null, null);

        Assert.NotNull(context.Items);
        Assert.Empty(context.Items);
        Assert.Null(context.Connection);

        var first = new ConnectionInfo("1", "10.0.0.1", 5000, "10.0.0.2", 443);
        var second = new ConnectionInfo("2", "10.0.0.3", 5001, "10.0.0.2", 443);
        context.SetConnection(first);
        Assert.Same(first, context.Connection);
        // SetConnection may be called again, and the last connection wins.
        context.SetConnection(second);
        Assert.Same(second, context.Connection);
    }
}
