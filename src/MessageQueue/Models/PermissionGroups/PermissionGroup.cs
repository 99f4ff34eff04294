/*
 * Carries a tenant's permission group across the message queue as a protobuf contract, with the
 * group's name, timestamps and a collection of PermissionGroupPermission entries, each pairing its
 * own Id with a PermissionId. A deserializer uses the parameterless constructor to create an empty
 * instance and then fills the tagged properties; the other constructor copies every argument as
 * given.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.PermissionGroups
{
	[ProtoContract]
	public class PermissionGroup : IMessageQueueDto
	{
		public PermissionGroup()
		{
			
		}

		public PermissionGroup(
			Guid id,
			DateTime created,
			DateTime modified,
			Guid tenantId,
			string name,
			IReadOnlyCollection<PermissionGroupPermission> permissions)
		{
			Id = id;
			Created = created;
			Modified = modified;
			TenantId = tenantId;
			Name = name;
			Permissions = permissions;
        }

		/// <summary>
		/// Tag numbers 1 to 6 identify each field on the wire, so renumbering one breaks reading of
		/// messages already serialized.
		/// </summary>
		[ProtoMember(1)]
        public Guid Id { get; set; }
		[ProtoMember(2)]
        public DateTime Created { get; set; }
		[ProtoMember(3)]
        public DateTime Modified { get; set; }
		[ProtoMember(4)]
        public Guid TenantId { get; set; }
		[ProtoMember(5)]
        public string Name { get; set; }
		[ProtoMember(6)]
        public IReadOnlyCollection<PermissionGroupPermission> Permissions { get; set; }

        public Version GetDtoVersion()
        {
	        // GetDtoVersion reports version 1.1 for this contract through IMessageQueueDto.
	        return new Version(1, 1);
        }
    }
}
