namespace BralaTix
{
    public static class BrireriaConvert
    {
        private static readonly string[] ones = { "", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه", "ده",
            "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده" };
        private static readonly string[] tens = { "", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود" };
        private static readonly string[] hundreds = { "", "صد", "دویست", "سیصد", "چهارصد", "پانصد", "ششصد", "هفتصد", "هشتصد", "نهصد" };

        /// <summary>
        /// عدد به حروف فارسی (0 تا 999999)
        /// </summary>
        public static string NumberToString(int number)
        {
            if (number == 0) return "صفر";
            if (number < 0) return "منفی " + NumberToString(-number);
            // Thousands are written first and joined to the remainder. 1205 gives "یک هزار و دویست
            // و پنج", and 1000 gives "یک هزار" with nothing after it.
            if (number >= 1000)
                return Join(NumberToString(number / 1000) + " هزار", number % 1000 == 0 ? "" : NumberToString(number % 1000));
            string result = hundreds[number / 100];
            number %= 100;
            if (number < 20) return Join(result, ones[number]);
            return Join(Join(result, tens[number / 10]), ones[number % 10]);
        }

        private static string Join(string a, string b)
        {
            // Empty parts are dropped so no stray " و " appears, and 40 gives just "چهل".
            return a == "" ? b : b == "" ? a : a + " و " + b;
        }
    }
}
