/*
 * Describes one integration for a tenant, optionally scoped to one outlet, as a protobuf-net
 * contract. It holds the integration's mode, type, name, category and active flag, plus one
 * settings or values property per provider. Each property is written and read under its
 * ProtoMember number, so the numbers, not the declaration order, set the wire layout. The full
 * constructor fills every property for senders. The empty constructor lets protobuf-net create an
 * instance and then set properties from the stream. The using aliases above bind four names to the
 * exact types given, and C# lets an alias take precedence over types from the imported namespaces.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Lockers.Penguin;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Maitres;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Omniboost;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Personalkollen;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.PublicApi;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Wolt;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Values.Mews;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Values.Omniboost;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Values.Surfboard;
using Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings;
using ProtoBuf;
using IntegrationTypes = Weltetor.Wildcat.Domain.Abstractions.Enums.IntegrationTypes;
using MewsSettings = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.MewsSettings;
using Retain24Settings = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Retain24Settings;
using MpsGiftCardSettings = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.MpsGiftCardSettings;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations
{
    /// <summary>
    /// Tags run 1–10 and 13–31, and no property uses 11 or 12. A new provider property needs a
    /// number not already taken. Renumbering an existing member would make payloads written under
    /// the old number be read into a different member, or be skipped.
    /// </summary>
    [ProtoContract]
    public class Integration : IMessageQueueDto
    {
        [ProtoMember(1)]
        public Guid Id { get; set; }
        
        [ProtoMember(2)]
        public DateTime Created { get; set; }

        [ProtoMember(3)]
        public DateTime Modified { get; set; }
        
        [ProtoMember(4)]
        public Guid TenantId { get; set; }
        
        /// <summary>
        /// Null means the integration is not tied to one outlet. protobuf-net writes nothing for a
        /// null Guid?, so the receiver also reads null.
        /// </summary>
        [ProtoMember(5)]
        public Guid? OutletId { get; set; }

        [ProtoMember(6)]
        public IntegrationModes Mode { get; set; }
        
        [ProtoMember(7)]
        public IntegrationTypes Type { get; set; }
        
        [ProtoMember(8)]
        public string Name { get; set; }
        
        [ProtoMember(9)]
        public IntegrationCategories Category { get; set; }

        [ProtoMember(10)]
        public bool IsActive { get; set; }
        
        /// <summary>
        /// Each provider has its own settings property, and a message usually carries values only
        /// for the provider that Type names. protobuf-net omits null members, so unused providers
        /// cost no bytes on the wire.
        /// </summary>
        [ProtoMember(13)]
        public MewsSettings MewsSettings { get; set; }

        /// <summary>
        /// The Values properties (Mews, Omniboost, Surfboard) are separate from that provider's
        /// Settings and have their own tags. Setting one does not fill the other.
        /// </summary>
        [ProtoMember(14)]
        public MewsValues MewsValues { get; set; }
        
        [ProtoMember(15)]
        public PersonalkollenSettings PersonalkollenSettings { get; set; }
        
        /// <summary>
        /// This is the only provider property declared with a nullable annotation. The annotation
        /// affects compile-time warnings only, not serialization.
        /// </summary>
        [ProtoMember(16)]
        public Retain24Settings? Retain24Settings { get; set; }
        
        [ProtoMember(17)]
        public MpsGiftCardSettings MpsGiftCardSettings { get; set; }

        [ProtoMember(18)]
        public AdyenSettlementReportSettings AdyenSettlementReportSettings { get; set; }

        [ProtoMember(19)]
        public RaindanceSettings RaindanceSettings { get; set; }

        [ProtoMember(20)]
        public PublicApiSettings PublicApiSettings { get; set; }

        [ProtoMember(21)]
        public OmniboostSettings OmniboostSettings { get; set; }

        [ProtoMember(22)]
        public OmniboostValues OmniboostValues { get; set; }

        [ProtoMember(23)]
        public StammySettings StammySettings { get; set; }

        [ProtoMember(24)]
        public ComoSettings ComoSettings { get; set; }

        [ProtoMember(25)]
        public MaitresSettings MaitresSettings { get; set; }

        [ProtoMember(26)]
        public AdyenSettings AdyenSettings { get; set; }

        [ProtoMember(27)]
        public SurfboardSettings SurfboardSettings { get; set; }

        [ProtoMember(28)]
        public SurfboardValues SurfboardValues { get; set; }

        [ProtoMember(29)]
        public WoltSettings WoltSettings { get; set; }
        
        [ProtoMember(30)]
        public PenguinLockersSettings PenguinLockersSettings { get; set; }

        [ProtoMember(31)]
        public CaspecoSettings CaspecoSettings { get; set; }

        /// <summary>
        /// Arguments are matched to properties by name, not by tag. For example, the parameter list
        /// puts comoSettings and maitresSettings before stammySettings, while the tags are Stammy
        /// 23, Como 24 and Maitres 25. Positional callers must follow the parameter order shown
        /// here.
        /// </summary>
        public Integration(Guid id, DateTime created, DateTime modified, Guid tenantId, Guid? outletId, IntegrationModes mode, IntegrationTypes type, string name, IntegrationCategories category, bool isActive, MewsSettings mewsSettings, MewsValues mewsValues, PersonalkollenSettings personalkollenSettings, Retain24Settings? retain24Settings, MpsGiftCardSettings mpsGiftCardSettings, AdyenSettlementReportSettings adyenSettlementReportSettings, RaindanceSettings raindanceSettings, PublicApiSettings publicApiSettings, OmniboostSettings omniboostSettings, OmniboostValues omniboostValues, ComoSettings comoSettings, MaitresSettings maitresSettings, StammySettings stammySettings, AdyenSettings adyenSettings, SurfboardSettings surfboardSettings, SurfboardValues surfboardValues, WoltSettings woltSettings, PenguinLockersSettings penguinLockersSettings, CaspecoSettings? caspecoSettings)
        {
            Id = id;
            Created = created;
            Modified = modified;
            TenantId = tenantId;
            OutletId = outletId;
            Mode = mode;
            Type = type;
            Name = name;
            Category = category;
            IsActive = isActive;
            MewsSettings = mewsSettings;
            MewsValues = mewsValues;
            PersonalkollenSettings = personalkollenSettings;
            Retain24Settings = retain24Settings;
            MpsGiftCardSettings = mpsGiftCardSettings;
            AdyenSettlementReportSettings = adyenSettlementReportSettings;
            RaindanceSettings = raindanceSettings;
            PublicApiSettings = publicApiSettings;
            // StammySettings is assigned out of tag order. Every assignment is independent, so the
            // order of these lines has no effect.
            StammySettings = stammySettings;
            OmniboostSettings = omniboostSettings;
            OmniboostValues = omniboostValues;
            ComoSettings = comoSettings;
            MaitresSettings = maitresSettings;
            AdyenSettings = adyenSettings;
            SurfboardSettings = surfboardSettings;
            SurfboardValues = surfboardValues;
            WoltSettings = woltSettings;
            PenguinLockersSettings = penguinLockersSettings;
            CaspecoSettings = caspecoSettings;
        }

        /// <summary>
        /// protobuf-net needs this constructor to create the object before it sets the tagged
        /// properties. It sets no defaults, so any member absent from the stream stays null or
        /// default.
        /// </summary>
        public Integration() { }

        public Version GetDtoVersion()
        {
            // Returns a fixed 2.10 on every call. System.Version compares each component as an
            // integer, so 2.10 is greater than 2.9; the value is not treated as a decimal.
            return new Version(2, 10);
        }
    }
}
