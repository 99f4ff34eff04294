using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Weltetor.Wildcat.Domain.Abstractions.Databases;

namespace Weltetor.Wildcat.Domain.Abstractions.Dtos
{
  /// <summary>
  /// Stored under the "_metadata" field of each record.
  /// </summary>
  [DatabaseModelMetadata(FieldAlias = "_metadata")]
  // ReSharper disable once InconsistentNaming
  public interface IDtoMetadata
  {
    Version Version { get; }
    string ServiceName { get; }
    string TypeName { get; }

    DateTime Created { get; }
    DateTime Modified { get; }

    /// <summary>
    ///   This should typically be an empty dictionary, but when a DTO object is deserialized from a Database and a property was removed from the backing server implementation,
    ///   the property and contents will appear here, preventing data loss.
    /// </summary>
    [JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    IDictionary<string, object> UnaccountedForProperties { get; }

    /// <summary>
    ///   Used in filters and projections
    /// </summary>
    JsonObject Data { get; }

    /// <summary>
    ///   Used in filters and projections
    /// </summary>
    IDictionary<string, string> Tags { get; }

    /// <summary>
    /// Refreshes Modified; Created stays unchanged.
    /// </summary>
    void UpdateModified();
  }
}
