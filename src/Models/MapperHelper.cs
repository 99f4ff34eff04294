/*
 * Brings existing domain objects in line with incoming values. Deleted and disabled states are
 * switched through the objects' own methods, and child collections are reconciled against DTOs by
 * Id.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public class MapperHelper
{
    public void UpdateDeleted(IDeletable deletable, DateTime? newDeleted)
    {
        // Acts only on a change. An already-deleted object given a different non-null date calls
        // Delete again, and the object itself sets the stored date, not newDeleted.
        if (deletable.Deleted != newDeleted)
        {
            if (newDeleted is null)
            {
                deletable.UnDelete();
            }
            else
            {
                deletable.Delete();
            }
        }
    }
    
    public void UpdateDisabled(IDisableable disableable, DateTime? newDisabled)
    {
        if (disableable.Disabled != newDisabled)
        {
            if (newDisabled is null)
            {
                disableable.Enable();
            }
            else
            {
                disableable.Disable();
            }
        }
    }

    public void UpdateList<TEntity>(ICollection<TEntity> entityList, IReadOnlyCollection<IEntityDto> dtoList, Func<IEntityDto, TEntity> creation)
        where TEntity : IUpdateable
    {
        // ToList takes a snapshot, so entities whose Id matches no DTO can be removed without
        // altering the collection being enumerated.
        var toRemove = entityList.Where(i => !dtoList.Any(j => j.Id == i.Id)).ToList();
        foreach (var removal in toRemove)
        {
            entityList.Remove(removal);
        }
        
        foreach (var dto in dtoList)
        {
            // Example: entities A and B with DTOs B and C leave B updated, C added through
            // creation and A removed. A repeated DTO Id updates the entity found or created for
            // its first occurrence.
            var entity = entityList.FirstOrDefault(i => i.Id == dto.Id);
            if (entity == null)
            {
                entityList.Add(creation(dto));
            }
            else
            {
                entity.Update(dto);
            }
        }
    }
}
