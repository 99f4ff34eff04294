/*
 * Id and name pair, set only through the constructor since both setters are private.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Queries;

public class SuggestionQueryItem
{
    public SuggestionQueryItem(Guid id, string name)
    {
        Id = id;
        Name = name;
    }

    public Guid Id { get; private set; }
    public string Name { get; private set; }
}
