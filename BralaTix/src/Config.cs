namespace BralaTix
{
    public static class Config
    {
        /// <summary>
        /// Jet OLE DB connection string of an Access file (contains "Provider", so Database picks OleDb).
        /// </summary>
        public static string AccessConfig(string path, string password)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Jet OLEDB:Database Password=" + password + ";";
        }
    }

    public enum PlatformType { Win }

    public enum ProductType { Activation }
}
