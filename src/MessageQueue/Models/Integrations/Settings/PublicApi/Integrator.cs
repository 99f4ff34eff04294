/*
 * Name and email of an integrator inside PublicApiSettings, both null until set.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.PublicApi;
public class Integrator
{
    public string Name { get; set; }
    public string Email { get; set; }
    public Integrator()
    {
        
    }

}
