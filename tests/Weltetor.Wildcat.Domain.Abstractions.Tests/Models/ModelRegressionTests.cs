/*
 * Guards three model behaviours. ResponseBaseDto accepts a bare successful result. FortnoxSettings
 * stamps each sync activation time when its flag is turned on, keeps the stamp across later
 * updates that leave the flag on, and clears it once the flag is off. PaymentProviderMetadata
 * equality takes the refund id into account, even when one side leaves it null.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;
using Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.PaymentProviders;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class ModelRegressionTests
{
    [Fact]
    public void ResponseBaseDto_accepts_a_successful_result()
    {
        Assert.Equal(TryResultTypes.Successful, ResponseBaseDto.ValidateData("{\"ResultType\":0}"));
    }

    [Fact]
    public void FortnoxSettings_keeps_activation_times_while_sync_stays_on()
    {
        // Both timestamps start from a fresh instance, so the first update is the one that turns
        // sync on.
        var settings = new FortnoxSettings();
        settings.UpdateSettings(new FortnoxSettings { SyncZReports = true, SyncInvoices = true });
        var zReports = settings.SyncZReportsLastActivated;
        var invoices = settings.SyncInvoicesLastActivated;
        Assert.NotNull(zReports);
        Assert.NotNull(invoices);

        // Only VoucherSeries changes and both flags stay on, so the timestamps captured above must
        // not move.
        settings.UpdateSettings(new FortnoxSettings { SyncZReports = true, SyncInvoices = true, VoucherSeries = "B" });
        Assert.Equal(zReports, settings.SyncZReportsLastActivated);
        Assert.Equal(invoices, settings.SyncInvoicesLastActivated);

        // An update from default-constructed settings clears both timestamps.
        settings.UpdateSettings(new FortnoxSettings());
        Assert.Null(settings.SyncZReportsLastActivated);
        Assert.Null(settings.SyncInvoicesLastActivated);
    }

    [Fact]
    public void PaymentProviderMetadata_equals_with_a_null_refund_id()
    {
        Assert.True(new PaymentProviderMetadata("ext-1").Equals(new PaymentProviderMetadata("ext-1")));
        // A refund id on one side and none on the other makes the two unequal.
        Assert.False(new PaymentProviderMetadata("ext-1", "r-1").Equals(new PaymentProviderMetadata("ext-1")));
        Assert.False(new PaymentProviderMetadata("ext-1").Equals(new PaymentProviderMetadata("ext-2")));
    }
}
