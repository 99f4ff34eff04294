/*
 * Describes storage settings for a class or struct. Several may be applied to one type, and
 * derived types do not inherit them. The version is stored as System.Version, exposed as a string,
 * and defaults to 1.0; the time to live defaults to zero.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Databases;

// This attribute provides properties that are specific to database engine.
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = true)]
public class DatabaseModelPropertiesAttribute : Attribute
{
		private Version _version;

		private TimeSpan _ttl;

		public DatabaseModelPropertiesAttribute(DatabaseType type)
		{
				// The int cast rejects the zero value whatever name the enum gives it.
				if ((int)type == 0)
				{
						throw new ApplicationException("Database type may not be NONE or 0.");
				}
				_version = new Version(1, 0);
				_ttl = TimeSpan.Zero;
				Type = type;
		}

		public string Version
		{
				get => _version.ToString();
				// The setter parses with new Version, so "2.1" is accepted while a single number
				// such as "2", or null, throws.
				set => _version = new Version(value);
		}

		public string CollectionName { get; set; }

		public string MasterKey { get; set; }

		public long TimeToLiveSeconds
		{
				get => (long)_ttl.TotalSeconds;
				// Negative seconds clamp to zero; for example, -30 gives TimeSpan.Zero.
				set => _ttl = TimeSpan.FromSeconds(Math.Max(0L, value));
		}

		public DatabaseType Type { get; }

		public Version GetVersion()
		{
				return _version;
		}

		public TimeSpan GetTimeToLive()
		{
				return _ttl;
		}
}
