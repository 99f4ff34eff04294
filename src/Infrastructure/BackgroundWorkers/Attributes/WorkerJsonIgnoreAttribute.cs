/*
 * Declares a data-free marker attribute that can be placed only on properties.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class WorkerJsonIgnoreAttribute : Attribute
{
    public WorkerJsonIgnoreAttribute()
    {

    }
}
