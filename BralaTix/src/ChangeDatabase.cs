using System;

namespace BralaTix
{
    /// <summary>
    /// Schema changes of a SQL Server data file, shipped by the maker as a DLL file that is not in the code. Only
    /// SQL Server connections call it (DordeRa DBUpdate); the suite's connections are Access, so it refuses.
    /// </summary>
    public static class ChangeDatabase
    {
        public static bool ChangeWithDLLFile(string connectionString)
        {
            Error.SaveToFile(new NotSupportedException("ChangeWithDLLFile"), "Error 529");
            ParizMessage.ShowOkMessage("خطای شماره 529", ParizMessageIcon.Error, "Error 529");
            return false;
        }
    }
}
