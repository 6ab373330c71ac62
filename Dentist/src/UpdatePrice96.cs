/*
 * CheckNirooIndex sets Parameters.NirooNormalIndex to 1 when it is below 1 and fails only if it is
 * still below 1 afterwards; UpdateNirooGraphi reports success without doing any work.
 */
using BralaTix;
using System.Windows.Forms;
using DordeRa;
using System.Data.SqlClient;

namespace Dentist
{
    class UpdatePrice96
    {
        internal static void UpdateNirooService()
        {
            Parameters.NirooNormalIndex = 1;
        }
        internal static bool CheckNirooIndex()
        {
            if (Parameters.NirooNormalIndex < 1)
                UpdateNirooService();
            if (Parameters.NirooNormalIndex < 1)
                return false;
            return true;
        }
        internal static bool UpdateNirooGraphi()
        {

            return true;
        }
    }
}
