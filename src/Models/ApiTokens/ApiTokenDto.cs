/*
 * Carries an API token's id, tenant, optional outlet, timestamps, name, access token and disabled
 * state as an immutable DTO. Newtonsoft.Json builds it through the marked constructor, and
 * protobuf-net serialises it through the numbered members. The database attribute stores it in a
 * Redis collection named ApiToken with a time to live of 86400 seconds, which is 24 hours.
 */
using Weltetor.Wildcat.Domain.Abstractions.Databases;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens
{
    [ProtoContract]
    [DatabaseModelProperties(DatabaseType.Redis, CollectionName = "ApiToken", TimeToLiveSeconds = 86400L, Version = "1.0")]
    public class ApiTokenDto : Dto<ApiTokenDto>, IEntityDto
    {
        /// <summary>
        /// Newtonsoft.Json matches JSON properties to these parameter names, so renaming a
        /// parameter changes which JSON field fills it.
        /// </summary>
        [JsonConstructor]
        public ApiTokenDto(Guid id, Guid tenantId, Guid? outletId, DateTime created, DateTime modified, DateTime? disabled, string name, Guid accessToken, bool isDisabled)
        {
            this.Id = id;
            this.TenantId = tenantId;
            this.OutletId = outletId;
            this.Created = created;
            this.Modified = modified;
            this.Disabled = disabled;
            this.Name = name;
            this.AccessToken = accessToken;
            this.IsDisabled = isDisabled;
        }

        /// <summary>
        /// Lets a serializer such as protobuf-net create an empty instance and fill the private
        /// setters; other code must use the full constructor.
        /// </summary>
        private ApiTokenDto()
        {
        }

        /// <summary>
        /// The member numbers fix the protobuf wire layout, so numbers already used must not be
        /// renumbered or reused while stored data is still read back.
        /// </summary>
        [ProtoMember(1)]
        public Guid Id { get; private set; }

        [ProtoMember(2)]
        public Guid TenantId { get; private set; }

        [ProtoMember(3)]
        public Guid? OutletId { get; private set; }

        [ProtoMember(4)]
        public DateTime Created { get; private set; }

        [ProtoMember(5)]
        public DateTime Modified { get; private set; }

        [ProtoMember(6)]
        public DateTime? Disabled { get; private set; }

        [ProtoMember(7)]
        public string Name { get; private set; }

        [ProtoMember(8)]
        public Guid AccessToken { get; private set; }

        [ProtoMember(9)]
        public bool IsDisabled { get; private set; }

        /// <summary>
        /// Copies every member, including the timestamps and disabled state that equality leaves
        /// out.
        /// </summary>
        public override ApiTokenDto CopyOf()
        {
            return new ApiTokenDto(
                this.Id,
                this.TenantId,
                this.OutletId,
                this.Created,
                this.Modified,
                this.Disabled,
                this.Name,
                this.AccessToken,
                this.IsDisabled);
        }

        /// <summary>
        /// Created, Modified, Disabled and IsDisabled are not yielded, so two tokens that differ
        /// only in timestamps or disabled state give the same components.
        /// </summary>
        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return this.Id;
            yield return this.TenantId;
            yield return this.OutletId;
            yield return this.Name;
            yield return this.AccessToken;
        }
    }
}
