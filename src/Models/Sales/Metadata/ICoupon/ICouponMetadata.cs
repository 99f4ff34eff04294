/*
 * Coupon metadata for a sale, organised as a list of boarding passes, each carrying its own
 * coupons. Merge combines two instances by barcode, and it changes the coupons and boarding passes
 * it is given rather than copying them.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.ICoupon;

public class ICouponMetadata : IMetadata
{
    private List<BoardingPass> _boardingPasses;

    [JsonConstructor]
    public ICouponMetadata(List<BoardingPass> boardingPasses)
    {
        _boardingPasses = boardingPasses ?? [];
    }

    public ICouponMetadata()
    {
        _boardingPasses = [];
    }

    public IReadOnlyList<BoardingPass> BoardingPasses => _boardingPasses;

    public static ICouponMetadata Merge(ICouponMetadata sourceMetadata, ICouponMetadata destinationMetadata)
    {
        var mergedCouponMetadata = new ICouponMetadata();

        // Returns null when both inputs are null, and the other instance itself, not a copy, when
        // only one is null.
        if (sourceMetadata == null && destinationMetadata == null)
            return null;
        if (sourceMetadata == null && destinationMetadata != null)
            return destinationMetadata;
        if (sourceMetadata != null && destinationMetadata == null)
            return sourceMetadata;
        
        if (sourceMetadata != null && destinationMetadata != null)
        {
            var sourceCoupons = sourceMetadata.BoardingPasses?
                .SelectMany(boardingPass => boardingPass.Coupons)
                .ToList();

            var destinationCoupons = destinationMetadata.BoardingPasses?
                .SelectMany(boardingPass => boardingPass.Coupons)
                .ToList();

            // Source coupons are renumbered after the highest destination position, keeping their
            // own order: destination 1 and 3 with source 2 and 1 gives source 1 becoming 4 and
            // source 2 becoming 5.
            var highestPosition = destinationCoupons.Select(dc => dc.Position).DefaultIfEmpty(0).Max();

            var sortedSourceCoupons = sourceCoupons.OrderBy(sc => sc.Position).ToList();
            foreach (var sourceCoupon in sortedSourceCoupons)
            {
                sourceCoupon.SetPosition(highestPosition + 1);
                highestPosition++;
            }

            var destinationBoardingPassDict = new Dictionary<string, BoardingPass>();
            foreach (var boardingPass in destinationMetadata.BoardingPasses)
            {
                // Dictionary.Add throws ArgumentException if two destination passes share a
                // BarcodeReading.
                destinationBoardingPassDict.Add(boardingPass.BarcodeReading, boardingPass);
            }

            foreach (var sourceBoardingPass in sourceMetadata.BoardingPasses)
            {
                if (destinationBoardingPassDict.TryGetValue(
                        sourceBoardingPass.BarcodeReading,
                        out var destinationBoardingPass))
                {
                    // Destination coupons come first, so on a repeated CouponRef the destination's
                    // coupon is kept and the source one, already renumbered, is dropped.
                    var mergedCoupons = destinationBoardingPass.Coupons.Concat(sourceBoardingPass.Coupons) 
                        .GroupBy(coupon => coupon.CouponRef) 
                        .Select(group => group.First()) 
                        .ToList();

                    destinationBoardingPass.SetCoupons(mergedCoupons);

                    destinationBoardingPassDict[destinationBoardingPass.BarcodeReading] = destinationBoardingPass;
                }
                else
                {
                    // An unmatched source pass is added as it is, so a later source pass with the
                    // same barcode merges into it.
                    destinationBoardingPassDict.Add(sourceBoardingPass.BarcodeReading, sourceBoardingPass);
                }
            }
            // The result's list holds the destination's own BoardingPass objects, now with merged
            // coupons, alongside the unmatched source ones.
            mergedCouponMetadata.SetBoardingPasses(new List<BoardingPass>(destinationBoardingPassDict.Values));
        }
        return mergedCouponMetadata;
    }

    public void SetBoardingPasses(List<BoardingPass> boardingPasses)
    {
        _boardingPasses = boardingPasses ?? [];
    }

    /// <summary>
    /// Appends a new pass without checking for an existing barcode, so Merge would throw on the
    /// duplicate if this instance is its destination.
    /// </summary>
    public BoardingPass AddBoardingPass(int position, string barcodeReading, string barcodeFormat)
    {
        var boardingPass = new BoardingPass(position, barcodeReading, barcodeFormat);
        _boardingPasses.Add(boardingPass);
        return boardingPass;
    }

    public void RemoveBoardingPass(BoardingPass boardingPass)
    {
        _boardingPasses?.Remove(boardingPass);
    }

    public string GetMetadataType()
    {
        return MetadataTypes.ICoupon;
    }
}
