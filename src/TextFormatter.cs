/*
 * Formats text with strings from StringTable and numbers from IntConstants. ApplyFormat and
 * FormatLastPart place a value into one format string. Normalize and NormalizeInput pass to the
 * two-argument Normalize with a flag, and NormalizeInput first puts fixed strings before and after
 * the input.
 */
using System;

namespace App2
{
    internal sealed partial class TextFormatter
    {
        // Methods
        public TextFormatter()
        { }

        private static string ApplyFormat(string text)
        {
            // Text comes back unchanged when the configuration result from SingletonHolder183,
            // taken as 1 or 0, equals the IntConstants value.
            if ((SingletonHolder183.Invoke(AppPaths.Configuration) ? 1 : 0) == IntConstants.Get(63532))
            {
                return text;
            }

            return
                string.Format(StringTable.GetString(46539), text);
        }

        public static string Normalize(string input)
        {
            return Normalize(input, IntConstants.Get(63536) != 0);
        }

        public static string NormalizeInput(string input)
        {
            return
                Normalize(
                    StringJoiner.JoinThreeStrings(StringTable.GetString(6294), input, StringTable.GetString(6299)), IntConstants.Get(63548) != 0);
        }

        private static string FormatLastPart(string input)
        {
            try
            {
                string text = input;
                char[] separators = CharArrayFactory.CreateCharArray(IntConstants.Get(63552));
                separators[IntConstants.Get(63556)] = (char)IntConstants.Get(63560);
                string[] parts = text.Split(separators);
                return
                    string.Format(StringTable.GetString(46539),
                        parts[
                            StringArrayLengthHelper.GetLength(parts) -
                            IntConstants.Get(63564)]);
            }
            catch
            {
                // Any failure, such as null input or an index outside the split parts, returns a
                // fixed fallback string instead of throwing.
                return StringTable.GetString(6312);
            }
        }
    }
}
