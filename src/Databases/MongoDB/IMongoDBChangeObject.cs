/*
 * Describes one change stream event: its database, collection, operation kind, and document JSON
 * before and after.
 */
using System.Text.Json.Nodes;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  public interface IMongoDBChangeObject
  {
    string CollectionName { get; }

    string DatabaseName { get; }

    ChangeStreamOperationType OperationType { get; }

    JsonNode DataAfter { get; }
    JsonNode DataBefore { get; }
  }
}
