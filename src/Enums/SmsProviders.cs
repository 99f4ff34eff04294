/*
 * Lists the SMS providers; Twilio is the zero value, so an unset field reads as Twilio.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
  public enum SmsProviders
  {
    Twilio = default,
    Generic
  }
}
