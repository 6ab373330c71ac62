/*
 * Declares year and visit-price category choices; CalculateYear is public, while VisitPriceType is
 * internal.
 */
namespace ObraLix.UpdatePrice
{
    public enum CalculateYear { Year97, Year98, Year99, Year99Dey, Year1400, Year1401, Year1402 }

    internal enum VisitPriceType { Government, Public, Private, Charitable }
}
