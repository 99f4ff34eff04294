/*
 * Options types implement this so they can report whether their settings are usable.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.ConfigurationOptions;

public interface IConfigOptions
{
    bool IsValid();
}
