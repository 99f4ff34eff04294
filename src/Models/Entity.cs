/*
 * Base entity that gives each derived entity an Id, a UTC creation time and three separate
 * pending-event lists: domain, direct and integration. Derived types queue events through the add
 * methods and can query or prune them by type. A dispatcher can raise BeforeEventsDispatch through
 * OnBeforeEventsDispatch before it handles the lists. The overloads taking replaceIfExists match
 * by exact runtime type. The generic IfNotExists, Get and Remove methods match with "is T", so
 * they also catch subtypes and implementations of T.
 */
using Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;
using Weltetor.Wildcat.Domain.Abstractions.Events.DirectEvents;
using Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents;
using Weltetor.Wildcat.Domain.Abstractions.Events.IntegrationEvents;

namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public abstract class Entity : IEntity
{
    /// <summary>
    /// Generates a fresh Id and stamps Created in UTC. The event lists must be created here because
    /// the fields are readonly and the add methods write to them directly.
    /// </summary>
    protected Entity()
    {
        Id = Guid.NewGuid();
        Created = DateTime.UtcNow;
        _domainEvents = [];
        _directEvents = [];
        _integrationEvents = [];
    }

    /// <summary>
    /// Used when the Id comes from outside, and Guid.Empty is rejected with ArgumentException.
    /// Created is still set to the current UTC time rather than taken from the caller.
    /// </summary>
    protected Entity(Guid id)
    {
        if (id == Guid.Empty)
        {
            throw new ArgumentException("The parameter id cannot be empty");
        }
        
        Id = id;
        Created = DateTime.UtcNow;
        _domainEvents = [];
        _directEvents = [];
        _integrationEvents = [];
    }

    #region Working properties
    /// <summary>
    /// Raised only by OnBeforeEventsDispatch, and it is null while nothing has subscribed.
    /// </summary>
    public event EventHandler<BeforeEventsDispatchArgs> BeforeEventsDispatch;
    #endregion
    
    #region Audit properties. Etc
    public DateTime Created { get; set; }
    public DateTime Modified { get; set; }
    #endregion
    
    #region Domain Events
    private readonly List<IDomainEvent> _domainEvents;
    /// <summary>
    /// Exposes the backing list itself, so callers can change it directly without going through the
    /// add methods.
    /// </summary>
    public IList<IDomainEvent> DomainEvents => _domainEvents;
    private readonly List<IDirectEvent> _directEvents;
    public IList<IDirectEvent> DirectEvents => _directEvents;
    private readonly List<IIntegrationEvent> _integrationEvents;
    public IList<IIntegrationEvent> IntegrationEvents => _integrationEvents;
    public Guid Id { get; set; }

    public void AddDomainEvent(IDomainEvent eventItem)
    {
        _domainEvents.Add(eventItem);
    }

    /// <summary>
    /// With replaceIfExists true, queued events of exactly the same runtime type are removed first,
    /// so one event of that type remains. With false it behaves like the single-argument overload.
    /// </summary>
    public void AddDomainEvent(IDomainEvent eventItem, bool replaceIfExists)
    {
        if (replaceIfExists && DomainEvents.Any(i => i.GetType() == eventItem.GetType()))
        {
            _domainEvents.RemoveAll(i => i.GetType() == eventItem.GetType());
        }
        
        AddDomainEvent(eventItem);
    }

    public void AddDirectEvent(IDirectEvent eventItem, bool replaceIfExists = false)
    {
        if (replaceIfExists && DirectEvents.Any(i => i.GetType() == eventItem.GetType()))
        {
            _directEvents.RemoveAll(i => i.GetType() == eventItem.GetType());
        }
        
        _directEvents.Add(eventItem);
    }
    
    public void AddIntegrationEvent(IIntegrationEvent eventItem)
    {
        _integrationEvents.Add(eventItem);
    }
    
    public void AddIntegrationEvent(IIntegrationEvent eventItem, bool replaceIfExists)
    {
        if (replaceIfExists && IntegrationEvents.Any(i => i.GetType() == eventItem.GetType()))
        {
            _integrationEvents.RemoveAll(i => i.GetType() == eventItem.GetType());
        }
        
        AddIntegrationEvent(eventItem);
    }

    /// <summary>
    /// Returns the first queued event that is a T, in insertion order, or default when none match.
    /// </summary>
    public T? GetDomainEvent<T>() where T : IDomainEvent
    {
        return DomainEvents.Where(i => i is T).Cast<T>().FirstOrDefault();
    }
    
    public List<T> GetDomainEvents<T>() where T : IDomainEvent
    {
        return DomainEvents.Where(i => i is T).Cast<T>().ToList();
    }
    
    /// <summary>
    /// Skips the add when any queued event is a T, including subtypes, so a later event never
    /// replaces the earlier one.
    /// </summary>
    public void AddDomainEventIfNotExists<T>(T eventItem) where T : IDomainEvent
    {
        if (DomainEvents.Any(i => i is T))
        {
            return;
        }
        
        _domainEvents.Add(eventItem);
    }
    
    public T? GetDirectEvent<T>() where T : IDirectEvent
    {
        return DirectEvents.Where(i => i is T).Cast<T>().FirstOrDefault();
    }
    
    public List<T> GetDirectEvents<T>() where T : IDirectEvent
    {
        return DirectEvents.Where(i => i is T).Cast<T>().ToList();
    }
    
    public void AddDirectEventIfNotExists<T>(T eventItem) where T : IDirectEvent
    {
        if (DirectEvents.Any(i => i is T))
        {
            return;
        }
        
        _directEvents.Add(eventItem);
    }
    
    public T? GetIntegrationEvent<T>() where T : IIntegrationEvent
    {
        return IntegrationEvents.Where(i => i is T).Cast<T>().FirstOrDefault();
    }
    
    public List<T> GetIntegrationEvents<T>() where T : IIntegrationEvent
    {
        return IntegrationEvents.Where(i => i is T).Cast<T>().ToList();
    }
    
    public void AddIntegrationEventIfNotExists<T>(T eventItem) where T : IIntegrationEvent
    {
        if (IntegrationEvents.Any(i => i is T))
        {
            return;
        }
        
        _integrationEvents.Add(eventItem);
    }
    
    /// <summary>
    /// Sender is passed through unchanged, and the args carry this entity so handlers can reach its
    /// event lists.
    /// </summary>
    public void OnBeforeEventsDispatch(object sender)
    {
        BeforeEventsDispatch?.Invoke(sender, new BeforeEventsDispatchArgs(this));
    }
    
    /// <summary>
    /// The Any check only skips RemoveAll when nothing matches; the outcome is the same either way.
    /// </summary>
    public void RemoveDomainEventTypeIfExists<T>() where T : IDomainEvent
    {
        if (DomainEvents.Any(i => i is T))
        {
            _domainEvents.RemoveAll(i => i is T);
        }
    }
    
    public void RemoveIntegrationEventTypeIfExists<T>() where T : IIntegrationEvent
    {
        if (IntegrationEvents.Any(i => i is T))
        {
            _integrationEvents.RemoveAll(i => i is T);
        }
    }
    
    public void RemoveDirectEventTypeIfExists<T>() where T : IDirectEvent
    {
        if (DirectEvents.Any(i => i is T))
        {
            _directEvents.RemoveAll(i => i is T);
        }
    }
    
    /// <summary>
    /// Removes every queued event that is a T, then appends eventItem, so it ends up last whether
    /// or not an older one existed.
    /// </summary>
    public void RemoveAndAddDomainEventTypeIfExists<T>(T eventItem) where T : IDomainEvent
    {
        if (DomainEvents.Any(i => i is T))
        {
            _domainEvents.RemoveAll(i => i is T);
        }
        
        _domainEvents.Add(eventItem);
    }
    
    public void RemoveAndAddIntegrationEventTypeIfExists<T>(T eventItem) where T : IIntegrationEvent
    {
        if (IntegrationEvents.Any(i => i is T))
        {
            _integrationEvents.RemoveAll(i => i is T);
        }
        
        _integrationEvents.Add(eventItem);
    }
    
    public void RemoveAndAddDirectEventTypeIfExists<T>(T eventItem) where T : IDirectEvent
    {
        if (DirectEvents.Any(i => i is T))
        {
            _directEvents.RemoveAll(i => i is T);
        }
        
        _directEvents.Add(eventItem);
    }

    /// <summary>
    /// Empty here; derived entities can override it to queue events for the given ChangeType.
    /// </summary>
    public virtual void AddEntityEvents(ChangeType changeType)
    {
        
    }
    #endregion
}
