/*
 * Receipt kinds numbered from 1; 0 matches no member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ReceiptType
{
    Normal = 1,
    Copy = 2,
    PreviewPrint = 3
}
