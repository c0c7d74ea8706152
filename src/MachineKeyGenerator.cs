/*
 * Builds a licensing key for this computer from a seed text, a base hardware serial and a chosen
 * set of WMI properties, then hashes the result with SHA-1 and caches it in a static field for
 * later calls. GetInstance hands out one shared generator whose constructor sets the static flags
 * that decide which properties GetMachineKey asks for. GetMachineKey appends each enabled property
 * in a fixed order, so both the flags and that order shape the final key. Failed lookups add an
 * empty string, and after enough failed searches QueryWmiProperty shows an error box and ends the
 * process.
 */
using System;
using System.Windows;
using System.Security;
using System.Security.Cryptography;
using System.Management;
using log4net;
namespace App2 {
    /*<summary>
    Creates a machine key for the RTE based on hardware identifiers read through WMI
    </summary>
    */
    internal sealed class MachineKeyGenerator
    {
        private static bool includeComponent1;
        private static bool includeComponent2;
        private static bool includeComponent3;
        private static bool includeComponent4;
        private static bool includeComponent5;
        private static bool includeComponent6;
        private static bool includeComponent7;
        private static bool includeComponent8;
        private static bool includeComponent9;
        private static bool includeComponent10;
        private static bool includeComponent11;
        private static bool includeComponent12;
        private const int MaxLength = 50;
        /// <summary>
        /// Counts failed WMI searches for this instance; each catch in QueryWmiProperty adds to it,
        /// and once it passes a threshold the next failure closes the application.
        /// </summary>
        private int wmiFailureCount = IntConstants.Get(69716);
        /// <summary>
        /// Sets the shared static flags, so every new instance overwrites the choices made by an
        /// earlier one.
        /// </summary>
        internal MachineKeyGenerator()
        {
            MachineKeyGenerator.includeComponent1 = (IntConstants.Get(69720) != 0);
            MachineKeyGenerator.includeComponent3 = (IntConstants.Get(69724) != 0);
            MachineKeyGenerator.includeComponent2 = (IntConstants.Get(69728) != 0);
            MachineKeyGenerator.includeComponent11 = (IntConstants.Get(69732) != 0);
            MachineKeyGenerator.includeComponent4 = (IntConstants.Get(69736) != 0);
            MachineKeyGenerator.includeComponent10 = (IntConstants.Get(69740) != 0);
            MachineKeyGenerator.includeComponent8 = (IntConstants.Get(69744) != 0);
            MachineKeyGenerator.includeComponent12 = (IntConstants.Get(69748) != 0);
        }
        /// <summary>
        /// Starts as the ClauseCache.Clause sentinel; GetInstance swaps it for a real generator the
        /// first time it is called.
        /// </summary>
        private static MachineKeyGenerator instance = ClauseCache.Clause;
        /// <summary>
        /// Shared by all instances and all seed and prefix arguments, so once filled, later calls
        /// can return it no matter what they pass.
        /// </summary>
        private static string cachedKey = string.Empty;
        internal static MachineKeyGenerator GetInstance()
        {
            if (object.ReferenceEquals(MachineKeyGenerator.instance, ClauseCache.Clause))
            {
                MachineKeyGenerator.instance = new MachineKeyGenerator();
            }
            return MachineKeyGenerator.instance;
        }
        /// <summary>
        /// With the defaults and no prefix, the key is "RTEv16" followed by the hash text, unless
        /// the length rule below shortens it.
        /// </summary>
        internal string GetMachineKey(string seed = "RTEv16", string prefix = "")
        {
            // Turns the emptiness test into 1 or 0 and compares it with a table constant to decide
            // whether to skip all WMI work and reuse the cached key.
            if ((string.IsNullOrEmpty(MachineKeyGenerator.cachedKey) ? 1 : 0) == IntConstants.Get(69492))
            {
                return MachineKeyGenerator.cachedKey;
            }
            // The prefix falls back to the seed before the seed is extended, so the key begins
            // with the unhashed seed text.
            if (string.IsNullOrEmpty(prefix))
            {
                prefix = seed;
            }
            // The base serial is appended first; when it cannot be read it adds an empty string
            // and the hash changes.
            seed = StringConcatenation.Concatenate(seed, this.GetBaseHardwareId());
            // Each enabled flag appends one value in this fixed order; reordering these blocks or
            // flipping a flag gives a different hash for the same machine.
            if (MachineKeyGenerator.includeComponent1)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50557), StringTable.GetString(50576)));
            }
            if (MachineKeyGenerator.includeComponent11)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50599), StringTable.GetString(50618)));
            }
            if (MachineKeyGenerator.includeComponent2)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50599), StringTable.GetString(50643)));
            }
            if (MachineKeyGenerator.includeComponent3)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50599), StringTable.GetString(50658)));
            }
            if (MachineKeyGenerator.includeComponent4)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50683), StringTable.GetString(50702)));
            }
            if (MachineKeyGenerator.includeComponent5)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50721), StringTable.GetString(50752)));
            }
            if (MachineKeyGenerator.includeComponent6)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50767), StringTable.GetString(50618)));
            }
            if (MachineKeyGenerator.includeComponent7)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50794), StringTable.GetString(50803)));
            }
            if (MachineKeyGenerator.includeComponent8)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50794), StringTable.GetString(50618)));
            }
            if (MachineKeyGenerator.includeComponent12)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50818), StringTable.GetString(50861)));
            }
            if (MachineKeyGenerator.includeComponent10)
            {
                seed = StringConcatenation.Concatenate(seed, this.QueryWmiProperty(StringTable.GetString(50896), StringTable.GetString(50618)));
            }
            // ASCIIEncoding replaces any character outside 7-bit ASCII with '?', so different
            // non-ASCII values can hash the same.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] bytes = encoding.GetBytes(seed);
            System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            // SHA-1 gives 20 bytes, which BitConverter.ToString writes as 40 uppercase hex digits
            // joined by hyphens (59 characters); Replace then removes every match of a table
            // string from that text.
            string input = System.BitConverter.ToString(sha1.ComputeHash(bytes)).Replace(StringTable.GetString(23929), "");
            string result = StringConcatenation.Concatenate(prefix, input);
            // The untrimmed key is cached first and replaced only when it is longer than the
            // limit.
            MachineKeyGenerator.cachedKey = result;
            if (result.Length > IntConstants.Get(69496))
            {
                // Substring throws unless the start plus length fits in result; only this
                // shortened form is uppercased, so a lowercase prefix stays as it is in the
                // untrimmed key.
                MachineKeyGenerator.cachedKey = result.Substring(IntConstants.Get(69500), IntConstants.Get(69504)).ToUpper();
            }
            return MachineKeyGenerator.cachedKey;
        }
        /*<summary>
        Removes characters outside the allowed ranges from the input string
        <param name="input">Input string</param>
        <returns>Input string with only the allowed characters</returns>
        */
        private string RemoveInvalidCharacters(string input)
        {
            try
            {
                // Walks the string from the end backwards, so removing a character never shifts
                // the positions still to be checked.
                for (int i = input.Length - IntConstants.Get(69508); (i < IntConstants.Get(69552) ? 1 : 0) == IntConstants.Get(69556); i -= IntConstants.Get(69548))
                {
                    // Uppercasing before the checks means one range test covers both letter cases.
                    char current = char.ToUpper(input[i]);
                    if (current == IntConstants.Get(69512))
                    {
                        input = input.Remove(i, IntConstants.Get(69516));
                    }
                    else
                    {
                        int remove;
                        if (current >= IntConstants.Get(69520) && current <= IntConstants.Get(69524))
                        {
                            remove = IntConstants.Get(69540);
                        }
                        else
                        {
                            // Characters below the lower bound get a value from the constant
                            // table, those above the upper bound are marked 1, and those in
                            // between are marked 0.
                            remove = current < IntConstants.Get(69528) ? IntConstants.Get(69536) : (current > IntConstants.Get(69532) ? 1 : 0);
                        }
                        if (remove != 0)
                        {
                            input = input.Remove(i, IntConstants.Get(69544));
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Any exception stops the scan, and the partly cleaned string is still returned.
                LoggingConfigurator.ReportLogger.Error(exception);
            }
            return input;
        }
        /*<summary>
        Tries to get a hardware serial number using WMI.
        Returns an empty string if it's not accessible
        <returns></returns>
        */
        private string GetBaseHardwareId()
        {
            string result = "";
            try
            {
                string input = StringTable.GetString(22099);
                // The object path is joined from three table strings, with the middle one read
                // just above.
                System.Management.ManagementObject managementObject = new System.Management.ManagementObject(StringJoiner.JoinThreeStrings(StringTable.GetString(50927), input, StringTable.GetString(50984)));
                // Get loads the object's properties; a bad path or missing object throws here and
                // the method returns an empty string.
                managementObject.Get();
                // A null property value throws on ToString and is also treated as an empty result.
                return managementObject[StringTable.GetString(50989)].ToString();
            }
            catch (System.Exception)
            {
            }
            // Only reached after an exception, since the try block returns on success.
            return result;
        }
        /*<summary>
        Tries to get item using wmi
        <param name="category"> WMI category </param>
        <param name="property"> WMI property </param>
        <returns>Property value if accessible</returns>
        */
        internal static string Format(string category, string property)
        {
            return GetInstance().QueryWmiProperty(category, property);
        }
        internal static string ReadSetting(string category, string property) => Format(category, property);
        private string QueryWmiProperty(string category, string property)
        {
            try
            {
                // The query is a table prefix followed by the category name.
                string selectQuery = StringConcatenation.Concatenate(StringTable.GetString(51026), category);
                System.Management.ManagementObjectSearcher managementObjectSearcher = new System.Management.ManagementObjectSearcher(selectQuery);
                var results = managementObjectSearcher.Get();
                using (var enumerator = results.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        // Objects are checked in enumeration order, and the first whose property
                        // converts to text wins.
                        System.Management.ManagementObject current = ManagementObjectCaster.CastTo(enumerator.Current);
                        try
                        {
                            return current[property].ToString();
                        }
                        catch (System.Exception exception)
                        {
                            // A missing or null property on one object is logged and the loop
                            // moves on to the next object.
                            LoggingConfigurator.ReportLogger.Error(string.Format(StringTable.GetString(51067), category, property), exception);
                        }
                    }
                }
                // Returned when there are no objects, or when none of them has a readable value.
                return "";
            }
            catch (System.Exception err)
            {
                // After too many failed queries, report the error and close the application
                if (wmiFailureCount > IntConstants.Get(69560))
                {
                    LoggingConfigurator.LogErrorWithException(err, StringJoiner.JoinThreeStrings(category, StringTable.GetString(51138), property));
                    // Fills slots in a string array so the message is a table text, two line
                    // breaks, more text with the exception message, two more breaks and a closing
                    // text.
                    string[] text = StringArrayFactory.CreateStringArray(IntConstants.Get(69564));
                    text[IntConstants.Get(69568)] = StringTable.GetString(51143);
                    text[IntConstants.Get(69572)] = System.Environment.NewLine;
                    text[IntConstants.Get(69576)] = System.Environment.NewLine;
                    text[IntConstants.Get(69580)] = StringTable.GetString(47509);
                    text[IntConstants.Get(69584)] = err.Message;
                    text[IntConstants.Get(69588)] = System.Environment.NewLine;
                    text[IntConstants.Get(69592)] = System.Environment.NewLine;
                    text[IntConstants.Get(69596)] = StringTable.GetString(51232);
                    // The button set and icon come from table constants; the box is modal and
                    // blocks until closed.
                    MessageBox.Show(StringConcatenator.ConcatenateStrings(text), StringTable.GetString(51283), (MessageBoxButton)IntConstants.Get(69600), (MessageBoxImage)IntConstants.Get(69604));
                    // Ends the process, so the logging and counting below never run in this
                    // branch.
                    System.Environment.Exit(IntConstants.Get(69608));
                }
                LoggingConfigurator.ReportLogger.Error(string.Format(StringTable.GetString(51312), category, property), err);
                // The count only rises when this catch runs, and a missing value still returns an
                // empty string so key building goes on.
                this.wmiFailureCount = this.wmiFailureCount + IntConstants.Get(69612);
                return "";
            }
        }
    }
}
