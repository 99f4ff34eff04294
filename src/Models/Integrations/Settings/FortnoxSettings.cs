using System;
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings
{
    /// <summary>
    /// Settings for Fortnox Integration.
    /// </summary>
    public class FortnoxSettings : ISettings
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="authorizationCode"></param>
        /// <param name="syncCustomers"></param>
        /// <param name="syncZReports"></param>
        /// <param name="voucherSeries"></param>
        /// <param name="syncInvoices"></param>
        /// <param name="createOrder"></param>
        /// <param name="administrativeEmail"></param>
        /// <param name="sendSupportEmail"></param>
        public FortnoxSettings(
            string authorizationCode, 
            bool syncCustomers, 
            bool syncZReports, 
            string voucherSeries,
            bool syncInvoices,
            bool? createOrder,
            string administrativeEmail,
            bool sendSupportEmail)
        { 
            // This constructor leaves SyncZReportsLastActivated, SyncInvoicesLastActivated and
            // SyncDuplicateCustomers at their defaults: null, null and false.
            AuthorizationCode = authorizationCode;
            SyncCustomers = syncCustomers;
            SyncZReports = syncZReports;
            VoucherSeries = voucherSeries;
            SyncInvoices = syncInvoices;
            CreateOrder = createOrder;
            AdministrativeEmail = administrativeEmail;
            SendSupportEmail = sendSupportEmail;
        }
    
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="authorizationCode"></param>
        /// <param name="syncCustomers"></param>
        /// <param name="syncZReports"></param>
        /// <param name="syncZReportsLastActivated"></param>
        /// <param name="syncInvoices"></param>
        /// <param name="syncInvoicesLastActivated"></param>
        /// <param name="voucherSeries"></param>
        /// <param name="createOrder"></param>
        /// <param name="administrativeEmail"></param>
        /// <param name="sendSupportEmail"></param>
        /// <param name="syncDuplicateCustomers"></param>
        public FortnoxSettings(
            string authorizationCode, 
            bool syncCustomers, 
            bool syncZReports, 
            DateTime? syncZReportsLastActivated,
            bool syncInvoices,
            DateTime? syncInvoicesLastActivated,
            string voucherSeries,
            bool? createOrder,
            string administrativeEmail,
            bool sendSupportEmail,
            bool syncDuplicateCustomers)
        {
            // Takes the activation timestamps as given; only UpdateSettings derives them from a
            // change in the sync flags.
            AuthorizationCode = authorizationCode;
            SyncCustomers = syncCustomers;
            SyncZReports = syncZReports;
            SyncZReportsLastActivated = syncZReportsLastActivated;
            SyncInvoices = syncInvoices;
            SyncInvoicesLastActivated = syncInvoicesLastActivated;
            VoucherSeries = voucherSeries;
            CreateOrder = createOrder;
            AdministrativeEmail = administrativeEmail;
            SendSupportEmail = sendSupportEmail;
            SyncDuplicateCustomers = syncDuplicateCustomers;
        }

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public FortnoxSettings()
        {
        }

        /// <summary>
        /// The Fortnox Authorization Code.
        /// </summary>
        public string? AuthorizationCode { get; set; }

        /// <summary>
        /// Whether to sync customers.
        /// </summary>
        public bool SyncCustomers { get; set; }

        /// <summary>
        /// Whether to sync z-reports.
        /// </summary>
        public bool SyncZReports { get; set; }
        
        /// <summary>
        /// The last time the sync for Z-Reports was activated.
        /// </summary>
        public DateTime? SyncZReportsLastActivated { get; set; }

        /// <summary>
        /// Whether to sync invoices.
        /// </summary>
        public bool SyncInvoices { get; set; }
        
        /// <summary>
        /// The last time the sync for invoices was activated.
        /// </summary>
        public DateTime? SyncInvoicesLastActivated { get; set; }

        /// <summary>
        /// Voucher series to use for Z-Reports sync.
        /// </summary>
        public string? VoucherSeries { get; set; }

        /// <summary>
        /// Whether to generate an order for transactions in Fortnox.
        /// </summary>
        public bool? CreateOrder { get; set; }
        
        /// <summary>
        /// The email address to send notifications for invoice transactions cancelled with invalid reason.
        /// </summary>
        public string? AdministrativeEmail { get; set; }
        
        /// <summary>
        /// Whether to send a support email to Wildcat containing general sync errors.
        /// </summary>
        public bool SendSupportEmail { get; set; }
        
        /// <summary>
        /// Allow for duplicate customer numbers in Fortnox.
        /// </summary>
        public bool SyncDuplicateCustomers { get; set; }

        /// <inheritdoc />
        public bool CheckIsConsideredEqual(ISettings settings)
        {
            //If settings is not the right type of settings, we can't compare them, so we consider them unequal.
            if (settings is not FortnoxSettings fortnoxSettings)
            {
                // A null argument also fails this type pattern, so comparing against null returns
                // false rather than throwing.
                return false;
            }

            // Only the authorization code decides equality, so two settings differing just in sync
            // flags, voucher series or email count as equal.
            return AuthorizationCode == fortnoxSettings.AuthorizationCode;
        }

        /// <inheritdoc />
        public bool CheckIsOutletLevelIntegration()
        {
            // True means these settings are kept per outlet, not once for the whole organisation.
            return true;
        }

        /// <inheritdoc />
        public IntegrationTypes GetIntegrationType()
        {
            return IntegrationTypes.Fortnox;
        }

        /// <inheritdoc />
        public Guid GetPermissionRequiredForUpdate()
        {
            return Constants.Permissions.ManageIntegrationId;
        }

        /// <inheritdoc />
        public ISettings UpdateSettings(ISettings? updateFrom)
        {
            // A null or differently typed source leaves every field untouched and returns the same
            // instance.
            if (updateFrom is not FortnoxSettings settings)
            {
                return this;
            }
           
            // Must run before SyncZReports is overwritten below, because it compares the incoming
            // flag with the current one. A false-to-true switch sets the current UTC time, an update
            // that keeps sync on keeps the old value, and sync off clears it to null.
            SyncZReportsLastActivated = settings.SyncZReports ? (SyncZReports ? SyncZReportsLastActivated : DateTime.UtcNow) : null;
            // Same rule for invoices: false then true gives the current UTC time, true then true
            // keeps the old value, and true then false or false then false give null.
            SyncInvoicesLastActivated = settings.SyncInvoices ? (SyncInvoices ? SyncInvoicesLastActivated : DateTime.UtcNow) : null;
            
            // The activation timestamps are not copied from the source, so values sent by the
            // caller are ignored in favour of the ones derived above.
            AuthorizationCode = settings.AuthorizationCode;
            SyncCustomers = settings.SyncCustomers;
            SyncZReports = settings.SyncZReports;
            VoucherSeries = settings.VoucherSeries;
            SyncInvoices = settings.SyncInvoices;
            CreateOrder = settings.CreateOrder;
            AdministrativeEmail = settings.AdministrativeEmail;
            SendSupportEmail = settings.SendSupportEmail;
            SyncDuplicateCustomers = settings.SyncDuplicateCustomers;
            
            // Returns this same, now modified instance rather than a copy.
            return this;
        }

        /// <inheritdoc />
        public bool ValidateNew()
        {
            // New settings need no extra checks here; ValidateSettings holds all field rules.
            return true;
        }

        /// <inheritdoc />
        public bool ValidateSettings()
        {
            // An empty or null email passes, so the notification address is optional. Whitespace
            // alone is not empty and goes to the format check.
            var emailValid = string.IsNullOrEmpty(AdministrativeEmail) || EmailAddress.IsValidEmail(AdministrativeEmail);
            // A voucher series is required only while Z-report sync is on; null, empty or
            // whitespace then fails. With sync off, any value passes.
            var voucherSeriesValid = !SyncZReports || !string.IsNullOrWhiteSpace(VoucherSeries);
            
            return emailValid && voucherSeriesValid;
        }

        /// <inheritdoc />
        /// <remarks>Fortnox Integration requires an Accounting Category if 'SyncZReports' is enabled</remarks>
        public bool RequiresAccountingCategory()
        {
            // Follows SyncZReports, which is also what makes VoucherSeries required in
            // ValidateSettings.
            return SyncZReports;
        }

        /// <inheritdoc />
        /// <remarks>Fortnox Integration never requires a Sales Export Category</remarks>
        public bool RequiresSalesExportCategory()
        {
            return false;
        }
        
        /// <inheritdoc />
        /// <remarks>Fortnox Integration never requires a Labour Import Category</remarks>
        public bool RequiresLabourImportCategory()
        {
            return false;
        }

        /// <inheritdoc />
        /// <remarks>Fortnox Integration never requires a PMS Category</remarks>
        public bool RequiresPMSCategory()
        {
            return false;
        }
    }
}
