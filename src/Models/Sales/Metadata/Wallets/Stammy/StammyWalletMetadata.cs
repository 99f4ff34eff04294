/*
 * Stores a wallet checkout id and user, plus an optional terminal id that can be set after
 * creation. Equals and GetHashCode both use the same three values, so equal instances produce the
 * same hash.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Wallets.Stammy;

public class StammyWalletMetadata : IMetadata
{
    [JsonConstructor]
    public StammyWalletMetadata(string stammyCheckOutId, string stammyUser, Guid? terminalId)
    {
        StammyCheckOutId = stammyCheckOutId;
        StammyUser = stammyUser;
        TerminalId = terminalId;
    }
    
    /// <summary>
    /// Leaves TerminalId null until SetTerminalId is called.
    /// </summary>
    public StammyWalletMetadata(string stammyCheckOutId, string stammyUser)
    {
        StammyCheckOutId = stammyCheckOutId;
        StammyUser = stammyUser;
    }
    
    public string StammyCheckOutId { get;  }

    public string StammyUser { get; }
    public Guid? TerminalId { get; private set; }
    
    public void SetTerminalId(Guid? terminalId)
    {
        TerminalId = terminalId;
    }

    public override bool Equals(object? obj)
    {
        if (obj is not StammyWalletMetadata metadata)
        {
            return false;
        }

        return metadata.StammyCheckOutId.Equals(StammyCheckOutId) &&
               metadata.StammyUser.Equals(StammyUser) && 
               metadata.TerminalId.Equals(TerminalId);
    }

    /// <summary>
    /// The hash includes TerminalId, so calling SetTerminalId on an instance already held in a hash
    /// set or used as a dictionary key changes its hash, and the lookup no longer finds it.
    /// </summary>
    public override int GetHashCode()
    {
        return HashCode.Combine(StammyCheckOutId, StammyUser, TerminalId);
    }

    public string GetMetadataType() => MetadataTypes.StammyWallet;
}
