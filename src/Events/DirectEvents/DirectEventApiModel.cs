/*
 * Base for API models that report their API version and convert their own public properties into a
 * JSON object with camel-cased names.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DirectEvents;

public abstract class DirectEventApiModel
{
    public abstract Version GetApiVersion();

    public JObject Serialize()
    {
        // Serializes the object's runtime subclass, so its properties are included, and builds a
        // new serializer on each call.
        return JObject.FromObject(this,
            new JsonSerializer { ContractResolver = new CamelCasePropertyNamesContractResolver() });
    }
}
