/*
 * Stores two parent ids, OriginalParentId and ParentId, that are fixed at construction; Equals is
 * not overridden, so instances compare by reference.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Split;

public class SplitMetadata : IMetadata
{
    [JsonConstructor]
    public SplitMetadata(Guid originalParentId, Guid parentId)
    {
        OriginalParentId = originalParentId;
        ParentId = parentId;
    }

    public Guid OriginalParentId { get;  }

    public Guid ParentId { get; }
    
    public string GetMetadataType() => MetadataTypes.Split;
}
