/*
 * One cost group in PersonalkollenSettings.CostGroups, made of a URL string and a name, both
 * stored as given.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Personalkollen;
public class PersonalkollenCostGroups
{
    public PersonalkollenCostGroups() { }
    public PersonalkollenCostGroups(string url, string name)
    {
        Url = url;
        Name = name;
    }

    public string Url { get; set; }
    public string Name { get; set; }
}
