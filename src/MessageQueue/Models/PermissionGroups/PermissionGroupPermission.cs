using System;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.PermissionGroups
{
	/// <summary>
	/// One permission reference inside a group. It has tags but no version of its own.
	/// </summary>
	[ProtoContract]
	public class PermissionGroupPermission
	{
		public PermissionGroupPermission()
		{
			
		}

		public PermissionGroupPermission(
			Guid id,
			Guid permissionId)
		{
			Id = id;
			PermissionId = permissionId;
		}

		[ProtoMember(1)]
		public Guid Id { get; set; }
		[ProtoMember(2)]
        public Guid PermissionId { get; set; }
	}
}
