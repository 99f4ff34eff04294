/*
 * Holds one action button as plain data. The constructor copies each argument into a public
 * property without checking it, and every property can be changed afterwards.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients.Poses;

public class ActionButton
{
    public ActionButton(Guid id, DateTime created, DateTime modified, ActionTypes type, SortPosition position)
    {
        Id = id;
        Created = created;
        Modified = modified;
        Type = type;
        Position = position;
    }

    /// <summary>
    /// Nothing keeps Modified from being earlier than Created, or Id fixed after construction.
    /// </summary>
    public Guid         Id       { get; set; }
    public DateTime     Created  { get; set; }
    public DateTime     Modified { get; set; }
    public ActionTypes  Type     { get; set; }
    public SortPosition Position { get; set; }
}
