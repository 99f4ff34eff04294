/*
 * Holds an e-mail address that the public constructor checks with IsValidEmail, throwing
 * ArgumentException when the check fails.
 */
using System.Net.Mail;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// A validated e-mail address.
/// </summary>
[ProtoContract]
public class EmailAddress : ValueObject<EmailAddress>
{
    [JsonConstructor]
    public EmailAddress(string value)
    {
        if (!IsValidEmail(value))
        {
            throw new ArgumentException("Invalid e-mail address", nameof(value));
        }
        Value = value;
    }

    private EmailAddress() { }

    [ProtoMember(1)]
    public string Value { get; private set; }

    public static bool IsValidEmail(string email)
    {
        return !string.IsNullOrWhiteSpace(email) && MailAddress.TryCreate(email, out var address) && address.Address == email;
    }

    /// <summary>
    /// CopyOf goes back through the checking constructor.
    /// </summary>
    public override EmailAddress CopyOf() => new EmailAddress(Value);

    public override string ToString() => Value;

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Value;
    }
}
