/*
 * Settings holding a single application id string, passed to the constructor or set later.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
public class SurfboardSettings
{
    public SurfboardSettings(string applicationId)
    {
        ApplicationId = applicationId;
    }

    public SurfboardSettings()
    {

    }

    public string ApplicationId { get; set; }
}
