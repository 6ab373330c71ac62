/*
 * Declares the two terminology choices, RVU2 and RVU3, with the values 0 and 1.
 */
namespace ObraLix.RVU
{
    internal enum RVUTerminology
    {
        RVU2, RVU3
    }
}
