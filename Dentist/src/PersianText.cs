namespace Dentist
{
    /// <summary>
    /// Text prepared for the printed prescription: Arabic Yeh and Kaf become the Persian letters.
    /// </summary>
    class PersianText
    {
        readonly string Text;

        internal PersianText(string text) { Text = text ?? ""; }

        internal string GetConvertedString() { return new BralaTix.BrireriaSafeString(BralaTix.CharacterChangeMode.ArabicToPersian).SafeString(Text); }
    }
}
