/*
 * Holds a phone number in international form. It is checked with libphonenumber on every
 * construction, including CopyOf, and stored exactly as given.
 */
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Newtonsoft.Json;
using PhoneNumbers;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class TelephoneNumber : ValueObject<TelephoneNumber>
{
	[JsonConstructor]
	public TelephoneNumber(string number)
	{
		Number = Validate(number);
	}

	private TelephoneNumber() { }

	[ProtoMember(1)]
	public string Number { get; private set; }

	public override TelephoneNumber CopyOf()
	{
		return new TelephoneNumber(Number);
	}

	public override string ToString()
	{
		return Number;
	}

	protected override IEnumerable<object> GetEqualityComponents()
	{
		yield return Number;
	}

	private static string Validate(string number)
	{
		if (string.IsNullOrEmpty(number))
			throw new BadRequestException("Phone number cannot be null or empty.");
		// A leading plus is required because Parse gets an empty default region, so the country
		// has to come from the number itself.
		if (!number.StartsWith("+"))
			throw new BadRequestException("Phone number must include country code.");

		var phoneUtil = PhoneNumberUtil.GetInstance();

		// Parse throws NumberParseException for text it cannot read as a number.
		var numberProto = phoneUtil.Parse(number, String.Empty);

		if (!phoneUtil.IsValidNumber(numberProto))
			throw new BadRequestException("Phone number is not valid for the country code.");

		// The original text is returned, not a formatted one, so the same number written with
		// different spacing gives unequal instances.
		return number;
	}
}
