/*
 * Immutable metadata holding two Guids, a parent id and an original parent id, tagged with the
 * split metadata type.
 */
using Newtonsoft.Json;
using System;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Split
{
	public class SplitMetadata : IMetadata
	{
        /// <summary>
        /// With get-only properties, this constructor is the only way to set values, including
        /// during deserialization.
        /// </summary>
        [JsonConstructor]
        public SplitMetadata(Guid originalParentId, Guid parentId)
        {
            OriginalParentId = originalParentId;
            ParentId = parentId;
        }

        public Guid OriginalParentId { get; }
        public Guid ParentId { get; }

        public string GetMetadataType() => MetadataTypes.Split;
    }
}
