/*
 * Abstract holder of a Redis address, SSL flag and password; only derived types can be
 * instantiated.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.ConfigurationOptions;

public abstract class RedisConnectionOptions
{
    public string Address { get; set; }

    public bool UseSSL { get; set; }

    public string Password { get; set; }
}
