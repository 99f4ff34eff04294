/*
 * Holds an image for printing as a Base64 string, with an optional width ratio, and every
 * constructor marks it as ending the line. Image decodes the string on each access, and CopyOf
 * round-trips through those bytes.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

[ProtoContract]
public class OutputImage : OutputBase
{
    public OutputImage(byte[] image) : base(OutputTypes.OutputImage)
    {
        ImageAsString = Convert.ToBase64String(image);
        IsEndOfLine = true;
    }

    public OutputImage(string imageAsString) : base(OutputTypes.OutputImage)
    {
        ImageAsString = imageAsString;
        IsEndOfLine = true;
    }

    [JsonConstructor]
    public OutputImage(string imageAsString, decimal? widthRatio) : base(OutputTypes.OutputImage)
    {
        ImageAsString = imageAsString;
        WidthRatio = widthRatio;
        IsEndOfLine = true;
    }

    private OutputImage()
    {
    }

    [ProtoMember(1)]
    public string ImageAsString { get; set; }

    /// <summary>
    /// Value between 0 an 1. Set to null if not specified
    /// </summary>
    [ProtoMember(2)]
    public decimal? WidthRatio { get; private set; }

    [JsonIgnore]
    public byte[] Image => Convert.FromBase64String(ImageAsString);

    /// <summary>
    /// Value should be between 0 an 1
    /// </summary>
    public OutputImage SetWidthRatio(decimal? widthRatio)
    {
        // Accepts null or a value in (0, 1]. Anything else, such as 0 or 1.5, leaves the current
        // ratio unchanged.
        if (widthRatio.HasValue && widthRatio.Value <= 1 && widthRatio.Value > 0)
            WidthRatio = widthRatio;
        else if (!widthRatio.HasValue)
            WidthRatio = null;
        return this;
    }

    public override OutputBase CopyOf()
    {
        return new OutputImage(Image)
            .SetWidthRatio(WidthRatio);
    }

    /// <summary>
    /// Two images compare equal when both the Base64 text and the width ratio match.
    /// </summary>
    protected override IEnumerable<object?> GetEqualityComponents()
    {
        yield return ImageAsString;
        yield return WidthRatio;
    }
}
