/*
 * Describes a single permission for the message queue as a protobuf contract: its identity,
 * timestamps, name and a PermissionClientTypes value. The full constructor copies each argument
 * into the matching property, and the parameterless one leaves defaults for a deserializer to
 * overwrite.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Models.Permissions;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Permissions
{
	[ProtoContract]
	public class Permission : IMessageQueueDto
	{
		public Permission()
		{
			
		}

		public Permission(Guid id, DateTime created, DateTime modified, string name, PermissionClientTypes clientType)
		{
			Id = id;
			Created = created;
			Modified = modified;
			Name = name;
			ClientType = clientType;
        }

		[ProtoMember(1)]
		public Guid Id { get; set; }
		[ProtoMember(2)]
		public DateTime Created { get; set; }
		[ProtoMember(3)]
		public DateTime Modified { get; set; }
		[ProtoMember(4)]
        public string Name { get; set; }
		[ProtoMember(5)]
		public PermissionClientTypes ClientType { get; set; }

        public Version GetDtoVersion()
        {
	        // Version 1.0 is fixed in code and does not depend on the data held.
	        return new Version(1, 0);
        }
    }
}
