/*
 * Checks the CacheObject defaults from two cache namespaces and FontValue's value semantics. A
 * disposable value is kept on invalidate and recorded for disposal, while a plain value slides out
 * with nothing to dispose. FontValue defaults to "#000000" and compares fields by value. A
 * protobuf round trip or CopyOf gives an equal but distinct object.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Services.PDF;
using ContextCache = Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ContextCache;
using OlderCache = Weltetor.Wildcat.Domain.Abstractions.Services.Cache;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Services;

public class S5CacheObjectAndFontValueTests
{
    [Fact]
    public void DisposablesStayOnInvalidateAndOthersSlideOut()
    {
        var disposable = new MemoryStream();
        var kept = new OlderCache.CacheObject<object>(disposable);
        Assert.False(kept.SlideoutOnInvalidate);
        Assert.Same(disposable, kept.DisposeOnSlideout);

        var plain = new ContextCache.CacheObject<string>("x");
        Assert.True(plain.SlideoutOnInvalidate);
        Assert.Null(plain.DisposeOnSlideout);
    }

    [Fact]
    public void FontValueDefaultsToBlackAndComparesByValue()
    {
        Assert.Equal(new FontValue(12, Styles.Normal, "#000000"), new FontValue(12));
        Assert.Equal("#000000", new FontValue(12, Styles.Bold).HexColor);
        // The colour is compared as written, so "#000" is not treated as equal to "#000000".
        Assert.NotEqual(new FontValue(12, Styles.Normal, "#000"), new FontValue(12));

        var font = new FontValue(12, Styles.Bold, "#FF0000");
        // DeepClone serializes and then deserializes with protobuf-net, so equality shows that
        // size, style and colour all survive the round trip.
        Assert.Equal(font, Serializer.DeepClone(font));
        var copy = font.CopyOf();
        Assert.Equal(font, copy);
        Assert.NotSame(font, copy);
    }
}
