/*
 * Holds a vendor name, a secret key with its int revision SecretRev, and a UseBetaMapping switch.
 * The constructor sets all four directly; the empty one leaves them null, zero and false.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
public class CaspecoSettings
{
    public CaspecoSettings(string vendor, string secretKey, int secretRev, bool useBetaMapping)
    {
        Vendor = vendor;
        SecretKey = secretKey;
        SecretRev = secretRev;
        UseBetaMapping = useBetaMapping;
    }

    public CaspecoSettings()
    {

    }

    public string Vendor { get; set; }
    public string SecretKey { get; set; }
    public int SecretRev { get; set; }
    public bool UseBetaMapping { get; set; }
}
