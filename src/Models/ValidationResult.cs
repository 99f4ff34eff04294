/*
 * Outcome of a validation: a valid flag with an optional error code and message. Success and
 * Failure are shared instances.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public class ValidationResult
{
    public static ValidationResult Success = new(true);

    public static ValidationResult Failure = new(false);

    public ValidationResult(bool isValid)
    {
        IsValid = isValid;
        // With only isValid given, both error properties stay null, since nothing has set them
        // yet. The longer constructors assign them afterwards, even when isValid is true.
        ErrorCode = IsValid ? null : ErrorCode;
        ErrorMessage = IsValid ? null : ErrorMessage;
    }

    public ValidationResult(bool isValid, Guid errorCode)
        : this(isValid)
    {
        ErrorCode = errorCode;
    }

    public ValidationResult(bool isValid, Guid errorCode, string errorMessage)
        : this(isValid, errorCode)
    {
        ErrorMessage = errorMessage;
    }
    
    public bool IsValid { get; set; }

    public Guid? ErrorCode { get; set; }

    public string? ErrorMessage { get; set; }
}
