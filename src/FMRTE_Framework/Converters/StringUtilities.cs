/*
 * String extensions for splitting camel-case text into words, removing accents, and checking
 * whether text parses as Base64.
 */
using System;
using System.Linq;

namespace FMRTE_Framework.Converters
{
    internal static class StringUtilities
    {
        /// <summary>
        /// Split a string into words using uppercase letter caracter.
        /// </summary>
        /// <returns>String splited.</returns>
        /// <param name="str">String to split.</param>
        /// <param name="separator">Optionnal separtor, space is default.</param>
        public static string UpperCaseSplit(this string str, string separator = " ")
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Example: "PlayerName_id" with the default separator becomes "Player Name id". A
            // leading capital or underscore is kept as it is, because sb is still empty at that
            // point.
            foreach (char c in str)
                if (char.IsUpper(c) && sb.Length > 0)
                    sb.Append(separator + c.ToString());
                else if (c == '_' && sb.Length > 0)
                    sb.Append(separator);
                else
                    sb.Append(c);

            return sb.ToString();
        }
        internal static string RemoveDiacritics(this string text)
        {
            try
            {
                // FormD splits each accented letter into a base letter and combining marks.
                // Removing the NonSpacingMark characters drops the accents, and FormC then
                // recomposes the rest, so "é" becomes "e". If anything throws, the text is
                // returned unchanged.
                return new string(text.Normalize(System.Text.NormalizationForm.FormD).Where(ch => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch) != System.Globalization.UnicodeCategory.NonSpacingMark).ToArray()).Normalize(System.Text.NormalizationForm.FormC);
            }
            catch
            {
                return text;
            }
        }
        internal static bool IsBase64(this string base64String)
        {
            if (base64String.Replace(" ", "").Length % 4 != 0)
                return false;

            try
            {
                Convert.FromBase64String(base64String);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
