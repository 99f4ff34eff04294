using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Printing;

/// <summary>
/// Contract to create images from a service (can be used for multiple types of printers or saving print outs).
/// </summary>
public interface IImagePrintService
{
    /// <summary>
    /// Creates an image from print output type.
    /// </summary>
    /// <param name="print">The print to generate the image from</param>
    /// <param name="width">The width of the image to create (other settings override this). When rotation is enabled, this is the height and the height value is ignored.</param>
    /// <param name="maxHeight">The height of the image to create (other settings override this - unless too tall). When rotation is enabled, this is the width and the width value is ignored.</param>
    /// <param name="rotateImage">The angle of the rotation (clockwise). Only allows 90 and 270.</param>
    /// <param name="useCompression">Returns a lower quality image</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The created image in PNG format as a memory stream</returns>
    Task<List<Tuple<int, MemoryStream>>> CreateImageFromPrintAsync(Print print, int width, int maxHeight, bool rotateImage, bool useCompression, CancellationToken cancellationToken);
}
