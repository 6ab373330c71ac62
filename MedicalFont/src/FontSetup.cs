/*
 * Gathers fifteen pairs of font file name and display name, opens a zip embedded in the assembly,
 * and passes both to ParizFont.InstallFonts in one call; the list lives only for this method.
 */
using System.Collections.Generic;
using System.Reflection;
using BralaTix;

namespace MedicalFont
{
    public static class FontSetup
    {
        public static void InstallFont()
        {
            List<SimpleFontStruct> fonts = new List<SimpleFontStruct>();
            // GetManifestResourceStream returns null when no embedded resource has exactly this
            // name, which is the default namespace plus the file path, so renaming the zip or the
            // namespace sends null onward.
            var stmFonts = Assembly.GetExecutingAssembly().GetManifestResourceStream("MedicalFont.RalbelioFonts.zip");

            // The first string of each pair names a .TTF file, and the second is a face name
            // ending in "(TrueType)", as every entry below spells it.
            fonts.Add(new SimpleFontStruct("ARIAL.TTF","Arial (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARIALBD.TTF","Arial Bold (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARIALBI.TTF","Arial Bold Italic (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARIALI.TTF","Arial Italic (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARIALN.TTF","Arial Narrow (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARIALNB.TTF","Arial Narrow Bold (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARIALNBI.TTF","Arial Narrow Bold Italic (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARIALNI.TTF","Arial Narrow Italic (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARIBLK.TTF","Arial Black (TrueType)"));
            fonts.Add(new SimpleFontStruct("ARLRDBD.TTF","Arial Rounded MT Bold (TrueType)"));
            fonts.Add(new SimpleFontStruct("BNAZANB.TTF","B Nazanin Bold (TrueType)"));
            fonts.Add(new SimpleFontStruct("BNAZANIN.TTF","B Nazanin (TrueType)"));
            fonts.Add(new SimpleFontStruct("BTITRBD.TTF","B Titr Bold (TrueType)"));
            fonts.Add(new SimpleFontStruct("BYEKAN.TTF","B Yekan (TrueType)"));
            fonts.Add(new SimpleFontStruct("WINGDNG2.TTF","Wingdings 2 (TrueType)"));
            ParizFont.InstallFonts(stmFonts, fonts);
        }
    }
}
