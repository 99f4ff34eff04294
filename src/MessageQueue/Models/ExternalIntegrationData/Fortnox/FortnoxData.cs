/*
 * Wraps one FortnoxAuthToken as protobuf field 1; the empty constructor leaves AuthToken null, so
 * the field is absent from the message.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData.Fortnox;
[ProtoContract]
public class FortnoxData
{
    public FortnoxData()
    {

    }
    public FortnoxData(FortnoxAuthToken authToken)
    {
        AuthToken = authToken;
    }

    [ProtoMember(1)]
    public FortnoxAuthToken AuthToken { get; set; }
}
