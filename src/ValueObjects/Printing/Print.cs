/*
 * Builds a print job as an ordered list of output items plus a type label and cash-box and buzzer
 * flags. The item helpers create an item, append it and return it so its formatting can be
 * chained. Add, Insert, ReplaceOutputItem and the flag setters return the Print itself. Equality
 * and copying depend on the order of the list.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

[ProtoContract]
public class Print : ValueObject<Print>
{
    /// <summary>
    /// Exposed read-only through Output, but the items themselves are mutable objects shared with
    /// any caller holding them.
    /// </summary>
    [ProtoMember(4)]
    private readonly List<OutputBase> _output;

    public Print(string type)
    {
        Type = type;
        _output = new List<OutputBase>();
    }

    [JsonConstructor]
    public Print(string type, bool openCashBox, bool makeBuzzerSound, List<OutputBase> output)
    {
        Type = type;
        OpenCashBox = openCashBox;
        MakeBuzzerSound = makeBuzzerSound;
        // Keeps the caller's list instance, so later changes made through either reference show up
        // in both.
        _output = output;
    }

    private Print()
    {
        _output = new List<OutputBase>();
    }

    [ProtoMember(1)]
    public string Type { get; private set; }

    [ProtoMember(2)]
    public bool OpenCashBox { get; private set; }

    [ProtoMember(3)]
    public bool MakeBuzzerSound { get; private set; }

    public IReadOnlyCollection<OutputBase> Output => _output;

    public OutputText Text(string text)
    {
        var ret = new OutputText(text);
        _output.Add(ret);
        return ret;
    }

    public OutputNewLine NewLine()
    {
        var ret = new OutputNewLine();
        _output.Add(ret);
        return ret;
    }

    /// <summary>
    /// A count of zero or less adds nothing.
    /// </summary>
    public void NewLine(int lines)
    {
        for (var i = 0; i < lines; i++)
        {
            _output.Add(new OutputNewLine());
        }
    }

    public OutputSeparator Separator()
    {
        var ret = new OutputSeparator();
        _output.Add(ret);
        return ret;
    }

    public OutputImage Image(byte[] image)
    {
        var ret = new OutputImage(image);
        _output.Add(ret);
        return ret;
    }

    public OutputImage Image(string image)
    {
        var ret = new OutputImage(image);
        _output.Add(ret);
        return ret;
    }

    public Print Add(OutputBase output)
    {
        _output.Add(output);
        return this;
    }

    public Print AddRange(IEnumerable<OutputBase> output)
    {
        _output.AddRange(output);
        return this;
    }

    public Print ReplaceOutputItem(OutputBase oldOutputBase, OutputBase newOutputBase)
    {
        if (oldOutputBase != null && newOutputBase != null)
        {
            // Finds the first item that Equals the old one. If either argument is null or no item
            // matches, the list is left as it is.
            var index = _output.IndexOf(oldOutputBase);
            if (index != -1)
            {
                _output[index] = newOutputBase;
            }
        }
        return this;
    }

    public Print InsertRange(int index, IEnumerable<OutputBase> output)
    {
        // An index below zero or beyond Count throws ArgumentOutOfRangeException from List, and
        // the same holds for Insert.
        _output.InsertRange(index, output);
        return this;
    }

    public Print Insert(int index, OutputBase output)
    {
        _output.Insert(index, output);
        return this;
    }

    public Print SetOpenCashBox(bool openCashBox)
    {
        OpenCashBox = openCashBox;
        return this;
    }

    public Print SetMakeBuzzerSound(bool makeBuzzerSound)
    {
        MakeBuzzerSound = makeBuzzerSound;
        return this;
    }

    public override Print CopyOf()
    {
        // The new list holds the same item instances, so setting a style on an OutputText in the
        // copy also changes the original.
        return new Print(Type, OpenCashBox, MakeBuzzerSound, new List<OutputBase>(_output));
    }

    public override string ToString()
    {
        return Type;
    }

    protected override IEnumerable<object?> GetEqualityComponents()
    {
        yield return Type;
        yield return OpenCashBox;
        yield return MakeBuzzerSound;
        foreach (var value in Output)
            yield return value;
    }
}
