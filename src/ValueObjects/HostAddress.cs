using Newtonsoft.Json;
using ProtoBuf;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Represents IP address.<br />
    /// Port number is also provided when required.
    /// </summary>
    [ProtoContract]
    public class HostAddress : ValueObject<HostAddress>
    {
        /// <summary>
        /// This is the IPv4 loopback address.
        /// </summary>
        public static readonly string LocalHost = "127.0.0.1";

        /// <summary>
        /// Host is not validated, and port 0 is allowed to mean that no port is used.
        /// </summary>
        [JsonConstructor]
        public HostAddress(string host, ushort port)
        {
            Host = host;
            Port = port;
        }

        private HostAddress()
        {
            // Required for proto buffers
        }

        /// <summary>
        /// An empty host with port 0 marks an address that has not been set. Each call returns a
        /// new instance.
        /// </summary>
        public static HostAddress DefaultValue => new HostAddress(string.Empty, 0);

        /// <summary>
        /// Report a host.<br />
        /// Typically contains only numbers separated with dots.
        /// </summary>
        [ProtoMember(1)]
        public string Host { get; private set; }

        /// <summary>
        /// Report a port. If no port is required, value zero is allowed.
        /// </summary>
        [ProtoMember(2)]
        public ushort Port { get; private set; }

        public override HostAddress CopyOf() => new HostAddress(Host, Port);

        /// <summary>
        /// Host comparison uses the string as stored, so differences in letter case or format make
        /// two addresses unequal.
        /// </summary>
        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Host;
            yield return Port;
        }
    }
}
