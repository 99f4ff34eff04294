/*
 * Valid only when ExcludeLogsKey is neither null nor empty.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.ConfigurationOptions;

public class LoggingOptions : IConfigOptions
{
    public string ExcludeLogsKey { get; set; }

    public bool IsValid() => !string.IsNullOrEmpty(ExcludeLogsKey);
}
