/*
 * Declares two option sets for SalamatLimit, a method choice and a prescription choice, each
 * numbered from 0.
 */
namespace ObraLix.SalamatLimit
{
    internal enum SalamatLimitMethod
    {
        AllInsurerBox,
        SelectionInsurerBox
    }
    internal enum SalamatLimitPrescription
    {
        AllPrescription,
        LimitationBefore,
        LimitationAfter
    }
}
