/*
 * Announces a template item being added, wrapping the TemplateItem model as its only field.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Templates;
using MediatR;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Templates;

[ProtoContract]
public class TemplateItemAddedEvent : BaseEvent
{
    [ProtoMember(1)]
    public TemplateItem TemplateItem { get; set; }

    public TemplateItemAddedEvent(TemplateItem templateItem)
    {
        TemplateItem = templateItem;
    }

    public TemplateItemAddedEvent()
    {
    }

    public override Version GetDtoVersion()
    {
        return new Version(1, 0);
    }

    /// <summary>
    /// Returns an empty sequence, so the nested TemplateItem's version is not reported here, unlike
    /// events that yield their model's version.
    /// </summary>
    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();
}
