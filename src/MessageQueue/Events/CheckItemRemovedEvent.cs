/*
 * A protobuf-serialized event that carries an outlet id, the removed check items and their
 * metadata, at DTO version 1.0.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events
{
    [ProtoContract]
    public class CheckItemRemovedEvent : BaseEvent
    {
        public CheckItemRemovedEvent(){}

        public CheckItemRemovedEvent(Guid outletId, List<CheckItem> items, List<CheckMetadata> metadata)
        {
            OutletId = outletId;
            Items = items;
            Metadata = metadata;
        }
        
        [ProtoMember(1)] public Guid OutletId { get; set; }
        [ProtoMember(2)] public List<CheckItem> Items { get; set; }
        [ProtoMember(3)] public List<CheckMetadata> Metadata { get; set; }

        public override Version GetDtoVersion()
        {
            return new Version(1,0);
        }

        protected override IEnumerable<Version> GetSubVersions()
        {
            // Only the first item's version counts toward GetHighestVersion. This iterator runs
            // lazily, so an empty Items list makes First throw, and a null list throws, when
            // GetHighestVersion is called rather than here.
            yield return Items.First().GetDtoVersion();
        }
    }
}
