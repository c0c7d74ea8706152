/*
 * Keeps the activation key for the process through one shared instance, which loads a Base64
 * string from a file under shared application data when it is first built. Activate replaces that
 * file. Both paths then call ParseRecord, which decodes the text and caches tagged fields, each
 * re-encoded as Base64, in a LicenseRecord. The getters read from that cache, while GetFieldValue
 * decodes the stored string afresh. Failures are kept in LastErrorException, which GetInstance
 * clears on every call.
 */
using System;
using System.Text;
using System.IO;
using System.Globalization;
using System.Diagnostics;

namespace App2
{
    sealed class LicenseManager3
    {
        /// <summary>
        /// Base64 form of the licence text, exactly as written to and read from the file; empty
        /// after DeleteLicense.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string data;
        /// <summary>
        /// Cached licence fields, each stored Base64-encoded; Status holds the whole decoded text,
        /// re-encoded.
        /// </summary>
        public struct LicenseRecord
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            string status;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            string machineId;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            string license;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            string hash;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            string expireDate;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            string fmrteVersion;
            internal string Status
            {
                get => status;
                set => status = value;
            }
            internal string MachineID
            {
                get => machineId;
                set => machineId = value;
            }
            internal string License
            {
                get => license;
                set => license = value;
            }
            internal string Hash
            {
                get => hash;
                set => hash = value;
            }
            internal string ExpireDate
            {
                get => expireDate;
                set => expireDate = value;
            }
            internal string FMRTEVersion
            {
                get => fmrteVersion;
                set => fmrteVersion = value;
            }
        }
        string licenseFilePath = "";
        internal LicenseManager3()
        {
            // The path is fixed here, and Activate always writes to it.
            licenseFilePath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "GarnoZo");
            licenseFilePath = System.IO.Path.Combine(licenseFilePath, "License.dll");
            // The result is discarded, and GetInstance clears the error right after construction,
            // so a failed load leaves only an empty record.
            bool loaded = Load();
        }
        LicenseRecord record;
        static LicenseManager3 instance;
        string Data
        {
            get => data;
            set => data = value;
        }
        /// <summary>
        /// Lazily creates the single instance and clears any stored error on every call, so
        /// LastErrorException reflects only calls made after this one.
        /// </summary>
        internal static LicenseManager3 GetInstance()
        {
            if (object.ReferenceEquals(instance, null))
                instance = new LicenseManager3();
            instance.ClearError();
            return instance;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Exception lastError;
        internal Exception LastErrorException
        {
            get => lastError;
            private set => lastError = value;
        }
        /// <summary>
        /// Encodes the key, writes it, then parses it. Any failure returns false with a generic
        /// error while the real exception goes to the log; if parsing fails, the file has already
        /// been written.
        /// </summary>
        internal bool Activate(string licenseKey)
        {
            try
            {
                Data = EncodeBase64(licenseKey);
                string folder = "";
                // Errors in creating the folder are swallowed; if it cannot be made, File.Open
                // below throws instead.
                try
                {
                    folder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "GarnoZo");
                    DirectoryInfo dinfo = Directory.CreateDirectory(folder);
                }
                catch { }
                // FileMode.Create overwrites any previous licence file, and Write(string) adds a
                // length prefix.
                using (BinaryWriter writer = new BinaryWriter(File.Open(licenseFilePath, FileMode.Create)))
                {
                    writer.Write(Data);
                    writer.Close();
                }
                ParseRecord();
                return true;
            }
            catch (Exception ex)
            {
                LastErrorException = new Exception("Saving License Failed");
                LoggingConfigurator.MainLogger.Error(ex);
                return false;
            }
        }
        internal bool Load()
        {
            try
            {
                // ReadString expects the length prefix that Activate wrote.
                using (BinaryReader reader = new BinaryReader(File.Open(licenseFilePath, FileMode.Open, FileAccess.Read)))
                {
                    Data = reader.ReadString();
                    reader.Close();
                }
                ParseRecord();
                return true;
            }
            catch (FileNotFoundException ex)
            {
                LastErrorException = ex;
                return false;
            }
            catch (Exception ex)
            {
                bool deleted = DeleteLicense();
                LastErrorException = ex;
                return false;
            }
        }

        /// <summary>
        /// ExtractTag returns null for an absent tag, and ASCII.GetBytes then throws, so every one
        /// of these tags must be present for parsing to succeed.
        /// </summary>
        private void ParseRecord()
        {
            string des = DecodeBase64(Data);
            record = new LicenseRecord()
            {
                FMRTEVersion = EncodeBase64(ExtractTag(des, "FMRTEVersion", true)),
                Hash = EncodeBase64(ExtractTag(des, "Hash", true)),
                ExpireDate = EncodeBase64(ComputeExpireDate(des)),
                MachineID = EncodeBase64(ExtractTag(des, "MachineID", true)),
                License = EncodeBase64(ExtractTag(des, "License", true)),
                Status = EncodeBase64(des),
            };
        }
        /// <summary>
        /// The finally block resets the record and Data whether or not the delete works, so the
        /// getters return null afterwards.
        /// </summary>
        internal bool DeleteLicense()
        {
            try
            {
                System.IO.File.Delete(licenseFilePath);
                return true;
            }
            catch (Exception ex)
            {
                LastErrorException = ex;
                return false;
            }
            finally
            {
                record = new LicenseRecord();
                Data = string.Empty;
            }
        }
        /// <summary>
        /// Returns the ASCII bytes of the License tag as extracted, or null when nothing has been
        /// parsed.
        /// </summary>
        internal byte[] GetLicenseBytes()
        {
            if (string.IsNullOrEmpty(record.License))
                return null;
            else
                return Convert.FromBase64String(record.License);
        }
        internal byte[] GetSignatureBytes()
        {
            if (string.IsNullOrEmpty(record.Hash))
                return null;
            else
                return Convert.FromBase64String(record.Hash);
        }
        /// <summary>
        /// Decodes Data on each call rather than using the cache, so any tag can be read.
        /// </summary>
        internal string GetFieldValue(string tagName)
        {
            string des = DecodeBase64(Data);
            return ExtractTag(des, tagName, true);
        }
        /// <summary>
        /// Parses LicenseDate with the fa-IR culture, whose calendar is Persian, adds Days (zero
        /// when it does not parse), and formats the sum in that culture. For example, Days of 30
        /// moves the date thirty days forward.
        /// </summary>
        private string ComputeExpireDate(string text = null)
        {
            if (text == null)
                text = DecodeBase64(Data);
            var culture = new System.Globalization.CultureInfo("fa-IR", true);
            string dateText = ExtractTag(text, "LicenseDate", true);
            DateTime date = DateTime.Parse(dateText, culture, System.Globalization.DateTimeStyles.AllowInnerWhite);
            int days;
            days = int.TryParse(ExtractTag(text, "Days", true), out days) ? days : 0;
            date = date.AddDays(days);
            return date.ToString("yyyy/MM/dd", culture);
        }
        /// <summary>
        /// The expire date ComputeExpireDate gives for a licence text, read back in the culture it
        /// is written in; false when the licence's date does not read.
        /// </summary>
        internal bool TryGetExpireDate(string text, out DateTime expires)
        {
            try
            {
                expires = DateTime.Parse(ComputeExpireDate(text), new System.Globalization.CultureInfo("fa-IR", true));
                return true;
            }
            catch (Exception)
            {
                expires = DateTime.MinValue;
                return false;
            }
        }

        /// <summary>
        /// Returns the full decoded licence text kept in Status, or null before a successful parse.
        /// </summary>
        internal string GetLicenseText()
        {
            if (string.IsNullOrEmpty(record.Status))
                return null;
            else
                return DecodeBase64(record.Status);
        }
        internal void ClearError()
        {
            LastErrorException = null;
        }
        /// <summary>
        /// Finds the first opening and closing tags case-insensitively. With includeTags, l1 is
        /// zeroed, so for "x{A}7{/A}" i1 is 1, i2 is 5 and l2 is 4, and Substring(1, 8) gives
        /// "{A}7{/A}".
        /// </summary>
        private string ExtractTag(string text, string tagName, bool includeTags = false)
        {
            int i1 = text.IndexOf("{" + tagName + "}", StringComparison.OrdinalIgnoreCase);
            int i2 = text.IndexOf("{/" + tagName + "}", StringComparison.OrdinalIgnoreCase);
            int l1 = ("{" + tagName + "}").Length; // start
            int l2 = ("{/" + tagName + "}").Length; // end
            if (includeTags)
            {
                l1 = 0;
            }
            if (i1 < 0 || i2 < 0) return null;
            // Without tags, the length i2 - i1 - l2 + 1 equals the inner length because the
            // closing tag is one character longer than the opening one; the example yields "7".
            if (includeTags)
                return text.Substring(i1 + l1, i2 - i1 + l2);
            else
                return text.Substring(i1 + l1, i2 - i1 - l2 + 1);
        }
        /// <summary>
        /// ASCII encoding turns each non-ASCII character into '?', so only ASCII text survives a
        /// round trip.
        /// </summary>
        private static string EncodeBase64(string plainText)
        {
            byte[] des_data = System.Text.Encoding.ASCII.GetBytes(plainText);
            string result = Convert.ToBase64String(des_data);
            return result;
        }
        /// <summary>
        /// Throws FormatException when the input is not valid Base64; Load treats that as a general
        /// failure.
        /// </summary>
        private static string DecodeBase64(string encodedText)
        {
            byte[] des_data = Convert.FromBase64String(encodedText);
            string result = System.Text.Encoding.ASCII.GetString(des_data);
            return result;
        }
    }
}
