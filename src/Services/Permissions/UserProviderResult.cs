/*
 * The caller's user id and context type; only bearer tokens load permissions.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions
{
    public record UserProviderResult(string UserId, HttpContextTypes Type);
}
