namespace Dentist
{
    /// <summary>
    /// Text prepared for the printed prescription: Arabic Yeh and Kaf become the Persian letters.
    /// </summary>
    class PersianText
    {
        readonly string Text;

        internal PersianText(string text) { Text = text ?? ""; }

        internal string GetConvertedString() { return Text.Replace('\u064A', '\u06CC').Replace('\u0643', '\u06A9'); }
    }
}
