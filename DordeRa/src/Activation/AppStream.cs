using System.IO;

namespace MedicalDatabase
{
    // The products' data templates: password zips (Data.mdb / Den_Data.mdb inside) that the build makes from
    // Templates/*.sql through the Jet replacement (stubs/TemplateBuild) and embeds in DordeRa.dll.
    internal static class AppStream
    {
        private static Stream Get(string name)
        {
            return typeof(AppStream).Assembly.GetManifestResourceStream("DordeRa.Templates." + name + ".zip");
        }

        internal static Stream Kiana { get { return Get("Kiana"); } }
        // Optometry is the Kiana program on the same DataV\Data.mdb (its doctor type 5 is in the template).
        internal static Stream Optometry { get { return Get("Kiana"); } }
        internal static Stream Teltazo { get { return Get("Teltazo"); } }
        // Radiology, laboratory and physiotherapy run one program (ElmeRix) on one schema with rad/lab/phy tables.
        internal static Stream KianaRad { get { return Get("Rad"); } }
        internal static Stream KianaLab { get { return Get("Rad"); } }
        internal static Stream KianaPhy { get { return Get("Rad"); } }
    }
}
