/*
 * Stores first and last names, trimmed on construction, and prints both joined by a space, or
 * whichever one is present; Unknown leaves both names null while Anonymous uses empty strings.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    [ProtoContract]
    public class PersonalName : ValueObject<PersonalName>
    {
        [Newtonsoft.Json.JsonConstructor]
        public PersonalName(string firstName, string lastName)
        {
            // The null-conditional trim keeps a null name null instead of throwing;
            // whitespace-only input trims to empty text.
            FirstName = firstName?.Trim();
            LastName = lastName?.Trim();
        }

        // To be used by serializers only
        private PersonalName()
        {
        }

        public static PersonalName Unknown => new PersonalName();

        public static PersonalName Anonymous => new PersonalName(string.Empty, string.Empty);

        [ProtoMember(1)]
        public string FirstName { get; private set; }

        [ProtoMember(2)]
        public string LastName { get; private set; }

        public override string ToString()
        {
            // Null and empty count the same here, so Unknown and Anonymous both print as empty
            // text, and a name with only a last name prints just that part.
            if (string.IsNullOrEmpty(this.FirstName) && string.IsNullOrEmpty(this.LastName))
            {
                return string.Empty;
            }
            else if (string.IsNullOrEmpty(this.FirstName) || string.IsNullOrEmpty(this.LastName))
            {
                return !string.IsNullOrEmpty(this.FirstName) ? this.FirstName : this.LastName;
            }
            else
            {
                return string.Format("{0} {1}", this.FirstName, this.LastName);
            }
        }

        public override PersonalName CopyOf()
        {
            // A copy of Unknown keeps both names null; other names go through the trimming
            // constructor again, which leaves already-trimmed text unchanged.
            if (this.FirstName == null && this.LastName == null)
            {
                return new PersonalName();
            }
            else
            {
                return new PersonalName(this.FirstName, this.LastName);
            }
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return this.FirstName;
            yield return this.LastName;
        }
    }
}
