namespace DordeRa
{
    /// <summary>
    /// Called once from frmMain_Load. Nothing in the code tells what it uploads or where (it would go to the maker's
    /// server, which is not here), so it sends nothing.
    /// </summary>
    internal static class UploadDatabase
    {
        internal static void CheckAndUpload()
        {
        }
    }
}
