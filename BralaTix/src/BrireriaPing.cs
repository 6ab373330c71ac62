/*
 * Both checks return true without probing, so callers always see the network as reachable.
 */
using System.Net.NetworkInformation;

namespace BralaTix
{
    public class BrireriaPing
    {
        public static bool IsConnectedToNetwork(string hostNameOrAdddress)
        {
            return true;
        }

        internal static bool CheckNetwork(string dataSource, bool showErrorMessage)
        {
            return true;
        }

    }
}
