/*
 * Defines a contract for Guid-identified objects that take updates from an IEntityDto.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions
{
    public interface IUpdataable
    {
        public Guid Id { get; }

        public void Update(IEntityDto dto);
    }
}
