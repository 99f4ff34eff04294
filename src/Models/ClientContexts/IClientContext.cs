/*
 * Per-request client details: the HttpContext model, the client name and optional id, version,
 * accept-language and user agent.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ClientContexts;

public interface IClientContext
{
    HttpContext HttpContext { get; }
    string? AcceptLanguage { get; }
    Guid? ClientId { get; }
    string Client { get; }
    string? ClientVersion { get; }
    string? UserAgent { get; }
}
