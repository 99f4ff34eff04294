/*
 * ApiKey starts as null despite its non-nullable type, because null! only silences the warning;
 * MembershipCode is optional.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
public class ComoSettings
{
    public string ApiKey { get; set; } = null!;
    public string? MembershipCode { get; set; }
}
