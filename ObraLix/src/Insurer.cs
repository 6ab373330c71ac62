/*
 * Maps insurer codes to a default and holds a shared static dictionary of system parameters.
 */
using System.Collections.Generic;
using DordeRa;
using System.Data.SqlClient;
using BralaTix;

namespace ObraLix
{
    class Insurer
    {
        internal static int GetMappedInsurer(int insurerCode)
        {
            // Only 104, 105 and 109 pass through unchanged; any other code, for example 110,
            // returns 103.
            return (insurerCode != 104 && insurerCode != 105 && insurerCode != 109) ? 103 : insurerCode;
        }

        internal static Dictionary<string, string> lstSystemParameters = new Dictionary<string, string>();
    }
}
