/*
 * Integration modes: Integration is 0 and the default, AddOn is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum IntegrationModes
{
    Integration = 0,
    AddOn = 1
}
