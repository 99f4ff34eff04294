/*
 * Reads JSON into the concrete OutputBase subclass named by the object's OutputType field, and
 * leaves writing to default serialization. ReadJson buffers the object, picks the subclass from
 * the numeric type, then deserializes the same JSON again as that subclass. The settings for that
 * second pass use a contract resolver that removes any converter from concrete OutputBase types,
 * so the nested call maps properties directly instead of dispatching again.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

public class OutputBaseConverter : JsonConverter
{
    private static readonly JsonSerializerSettings _specifiedSubclassConversion = new()
    {
        ContractResolver = new OutputBaseSpecifiedConcreteClassConverter()
    };

    /// <summary>
    /// False tells Json.NET not to call WriteJson, so output objects are written with default
    /// serialization.
    /// </summary>
    public override bool CanWrite => false;

    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(OutputBase);
    }

    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        var jObject = JObject.Load(reader);

        // The field name matches in any casing. A missing field yields -1, which matches no case
        // below and throws NotSupportedException.
        var value = jObject.GetValue("OutputType", StringComparison.OrdinalIgnoreCase)?.Value<int>() ?? -1;

        var type = (OutputTypes)value;

        return type switch
        {
            OutputTypes.OutputText => JsonConvert.DeserializeObject<OutputText>(jObject.ToString(), _specifiedSubclassConversion),
            OutputTypes.OutputNewLine => JsonConvert.DeserializeObject<OutputNewLine>(jObject.ToString(), _specifiedSubclassConversion),
            OutputTypes.OutputSeparator => JsonConvert.DeserializeObject<OutputSeparator>(jObject.ToString(), _specifiedSubclassConversion),
            OutputTypes.OutputImage => JsonConvert.DeserializeObject<OutputImage>(jObject.ToString(), _specifiedSubclassConversion),
            _ => throw new NotSupportedException($"Output type {value} is not supported.")
        };
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        throw new NotSupportedException("Writing output is not supported by this converter.");
    }
}

public class OutputBaseSpecifiedConcreteClassConverter : DefaultContractResolver
{
    protected override JsonConverter? ResolveContractConverter(Type objectType)
    {
        if (typeof(OutputBase).IsAssignableFrom(objectType) && !objectType.IsAbstract)
            return null;
        return base.ResolveContractConverter(objectType);
    }
}
