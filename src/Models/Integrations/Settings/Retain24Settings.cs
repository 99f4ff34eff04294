/*
 * Holds the client certificate, its password and a gift-card sale flag for Retain24, and answers
 * the ISettings questions with fixed values. It is outlet-level, needs the ManageIntegration
 * permission, requires no categories, and its validation methods always pass. UpdateSettings is
 * where the real checks happen. It merges the incoming values into this instance, then loads the
 * certificate to prove that it decodes and opens with the password. Any failure becomes a
 * BadRequestException with the IntegrationSettingInvalid code.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using System;
using System.Security.Cryptography.X509Certificates;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings
{
    public class Retain24Settings : ISettings
    {
        public Retain24Settings(string clientCertificate, string clientCertificatePassword, bool sellRetain24GiftCards)
        {
            this.ClientCertificate = clientCertificate;
            this.ClientCertificatePassword = clientCertificatePassword;
            this.SellRetain24GiftCards = sellRetain24GiftCards;
        }

        public Retain24Settings()
        {
        }

        public string ClientCertificate { get; set; }

        public string ClientCertificatePassword { get; set; }

        public bool SellRetain24GiftCards { get; set; }

        public bool CheckIsOutletLevelIntegration()
        {
            return true;
        }

        public IntegrationTypes GetIntegrationType()
        {
            return IntegrationTypes.Retain24;
        }

        public Guid GetPermissionRequiredForUpdate()
        {
            return Constants.Permissions.ManageIntegrationId;
        }

        public bool RequiresAccountingCategory()
        {
            return false;
        }

        public bool RequiresLabourImportCategory()
        {
            return false;
        }

        public bool RequiresSalesExportCategory()
        {
            return false;
        }

        public bool ValidateNew()
        {
            return true;
        }

        public bool ValidateSettings()
        {
            return true;
        }

        public ISettings UpdateSettings(ISettings settings)
        {
            // Input of another settings type leaves this instance unchanged and returns it as is.
            if (!(settings is Retain24Settings settingsToUpdateFrom))
            {
                return this;
            }

            // Only checks the values if they're empty during the update.

            if(this.ClientCertificate.IsNullEmptyOrWhiteSpace() && settingsToUpdateFrom.ClientCertificate.IsNullEmptyOrWhiteSpace())
            {
                // Blank means null, empty or whitespace; the error is raised only when both the
                // stored and the incoming certificate are blank.
                throw new BadRequestException(IntegrationErrorCodes.IntegrationSettingInvalid, "Invalid ClientCertificate");
            }

            if (this.ClientCertificatePassword.IsNullEmptyOrWhiteSpace() && settingsToUpdateFrom.ClientCertificatePassword.IsNullEmptyOrWhiteSpace())
            {
                throw new BadRequestException(IntegrationErrorCodes.IntegrationSettingInvalid, "Invalid ClientCertificatePassword");
            }

            // A null incoming value keeps the stored one, but an empty string is not null and
            // replaces it. Example: with a stored certificate, an incoming "" passes the blank
            // check above and becomes the certificate here. It then decodes to zero bytes and
            // fails the load below.
            this.ClientCertificate = settingsToUpdateFrom.ClientCertificate ?? this.ClientCertificate;
            // These assignments happen before the load. If the load throws, this instance already
            // holds the incoming certificate and password, while SellRetain24GiftCards keeps its
            // old value.
            this.ClientCertificatePassword = settingsToUpdateFrom.ClientCertificatePassword ?? this.ClientCertificatePassword;

            // Validate Certificate
            try
            {
                // The certificate is expected as Base64 text. Invalid Base64 raises
                // FormatException, which the general catch turns into a BadRequestException
                // carrying its message.
                var certificate = new X509Certificate2(Convert.FromBase64String(this.ClientCertificate), this.ClientCertificatePassword);
            }
            catch (System.Security.Cryptography.CryptographicException cryptographicException) when ((cryptographicException.HResult & 0xFFFF) == 86)
            {
                // A CryptographicException with 86 in the low 16 bits of its HResult is reported
                // as a wrong password; other errors fall through to the general catch.
                throw new BadRequestException(IntegrationErrorCodes.IntegrationSettingInvalid, "The certificate password is not correct.");
            }
            catch (Exception exception)
            {
                throw new BadRequestException(IntegrationErrorCodes.IntegrationSettingInvalid, exception.Message);
            }

            // The incoming flag is copied unconditionally once the certificate has loaded.
            this.SellRetain24GiftCards = settingsToUpdateFrom.SellRetain24GiftCards;

            return this;
        }

        /// <summary>
        /// Any two Retain24Settings count as equal whatever their certificate, password or flag,
        /// because only the type is compared.
        /// </summary>
        public bool CheckIsConsideredEqual(ISettings settings)
        {
            if (!(settings is Retain24Settings))
            {
                return false;
            }

            return true;
        }
    }
}
