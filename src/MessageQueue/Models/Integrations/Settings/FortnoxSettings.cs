using System;
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Helpers;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings
{
    /// <summary>
    /// Settings for Fortnox Integration.
    /// </summary>
    [ProtoContract]
    public class FortnoxSettings
    {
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
            string? authorizationCode, 
            bool syncCustomers, 
            bool syncZReports, 
            DateTime? syncZReportsLastActivated,
            bool syncInvoices,
            DateTime? syncInvoicesLastActivated,
            string? voucherSeries,
            bool? createOrder,
            string? administrativeEmail,
            bool sendSupportEmail,
            bool syncDuplicateCustomers)
        {
            // Copies every field one to one, including both activation timestamps, so this copy
            // never derives them itself.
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
        [Sensitive]
        [ProtoMember(13)]
        public string? AuthorizationCode { get; set; }

        /// <summary>
        /// Whether to sync customers.
        /// </summary>
        [ProtoMember(14)]
        public bool SyncCustomers { get; set; }

        /// <summary>
        /// Whether or not z-report synchronization is activated.
        /// </summary>
        [ProtoMember(15)]
        public bool SyncZReports { get; set; }
        
        /// <summary>
        /// The last time the sync for z-reports was activated.
        /// </summary>
        [ProtoMember(16)]
        public DateTime? SyncZReportsLastActivated { get; set; }

        /// <summary>
        /// Whether to sync invoices.
        /// </summary>
        [ProtoMember(17)]
        public bool SyncInvoices { get; set; }
        
        /// <summary>
        /// The last time the sync for invoices was activated.
        /// </summary>
        [ProtoMember(18)]
        public DateTime? SyncInvoicesLastActivated { get; set; }

        /// <summary>
        /// Voucher series to use for Z-Reports sync.
        /// </summary>
        [ProtoMember(19)]
        public string? VoucherSeries { get; set; }

        /// <summary>
        /// Whether to generate an order for transactions in Fortnox.
        /// </summary>
        [ProtoMember(20)]
        public bool? CreateOrder { get; set; }
        
        /// <summary>
        /// The email address to send notifications for invoice transactions cancelled with invalid reason.
        /// </summary>
        [ProtoMember(21)]
        public string? AdministrativeEmail { get; set; }
        
        /// <summary>
        /// Whether to send a support email to Wildcat containing general sync errors.
        /// </summary>
        [ProtoMember(22)]
        public bool SendSupportEmail { get; set; }
        
        /// <summary>
        /// Allow for duplicate customer numbers in Fortnox.
        /// </summary>
        [ProtoMember(23)]
        public bool SyncDuplicateCustomers { get; set; }
    }
}
