using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DirectEvents;

public interface IDirectEventApiModel
{
    Version GetApiVersion();

    /// <summary>
    /// Use this method to serialize a model to JObject.
    /// </summary>
    /// <param name="settings">The JSON serializer settings (make use of JsonConfigurationExtensions CreateDefaultDatabaseSettings() method)</param>
    public JObject Serialize(JsonSerializerSettings settings)
    {
        return JObject.FromObject(this, JsonSerializer.Create(settings));
    }

    /// <summary>
    /// Only use this method in case you're unable to use the new serialize method with passed settings.
    /// </summary>
    [Obsolete]
    public JObject Serialize()
    {
        // Uses fixed camelCase naming, includes null values and handles dates as UTC.
        return JObject.FromObject(this, new JsonSerializer()
        {
            ContractResolver =
                new DefaultContractResolver()
                {
                    NamingStrategy = new CamelCaseNamingStrategy(true, false, true),
                },
            
            NullValueHandling = NullValueHandling.Include,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
        });
    }
}
