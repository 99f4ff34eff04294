/*
 * Pairs a name with a dictionary from Guid keys to strings; both are stored as passed and
 * get-only.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.ErrorCodes;

public class ErrorCodeInfo
{
    public ErrorCodeInfo(string name, Dictionary<Guid, string> errorCodes)
    {
        this.Name = name;
        this.ErrorCodes = errorCodes;
    }

    public string Name { get; }

    public Dictionary<Guid, string> ErrorCodes { get; }
}
