namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// Order for the lib to parse parameters.
/// </summary>
public enum Handshake
{
    /// <summary>
    /// Values follow declaration order, so inserting a member shifts later ones.
    /// </summary>
    None,
    XOnXOff,
    RequestToSend,
    RequestToSendXOnXOff
}
