/*
 * Defines an empty ICheckMetaData implementation with only a parameterless constructor.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects
{
    public class CheckMetadata : ICheckMetaData
    {
        public CheckMetadata() : base()
        {
        }
    }
} 
