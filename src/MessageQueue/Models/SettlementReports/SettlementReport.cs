/*
 * Carries one settlement report across the message queue as a protobuf-net contract. The report
 * holds its type, an outlet and optional integration, a report date, a batch number, an optional
 * date range, voucher numbers, several money totals, and the report's URL and file name. The full
 * constructor copies all eighteen arguments into the matching properties. The empty constructor
 * lets the serializer create an instance and fill it through the public setters, and GetDtoVersion
 * reports 1.1.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.SettlementReports
{
    [ProtoContract]
    public class SettlementReport : IMessageQueueDto
    {
        public SettlementReport(
            Guid id,
            DateTime created,
            DateTime modified,
            SettlementReportTypes reportType,
            Guid outletId,
            Guid? integrationId,
            DateTime reportDate,
            string batchNo,
            Period? dateRange,
            List<string> voucherNumbers,
            Money sum,
            Money sumIncludingFee,
            Money transactionFee,
            Money otherFees,
            Money? invoiceDeductions,
            Money total,
            string reportUrl,
            string fileName)
        {
            Id = id;
            Created = created;
            Modified = modified;
            ReportType = reportType;
            OutletId = outletId;
            IntegrationId = integrationId;
            ReportDate = reportDate;
            BatchNo = batchNo;
            DateRange = dateRange;
            // Stores the caller's list reference, not a copy.
            VoucherNumbers = voucherNumbers;
            Sum = sum;
            SumIncludingFee = sumIncludingFee;
            TransactionFee = transactionFee;
            OtherFees = otherFees;
            // Passed before total here but serialized under tag 18, after FileName; the wire
            // format follows tags, not parameter or declaration order.
            InvoiceDeductions = invoiceDeductions;
            Total = total;
            ReportUrl = reportUrl;
            FileName = fileName;
        }

        public SettlementReport()
        {
        }

        /// <summary>
        /// Tags 1 to 18 must stay fixed and unique, since readers of earlier messages match values
        /// by tag number alone.
        /// </summary>
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [ProtoMember(2)]
        public DateTime Created { get; set; }

        [ProtoMember(3)]
        public DateTime Modified { get; set; }

        [ProtoMember(4)]
        public SettlementReportTypes ReportType { get; set; }

        [ProtoMember(5)]
        public Guid OutletId { get; set; }

        [ProtoMember(6)]
        public Guid? IntegrationId { get; set; }

        [ProtoMember(7)]
        public DateTime ReportDate { get; set; }

        [ProtoMember(8)]
        public string BatchNo { get; set; }

        [ProtoMember(9)]
        public Period? DateRange { get; set; }

        [ProtoMember(10)]
        public List<string> VoucherNumbers { get; set; }

        [ProtoMember(11)]
        public Money Sum { get; set; }

        [ProtoMember(12)]
        public Money SumIncludingFee { get; set; }

        [ProtoMember(13)]
        public Money TransactionFee { get; set; }

        [ProtoMember(14)]
        public Money OtherFees { get; set; }

        [ProtoMember(15)]
        public Money Total { get; set; }

        [ProtoMember(16)]
        public string ReportUrl { get; set; }

        [ProtoMember(17)]
        public string FileName { get; set; }

        /// <summary>
        /// Declared last with the highest tag; a new member needs an unused tag such as 19 so that
        /// existing tags keep their meaning.
        /// </summary>
        [ProtoMember(18)]
        public Money? InvoiceDeductions { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 1);
        }
    }
}
