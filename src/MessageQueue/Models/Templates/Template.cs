/*
 * Carries a named template and its items as a protobuf message-queue payload. Each TemplateItem is
 * a nested message tied to an outlet by OutletId, and it keeps its own Created and Modified stamps
 * apart from the parent's. The payload reports version 1.1.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Templates;

[ProtoContract]
public class Template : IMessageQueueDto
{
    public Template(Guid id, DateTime created, DateTime modified, string name, string service, List<TemplateItem> items)
    {
        Id = id;
        Created = created;
        Modified = modified;
        Name = name;
        Service = service;
        Items = items;
    }

    public Template()
    {
    }

    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public DateTime Created { get; set; }
    [ProtoMember(3)] public DateTime Modified { get; set; }
    [ProtoMember(4)] public string Name { get; set; }
    [ProtoMember(5)] public string Service { get; set; }
    /// <summary>
    /// An empty Items list is not written on the wire, and the parameterless constructor leaves it
    /// null, so it can read back as null.
    /// </summary>
    [ProtoMember(6)] public List<TemplateItem> Items { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 1);
    }
}

[ProtoContract]
public class TemplateItem
{
    public TemplateItem(Guid id, DateTime created, DateTime modified, Guid outletId, string text)
    {
        Id = id;
        Created = created;
        Modified = modified;
        OutletId = outletId;
        Text = text;
    }

    /// <summary>
    /// protobuf-net needs this constructor to build each item while it reads the list.
    /// </summary>
    public TemplateItem()
    {
    }

    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public DateTime Created { get; set; }
    [ProtoMember(3)] public DateTime Modified { get; set; }
    [ProtoMember(4)] public Guid OutletId { get; set; }
    [ProtoMember(5)] public string Text { get; set; }
}
