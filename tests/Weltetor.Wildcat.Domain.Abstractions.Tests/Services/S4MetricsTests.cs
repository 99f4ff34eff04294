/*
 * Exercises the static debug metrics store through its manager. Counters only go up, while gauges
 * go up, go down or are set. Each metric keeps an unlabelled Value plus a total per label. A wrong
 * kind or an unknown name throws ArgumentException, except GetMetric, which returns null. It also
 * checks that the older manager counts an unlabelled increase and refuses to initialize the same
 * name twice.
 */
using Weltetor.Wildcat.Domain.Abstractions.Metrics;
using OlderMetricsManager = Weltetor.Wildcat.Domain.Abstractions.Services.Metrics.DebugMetricsManager;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Services;

#pragma warning disable CS0612 // Increase(name) and Increase(name, x, label) bind to the [Obsolete] overloads, as for callers
public class S4MetricsTests
{
    // The store is static and shared by every manager, so the names are unique to this file.
    [Fact]
    public void CountersAndGaugesKeepTotalsPerLabel()
    {
        var metrics = new DebugMetricsManager();
        metrics.InitializeCounter("s4.c", "d");
        metrics.Increase("s4.c");
        // The labelled increase adds 2 under "a" only, so the unlabelled Value stays at 1.
        metrics.Increase("s4.c", 2, "a");
        Assert.Equal(1, metrics.GetMetric("s4.c").Value);
        Assert.Equal(2, metrics.GetMetric("s4.c")["a"]);
        Assert.Equal("COUNTER s4.c: 1", metrics.GetCounter("s4.c").ToString());

        metrics.InitializeGauge("s4.g", "d", "a");
        var gauge = metrics.GetMetric("s4.g");
        // A second initialization of an existing gauge neither throws nor replaces it, as the
        // Assert.Same on the next line shows.
        metrics.InitializeGauge("s4.g", "x");
        Assert.Same(gauge, metrics.GetMetric("s4.g"));
        // After this call "a" holds 2, and "b" is not a key, since reading it throws below.
        metrics.Increase("s4.g", 2, "a", "b");
        // Label "x" starts from zero, so decreasing it by 3 leaves -3.
        metrics.Decrease("s4.g", 3, "x");
        // Set changes only the unlabelled Value; the totals for "a" and "x" are kept.
        metrics.Set("s4.g", 5);
        Assert.Equal(2, gauge["a"]);
        Assert.Equal(-3, gauge["x"]);
        Assert.Equal(5, gauge.Value);
        Assert.Throws<KeyNotFoundException>(() => gauge["b"]);
        Assert.Equal("GAUGE s4.g: 5", gauge.ToString());
    }

    [Fact]
    public void WrongKindOrUnknownNameIsRefused()
    {
        var metrics = new DebugMetricsManager();
        metrics.InitializeCounter("s4.c2", "d");
        metrics.InitializeGauge("s4.g2", "d");
        Assert.Throws<ArgumentException>(() => metrics.GetCounter("s4.g2"));
        // Decrease is refused on a counter, even one that already exists.
        Assert.Throws<ArgumentException>(() => metrics.Decrease("s4.c2"));
        Assert.Throws<ArgumentException>(() => metrics.Increase("s4.unknown"));
        Assert.Null(metrics.GetMetric("s4.unknown"));
    }

    [Fact]
    public void OlderManagerCountsAnUnlabelledIncrease()
    {
        var metrics = new OlderMetricsManager();
        metrics.InitializeCounter("s4.old", "d", []);
        metrics.Increase("s4.old");
        Assert.Equal(1, metrics.GetMetric("s4.old").Value);
        // Unlike the gauge case above, the older manager throws when a name is initialized a
        // second time.
        Assert.Throws<ArgumentException>(() => metrics.InitializeCounter("s4.old", "d", []));
    }
}
