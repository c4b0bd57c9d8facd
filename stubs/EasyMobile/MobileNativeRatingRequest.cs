// Stand-in for EasyMobile's native rating request (EasyMobile.MobileNativeRatingRequest): there is
// no store to rate in, so a request is counted and announced on standard output.
using System;

namespace EasyMobile
{
    public static class MobileNativeRatingRequest
    {
        /// <summary>How many times a rating was asked for.</summary>
        public static int RequestCount { get; private set; }

        public static bool CanRequestRating() => true;

        public static void RequestRating()
        {
            RequestCount++;
            Console.WriteLine("[rating requested]");
        }
    }
}
