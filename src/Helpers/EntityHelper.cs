/*
 * Walks an entity graph by reflection and applies an action to every entity it reaches.
 * GetAllEntities does a depth-first walk into a shared visited list. Both ForAllEntities overloads
 * build that list first, then run the action on each entry, and return their input for chaining.
 */
using System.Reflection;
using Weltetor.Wildcat.Domain.Abstractions.Models;

namespace Weltetor.Wildcat.Domain.Abstractions.Helpers;

public static class EntityHelper
{
    public static T ForAllEntities<T>(T entity, Action<IEntity> action) where T : IEntity
    {
        var entities = GetAllEntities(entity, new LinkedList<IEntity>());

        foreach (var modelEntity in entities)
        {
            action(modelEntity);
        }

        return entity;
    }

    public static List<T> ForAllEntities<T>(List<T> entities, Action<IEntity> action) where T : IEntity
    {
        // Each root gets its own visited list, so an entity reachable from two roots receives the
        // action twice.
        foreach (var modelEntity in entities.SelectMany(x => GetAllEntities(x, new LinkedList<IEntity>())))
        {
            action(modelEntity);
        }

        return entities;
    }
        
    public static LinkedList<IEntity> GetAllEntities<T>(T entity, LinkedList<IEntity> doneList) where T : IEntity
    {
        if (entity == null)
        {
            return doneList;
        }

        // The visited check stops cycles such as back references; it uses default equality and
        // scans the list linearly.
        if (doneList.Contains(entity))
        {
            return doneList;
        }

        // AddFirst puts later-found entities at the front, so the action runs in reverse discovery
        // order.
        doneList.AddFirst(entity);

        foreach (PropertyInfo prop in entity.GetType().GetProperties())
        {
            if (prop.CanRead)
            {
                if (typeof(IEntity).IsAssignableFrom(prop.PropertyType))
                {
                    GetAllEntities(prop.GetValue(entity) as IEntity, doneList);
                }
                else if (typeof(System.Collections.IEnumerable).IsAssignableFrom(prop.PropertyType) &&
                         prop.PropertyType.GenericTypeArguments != null &&
                         prop.PropertyType.GenericTypeArguments.Length == 1 &&
                         typeof(IEntity).IsAssignableFrom(prop.PropertyType.GenericTypeArguments[0]))
                {
                    // Only property types with exactly one generic argument that is an IEntity are
                    // walked, so a List of entities is followed but an array is not.
                    var values = prop.GetValue(entity) as System.Collections.IEnumerable;
                    if (values != null)
                        foreach (var val in values)
                        {
                            GetAllEntities(val as IEntity, doneList);
                        }
                }
            }
        }

        return doneList;
    }
}
