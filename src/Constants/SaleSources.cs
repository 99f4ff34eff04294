/*
 * Fixed sale-source ids exposed as static readonly Guids. Unlike a const, each is parsed from its
 * string when the type is initialized. A malformed literal would therefore make the type fail to
 * initialize instead of failing to compile.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants
{
    public class SaleSources
    {
        public static readonly Guid OrderAppId = new("41f6903b-398a-472d-8262-c239b0ac378d");

        public static readonly Guid OrderWebId = new("90011053-1b28-451d-80fb-2360c2f71cac");

        public static readonly Guid POSClientId = new("125fbb38-16d3-4703-bf10-fde88fae4ddd");

        public static readonly Guid ExpressClientId = new("e4b427b0-5e72-46d4-83e3-374589b952e2");

        public static readonly Guid DeliverectId = new("0e9e3f50-8056-4fc1-989c-6c0f31ae3856");

        public static readonly Guid CloudAdminId = new("fe0a419b-8102-4137-9cf6-2094a3952560");

        public static readonly Guid MaitresId = new("8c396c9c-332e-4485-a6a6-ae77cdc7dee0");

        public static readonly Guid PayAndGoId = new("6988a7d6-8765-4bd7-bd30-14b4a09c97a1");
    }
}
