/*
 * Holds a slim view of an API token (id, tenant, optional outlet, name, access token and disabled
 * flag) as protobuf-serializable data that outside code can read but set only through the
 * constructor.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos {
	public class ApiTokenSlimDto: Dto<ApiTokenSlimDto> {
		public ApiTokenSlimDto(Guid id, Guid tenantId, Guid? outletId, string name, Guid accessToken, bool isDisabled) {
			Id = id;
			TenantId = tenantId;
			OutletId = outletId;
			Name = name;
			AccessToken = accessToken;
			IsDisabled = isDisabled;
		}
		
		private ApiTokenSlimDto() {
		}
		
		/// <summary>
		/// Protobuf field numbers identify each value on the wire, so renumbering them breaks
		/// reading data written earlier.
		/// </summary>
		[ProtoMember(1)]
		public Guid Id { get; private set; }
		
		[ProtoMember(2)]
		public Guid TenantId { get; private set; }
		
		[ProtoMember(3)]
		public Guid? OutletId { get; private set; }
		
		[ProtoMember(4)]
		public string Name { get; private set; }
		
		[ProtoMember(5)]
		public Guid AccessToken { get; private set; }
		
		[ProtoMember(6)]
		public bool IsDisabled { get; private set; }
		
		/// <summary>
		/// Rebuilds the copy from all six values; a new property must be added here and in
		/// GetEqualityComponents.
		/// </summary>
		public override ApiTokenSlimDto CopyOf() {
			return new ApiTokenSlimDto(Id, TenantId, OutletId, Name, AccessToken, IsDisabled);
		}
		
		protected override IEnumerable<object> GetEqualityComponents() {
			yield return Id;
			yield return TenantId;
			yield return OutletId;
			yield return Name;
			yield return AccessToken;
			yield return IsDisabled;
		}
	}
}
