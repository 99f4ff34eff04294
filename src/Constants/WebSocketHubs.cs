/*
 * Hub names for WebSocket endpoints, each set with nameof so the string equals the member name.
 * Being const, the values are compiled into every assembly that uses them, so a change here needs
 * those assemblies rebuilt.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants;

public static class WebSocketHubs
{
    /// <summary>
    /// Renaming any member here also changes the string it holds, so anything that matches a hub by
    /// its literal name would stop matching.
    /// </summary>
    public const string CheckHub = nameof(CheckHub);
    public const string CheckoutHub = nameof(CheckoutHub);
    public const string CustomerHub = nameof(CustomerHub);
    public const string GiftCardHub = nameof(GiftCardHub);
    public const string IntegrationHub = nameof(IntegrationHub);
    public const string MenuTreeHub = nameof(MenuTreeHub);
    public const string OrderHub = nameof(OrderHub);
    public const string OutletClientHub = nameof(OutletClientHub);
    public const string PaymentTerminalHub = nameof(PaymentTerminalHub);
    public const string PrinterHub = nameof(PrinterHub);
    public const string ProductHub = nameof(ProductHub);
    public const string StarCloudPrintHub = nameof(StarCloudPrintHub);
    public const string StockHub = nameof(StockHub);
    public const string TableHub = nameof(TableHub);
    public const string TicketHub = nameof(TicketHub);
    public const string WayOfPaymentHub = nameof(WayOfPaymentHub);
    public const string BroadcastMessageHub = nameof(BroadcastMessageHub);
    public const string IncrementalHub = nameof(IncrementalHub);
    public const string OutletHub = nameof(OutletHub);
    public const string BackgroundWorkerHub = nameof(BackgroundWorkerHub);
    public const string AdyenIntegrationHub = nameof(AdyenIntegrationHub);
    public const string LicenseHub = nameof(LicenseHub);
    /// <summary>
    /// Because each value comes from the member's name and not its position, new hubs can go
    /// anywhere in the list.
    /// </summary>
    public const string SaleGroupHub = nameof(SaleGroupHub);

}
