namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData.Fortnox;
/// <summary>
/// A wrapper that may hold a null token.
/// </summary>
public class FortnoxData
{
    public FortnoxData()
    {

    }
    public FortnoxData(FortnoxAuthToken authToken)
    {
        AuthToken = authToken;
    }

    public FortnoxAuthToken AuthToken { get; set; }
}
