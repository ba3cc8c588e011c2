// Stand-in for the ad-removal purchase (billing): unpaid; nothing but a test's own call sets it.
namespace SelteMex
{
    public class Elnovexlocal
    {
        public static bool Ads_purchase;
    }
}
