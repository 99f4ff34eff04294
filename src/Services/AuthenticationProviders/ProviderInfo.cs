/*
 * Holds one linked identity record with uid, display name, email, phone, photo URL and provider
 * id, all set in the constructor. Email, PhoneNumber and PhotoUrl are get-only, the others have
 * private setters; no value is checked, so any may be null.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;

public class ProviderInfo
{
    public ProviderInfo(string uid
        , string displayName
        , string email
        , string phoneNumber
        , string photoUrl
        , string providerId)
    {
        this.Uid = uid;
        this.DisplayName = displayName;
        this.Email = email;
        this.PhoneNumber = phoneNumber;
        this.PhotoUrl = photoUrl;
        this.ProviderId = providerId;
    }

    public string Uid { get; private set; }

    public string DisplayName { get; private set; }

    public string Email { get; }

    public string PhoneNumber { get; }

    public string PhotoUrl { get; }

    public string ProviderId { get; private set; }
}
