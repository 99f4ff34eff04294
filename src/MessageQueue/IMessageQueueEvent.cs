/*
 * IMessageQueueDtoable lets a type build its own DTO; IMessageQueueEvent combines three DTO
 * interfaces and reports its highest version.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IMessageQueueDtoable<T> where T : IMessageQueueDto
{
    T CreateMessageQueueDto();
}

public interface IMessageQueueEvent : IMessageQueueDto, IVersionableDto, IDto
{
    Version GetHighestVersion();
}
