/*
 * Pairs a seller id with an admin user id as a message-queue payload at version 1.0. It is built
 * through the JSON constructor, or by the protobuf deserializer through the private one.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.AccountManagers;

[ProtoContract]
public class AccountManager : IMessageQueueDto
{
    [JsonConstructor]
    public AccountManager(
        Guid sellerId,
        Guid adminUserId)
    {
        SellerId = sellerId;
        AdminUserId = adminUserId;
    }

    private AccountManager()
    {
    }

    [ProtoMember(1)]
    public Guid SellerId { get; private set; }

    [ProtoMember(2)]
    public Guid AdminUserId { get; private set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
