/*
 * A marker attribute for properties that holds no data; only its presence matters.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class BackgroundWorkerJsonIgnoreAttribute : Attribute
{
}
