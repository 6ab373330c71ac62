/*
 * Declares two terminology choices, RVU2 and RVU3, numbered 0 and 1.
 */
namespace RadMain.RVU
{
	internal enum RVUTerminology
	{
		RVU2=0,
		RVU3=1
	}
}
