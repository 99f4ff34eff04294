/*
 * A protobuf DTO for a tenant's company. It holds identity and contact details, invoicing
 * settings, the originating outlet or integration type, approval status, an optional deletion
 * time, and nested lists of integrations, addresses and members, at version 1.5.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Companies
{
    [ProtoContract]
    public class Company : IMessageQueueDto
    {
        /// <summary>
        /// Takes addresses and members from the caller, but has no integrations parameter.
        /// </summary>
        public Company(Guid tenantId, Guid id, string name, string businessNumber, EmailAddress invoiceEmail, string emailDomain, string defaultInvoiceReferenceNote, string companyReference, Guid? originatingOutletId,
            IntegrationTypes? originatingIntegrationType, CompanyAddress invoiceAddress, string gln, string countryCode, string phoneNumber, DateTime created, DateTime modified, CompanyApprovalStatuses status,
            DateTime? deleted, List<CompanyAddress> addresses, List<CompanyMember> members, InvoiceOrderTypes? defaultInvoiceOrderType)
        {
            // Stores arguments by reference, so the addresses and members lists are shared with
            // the caller, not copied.
            TenantId = tenantId;
            Id = id;
            Name = name;
            BusinessNumber = businessNumber;
            InvoiceEmail = invoiceEmail;
            EmailDomain = emailDomain;
            DefaultInvoiceReferenceNote = defaultInvoiceReferenceNote;
            CompanyReference = companyReference;
            OriginatingOutletId = originatingOutletId;
            OriginatingIntegrationType = originatingIntegrationType;
            InvoiceAddress = invoiceAddress;
            GLN = gln;
            CountryCode = countryCode;
            PhoneNumber = phoneNumber;
            Created = created;
            Modified = modified;
            Status = status;
            Deleted = deleted;
            // Always starts as a new empty list, so a Company built here carries no integrations
            // until some are added afterwards.
            Integrations = new List<CompanyIntegration>();
            Addresses = addresses;
            Members = members;
            DefaultInvoiceOrderType = defaultInvoiceOrderType;
        }
        
        /// <summary>
        /// The parameterless constructor leaves all three lists null.
        /// </summary>
        public Company()
        {
        }
        
        [ProtoMember(1)] public Guid TenantId { get; set; }
        [ProtoMember(2)] public Guid Id { get; set; }
        [ProtoMember(3)] public string Name { get; set; }
        [ProtoMember(4)] public string BusinessNumber { get; set; }
        [ProtoMember(5)] public EmailAddress InvoiceEmail { get; set; }
        [ProtoMember(6)] public string EmailDomain { get; set; }
        /// <summary>
        /// Tag 7 is not used; the numbers run from 1 to 6 and then continue at 8.
        /// </summary>
        [ProtoMember(8)] public string DefaultInvoiceReferenceNote { get; set; }
        [ProtoMember(9)] public Guid? OriginatingOutletId { get; set; }
        [ProtoMember(10)] public IntegrationTypes? OriginatingIntegrationType { get; set; }
        [ProtoMember(11)] public CompanyAddress InvoiceAddress { get; set; }
        [ProtoMember(12)] public string CountryCode { get; set; }
        [ProtoMember(13)] public string PhoneNumber { get; set; }
        [ProtoMember(14)] public DateTime Created { get; set; }
        [ProtoMember(15)] public DateTime Modified { get; set; }
        [ProtoMember(16)] public CompanyApprovalStatuses Status { get; set; }
        [ProtoMember(17)] public DateTime? Deleted { get; set; }
        [ProtoMember(18)] public List<CompanyIntegration> Integrations { get; set; }
        [ProtoMember(19)] public List<CompanyAddress> Addresses { get; set; }
        [ProtoMember(20)] public List<CompanyMember> Members { get; set; }
        [ProtoMember(21)] public InvoiceOrderTypes? DefaultInvoiceOrderType { get; set; }

        /// <summary>
        /// GLN and CompanyReference take tags 22 and 23 regardless of their constructor positions,
        /// because tag numbers, not declaration order, set the wire layout.
        /// </summary>
        [ProtoMember(22)] public string GLN { get; set; }        
        /// <summary>
        /// Declared nullable, and the constructor passes companyReference through without checks.
        /// </summary>
        [ProtoMember(23)] public string? CompanyReference { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 5);
        }
    }
}
