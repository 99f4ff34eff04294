using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.PermissionGroups
{
	/// <summary>
	/// One permission reference inside a group. It has no tags or version of its own.
	/// </summary>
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

		public Guid Id { get; set; }
        public Guid PermissionId { get; set; }
	}
}
