/*
 * Validates a licence stored on the local machine. LicenseFileReader reads a length-prefixed
 * Base64 string from a fixed file under the roaming application-data folder, decodes it to ASCII
 * text and pulls out tagged fields with ordinal substring searches, then re-encodes each field to
 * Base64 and stores it in a LicenseData struct. The expiry date is computed from the CreatedDate
 * and Expire tags. VerifySignature checks UTF-8 data against a Base64 SHA-1/RSA signature using
 * the public key of the embedded certificate. MachineFingerprint joins a volume serial with
 * selected WMI hardware properties, hashes the result with SHA-1 and caches the prefixed hex
 * string for the life of the process, and all three objects are lazily created singletons.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;

using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

using System.Globalization;
#endregion

namespace App2
{
    /// <summary>
    /// 授权文件类
    /// </summary>
    sealed class LicenseManager2
    {
        #region constants
        /// <summary>
        /// the hash algorithm 
        /// </summary>	
        private const string SignatureAlgorithm = "SHA-1withRSA";
        #endregion


        #region fields

        private string licensePath;
        private DateTime lastCheck;
        private bool licenseChecked;

        /// <summary>
        /// Sets the starting state: no path, the earliest possible check time, and not yet checked.
        /// </summary>
        public LicenseManager2()
        {
            licensePath = null;
            lastCheck = DateTime.MinValue;
            licenseChecked = false;
        }
        #endregion


        #region Singleton
        private static byte[] certificateCache;

        private static LicenseManager2 instance;

        private static readonly System.Version RequiredVersion =
            new System.Version("4.1.0.6690");
        /// <summary>
        /// Lazily fills the static cache on first read, so LoadCertificateBytes runs once and every
        /// later VerifySignature reuses the same array.
        /// </summary>
        private static byte[] CertificateBytes
        {
            get
            {
                if (certificateCache == null) certificateCache = LoadCertificateBytes();
                return certificateCache;
            }
        }
        /// <summary>
        /// Gathers the DER certificate bytes into a list and returns them as a fresh array, which
        /// CertificateBytes then caches.
        /// </summary>
        private static byte[] LoadCertificateBytes()
        {
            var certificateBytes = new List<byte>();
            certificateBytes.AddRange(new byte[] { /* PLACEHOLDER: DER-encoded certificate used to verify license signatures */ });

            return certificateBytes.ToArray();
        }
        /// <summary>
        /// Creates the instance on first call and returns the same object afterwards.
        /// </summary>
        internal static LicenseManager2 GetInstance()
        {
            if (instance == null) instance = new LicenseManager2();
            return instance;
        }

        /// <summary>
        /// Returns true only when the signature matches the UTF-8 bytes of data. A signature that
        /// is not valid Base64 throws FormatException rather than returning false.
        /// </summary>
        private static bool VerifySignature(string data, string signature)
        {
            byte[] dataBytes = Encoding.UTF8.GetBytes(data);
            byte[] signatureBytes = Convert.FromBase64String(signature);
            X509CertificateParser parser = new X509CertificateParser();

            // Parses the certificate again on every call; only the raw bytes are cached.
            X509Certificate certificate = parser.ReadCertificate(CertificateBytes);
            ISigner signer = SignerUtilities.GetSigner(LicenseManager2.SignatureAlgorithm);
            // Passing false initialises the signer for verification, using only the certificate's
            // public key.
            signer.Init(false, certificate.GetPublicKey());
            signer.BlockUpdate(dataBytes, 0, dataBytes.Length);

            return signer.VerifySignature(signatureBytes);
        }
        /// <summary>
        /// Returns the text between the first opening tag and the first closing tag, or null when
        /// either tag is missing. With includeTags the tags themselves are kept. Example without
        /// tags: "&lt;Status&gt;ok&lt;/Status&gt;" gives start 0, end 10, open length 8 and close
        /// length 9, so Substring(8, 10-0-9+1 = 2) returns "ok". With tags the open length becomes
        /// 0 and the call is Substring(0, 10+9 = 19), which is the whole string.
        /// </summary>
        private static string ExtractTag(string text, string tagName, bool includeTags = false)
        {
            int startIndex = text.IndexOf("<" + tagName + ">", StringComparison.Ordinal);
            int endIndex = text.IndexOf("</" + tagName + ">", StringComparison.Ordinal);
            int openTagLength = ("<" + tagName + ">").Length;
            int closeTagLength = ("</" + tagName + ">").Length;
            if (includeTags)
            {
                openTagLength = 0;
            }
            // A closing tag that appears before its opening tag still gets past this check and
            // makes Substring throw ArgumentOutOfRangeException.
            if (startIndex < 0 || endIndex < 0) return null;

            if (includeTags)
                return text.Substring(startIndex + openTagLength,
                    endIndex - startIndex + closeTagLength);
            else
                return text.Substring(startIndex + openTagLength,
                    endIndex - startIndex - closeTagLength + 1);
        }
        #endregion
        private sealed class LicenseFileReader
        {
            #region Singleton
            private static LicenseFileReader instance;

            private string filePath = string.Empty;

            /// <summary>
            /// Builds the fixed path ApplicationData\Microsoft\_.Config.Data and loads it at once,
            /// so any read or parse failure happens during construction.
            /// </summary>
            private LicenseFileReader()
            {
                filePath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    @"Microsoft");

                filePath = Path.Combine(filePath,
                    @"_.Config.Data");

                Load();
            }


            /// <summary>
            /// Clears LastErrorException on every call, including the first, right after the
            /// constructor's Load has run.
            /// </summary>
            public static LicenseFileReader GetInstance()
            {
                if (instance == null) instance = new LicenseFileReader();
                instance.ResetError();
                return instance;
            }
            #endregion
            #region fields

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string data;
            /// <summary>
            /// Holds the raw Base64 string from the file. ParseLicense, GetValue and
            /// ComputeExpireDate each decode it again.
            /// </summary>
            private string Data
            {
                get => data;
                set => data = value;
            }

            private LicenseData licenseData;

            internal Exception LastErrorException
            {
                get => lastError;
                set => lastError = value;
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Exception lastError;
            /// <summary>
            /// BinaryReader.ReadString expects a 7-bit-encoded length prefix followed by UTF-8
            /// text. Any exception from opening, reading or parsing is stored in LastErrorException
            /// and false is returned, which leaves licenseData at whatever state it had reached.
            /// </summary>
            private bool Load()
            {
                try
                {
                    using (var reader = new BinaryReader(File.Open(filePath, FileMode.Open,
                        FileAccess.Read)))
                    {
                        Data = reader.ReadString();
                        reader.Close();
                    }

                    ParseLicense();
                    return true;
                }
                catch (Exception ex)
                {
                    LastErrorException = ex;
                    return false;
                }
            }

            /// <summary>
            /// Each field is kept Base64-encoded. Encode throws ArgumentNullException when
            /// ExtractTag returns null, so a missing Status, MachineID, License or Hash tag aborts
            /// parsing, and Load records the error. Fields assigned before the failure stay set.
            /// </summary>
            private void ParseLicense()
            {
                string licenseText = Decode(Data);
                licenseData = new LicenseData();
                licenseData.Status = Encode(ExtractTag(licenseText, "Status"));
                licenseData.MachineID = Encode(ExtractTag(licenseText, "MachineID", true));
                licenseData.License = Encode(ExtractTag(licenseText, "License", true));
                licenseData.Hash = Encode(ExtractTag(licenseText, "Hash", true));

                licenseData.ExpireDate = Encode(ComputeExpireDate(licenseText));
                // FMRTEVersion receives the whole decoded licence text, re-encoded, not a single
                // tag.
                licenseData.FMRTEVersion = Encode(licenseText);
            }
            /// <summary>
            /// The License field encodes the text of the License tag including its tags, so this
            /// returns the ASCII bytes of that tagged text. It returns null when parsing never set
            /// the field.
            /// </summary>
            internal byte[] GetLicenseBytes()
            {
                if (string.IsNullOrEmpty(licenseData.License)) return null;

                return Convert.FromBase64String(licenseData.License);
            }
            /// <summary>
            /// Decodes the stored data on each call and returns the requested element with its
            /// tags, or null if the element is absent.
            /// </summary>
            internal string GetValue(string tagName)
            {
                string licenseText = Decode(Data);
                return ExtractTag(licenseText, tagName, true);
            }
            /// <summary>
            /// Expiry is CreatedDate, parsed with zh-cn culture and treated as local time, plus the
            /// Expire tag's day count. When Expire is missing or not an integer, 30 days are used.
            /// A missing CreatedDate passes null to DateTime.Parse, which throws. The result is
            /// formatted as a zh-cn short date.
            /// </summary>
            private string ComputeExpireDate(string licenseText = null)
            {
                if (licenseText == null) licenseText = Decode(Data);
                IFormatProvider theCultureInfo = new CultureInfo("zh-cn", true);
                string createdDateText = ExtractTag(licenseText, "CreatedDate");
                DateTime expireDate = DateTime.Parse(createdDateText, theCultureInfo, DateTimeStyles.AssumeLocal);

                int expireDays;
                expireDays = int.TryParse(ExtractTag(licenseText, "Expire"), out expireDays) ? expireDays : 30; // 默认的过期天数

                expireDate = expireDate.AddDays(expireDays);
                return expireDate.ToString("d", theCultureInfo);
            }

            /// <summary>
            /// Returns the decoded expiry date string computed during parsing, or null when parsing
            /// did not reach it.
            /// </summary>
            internal string GetDecodedLicense()
            {
                if (string.IsNullOrEmpty(licenseData.ExpireDate)) return null;
                return Decode(licenseData.ExpireDate);
            }
            private void ResetError()
            {
                LastErrorException = null;
            }
            private string ExtractTag(string text, string tagName, bool includeTags = false)
            {
                int startIndex = text.IndexOf("<" + tagName + ">", StringComparison.Ordinal);
                int endIndex = text.IndexOf("</" + tagName + ">", StringComparison.Ordinal);
                int openTagLength = ("<" + tagName + ">").Length;
                int closeTagLength = ("</" + tagName + ">").Length;
                if (includeTags)
                {
                    openTagLength = 0;
                }
                if (startIndex < 0 || endIndex < 0) return null;

                if (includeTags)
                    return text.Substring(startIndex + openTagLength,
                        endIndex - startIndex + closeTagLength);
                else
                    return text.Substring(startIndex + openTagLength,
                        endIndex - startIndex - closeTagLength + 1);
            }
            /// <summary>
            /// Characters outside ASCII become '?' before Base64 encoding, and null input throws.
            /// </summary>
            private static string Encode(string plainText)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(plainText);
                string result = Convert.ToBase64String(bytes);
                return result;
            }

            /// <summary>
            /// Throws FormatException on invalid Base64. Non-ASCII bytes decode to '?'.
            /// </summary>
            private static string Decode(string encodedText)
            {
                byte[] b = Convert.FromBase64String(encodedText);
                string result = Encoding.ASCII.GetString(b);
                return result;
            }
            #endregion
            /// <summary>
            /// Value type whose fields all start as null. Every property holds Base64 of ASCII
            /// text, not the plain value.
            /// </summary>
            private struct LicenseData
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private string status;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private string machineId;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private string license;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private string hash;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private string expireDate;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private string version;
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
                    get => version;
                    set => version = value;
                }
            }
        }
        #region Singleton
        /// <summary>
        /// Derives a machine identifier from hardware properties, with each source switched on or
        /// off by the flags below.
        /// </summary>
        private sealed class MachineFingerprint
        {
            #region fields
            private const int MaxLength = 50;

            /// <summary>
            /// The flags are static but are assigned in the instance constructor, so each new
            /// instance resets them. Flags the constructor does not assign stay false.
            /// </summary>
            private static bool useBiosSerial;
            private static bool usePhysicalMediaExtra;
            private static bool usePhysicalMediaPartitions;
            private static bool useDiskPnpId;
            private static bool useDiskSerial;
            private static bool useOsSerial;
            private static bool useChipsetName;
            private static bool useChipsetSerial;
            private static bool useReserved;
            private static bool useProcessorSerial;
            private static bool usePhysicalMediaSerial;
            private static bool useProcessorId;
            private int errorCount;

            /// <summary>
            /// Enables BIOS serial, physical media serial (both the main and extra flags), disk PnP
            /// ID, processor serial and chipset serial. The partition, processor unique ID and the
            /// other sources stay off.
            /// </summary>
            private MachineFingerprint()
            {
                errorCount = 0;
                useBiosSerial = true;
                usePhysicalMediaPartitions = false;
                usePhysicalMediaExtra = true;
                usePhysicalMediaSerial = true;
                useDiskPnpId = true;
                useProcessorSerial = true;
                useChipsetSerial = true;
                useProcessorId = false;
            }
            #endregion
            private static LicenseManager2.MachineFingerprint instance;
            /// <summary>
            /// Static, so it outlives Reset. Once computed, every later GetMachineId call returns
            /// this value without querying again.
            /// </summary>
            private static string cachedId = string.Empty;

            /// <summary>
            /// Only drops the instance. The next GetInstance builds a new one with errorCount at 0
            /// and the flags reassigned.
            /// </summary>
            internal static void Reset()
            {
                instance = null;
            }
            internal static LicenseManager2.MachineFingerprint GetInstance()
            {
                if (instance == null) instance = new LicenseManager2.MachineFingerprint();
                return instance;
            }
            /// <summary>
            /// The prefix defaults to the seed. The hash input is the seed, then the C: volume
            /// serial, then each enabled WMI value in the fixed order below, so changing the order
            /// changes the ID. SHA-1 yields 40 uppercase hex characters. With the defaults,
            /// "RTEv16" (6 characters) plus 40 gives 46, which is within MaxLength, so the ID is
            /// returned untruncated and with its mixed-case prefix.
            /// </summary>
            internal string GetMachineId(string seed = "RTEv16", string prefix = "")
            {
                if (!string.IsNullOrEmpty(cachedId)) return cachedId;

                if (string.IsNullOrEmpty(prefix)) prefix = seed;
                seed += GetVolumeSerial();

                if (useBiosSerial)
                    seed += QueryWmi("Win32_BIOS", "SerialNumber");

                if (usePhysicalMediaSerial)
                    seed += QueryWmi("Win32_PhysicalMedia", "SerialNumber");

                // Runs the same query as the serial step above, so with both flags on, the
                // physical media serial is appended twice.
                if (usePhysicalMediaExtra)
                    seed += QueryWmi("Win32_PhysicalMedia", "SerialNumber");

                if (usePhysicalMediaPartitions)
                    seed += QueryWmi("Win32_PhysicalMedia", "Partitions");

                if (useDiskPnpId)
                    seed += QueryWmi("Win32_DiskDrive", "PNPDeviceID");

                if (useDiskSerial)
                    seed += QueryWmi("Win32_DiskDrive", "SerialNumber");

                if (useOsSerial)
                    seed += QueryWmi("Win32_OperatingSystem", "SerialNumber");

                if (useChipsetName)
                    seed += QueryWmi("Win32_MotherboardChipset", "ProductName");

                if (useChipsetSerial)
                    seed += QueryWmi("Win32_MotherboardChipset", "SerialNumber");
                if (useProcessorId)
                    seed += QueryWmi("Win32_Processor", "UniqueId");
                if (useProcessorSerial)
                    seed += QueryWmi("Win32_Processor", "SerialNumber");

                ASCIIEncoding asciiE = new ASCIIEncoding();

                byte[] byteArray = asciiE.GetBytes(seed);
                SHA1CryptoServiceProvider co = new SHA1CryptoServiceProvider();
                // Joins the hash bytes as hex without separators.
                string sTemp = BitConverter.ToString(co.ComputeHash(byteArray)).Replace("-", "");

                string machineId = prefix + sTemp;
                cachedId = machineId;

                // Upper-casing happens only on this truncation path, which applies once the prefix
                // is longer than 10 characters.
                if (machineId.Length > MaxLength)
                    cachedId = machineId.Substring(0, MaxLength).ToUpper();
                return cachedId;
            }

            /// <summary>
            /// Reads VolumeSerialNumber of drive C: and returns an empty string on any failure, so
            /// the ID can still be built without it.
            /// </summary>
            private string GetVolumeSerial()
            {
                string disk = "";
                try
                {
                    string drivestr = "C";
                    ManagementObject dis = new ManagementObject("win32_logicaldisk.deviceid=\"" + drivestr + ":\"");
                    dis.Get();
                    disk = dis["VolumeSerialNumber"].ToString();
                }
                catch (Exception ex)
                {
                }
                return disk;
            }
            /// <summary>
            /// Returns the property from the first instance whose value converts to a string. A
            /// null property throws inside the loop, is logged, and the next instance is tried.
            /// When no instance yields a value, it returns an empty string.
            /// </summary>
            private string QueryWmi(string className, string propertyName)
            {
                try
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + className);
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        try
                        {
                            return mo[propertyName].ToString();
                        }
                        catch (Exception ex)
                        {
                            LoggingConfigurator.ReportLogger.Error(string.Format("----->Please send Error screenshot to us:Error when using {0}[{1}]", className, propertyName), ex);
                        }
                    }
                    return "";
                }
                catch (Exception exc)
                {
                    LoggingConfigurator.ReportLogger.Error(string.Format("---->Error occurred in Class, when use [{0}.{1}]", className, propertyName), exc);
                    // errorCount is checked before it is incremented, so the first 50 failures of
                    // the search itself return an empty string and the 51st logs and ends the
                    // process with exit code -1.
                    if (errorCount > 50 - 1)
                    {
                        LoggingConfigurator.LogErrorWithException(exc, className + "." + propertyName);

                        Environment.Exit(-1);
                    }

                    errorCount++;
                    return "";
                }
            }
        }
        #endregion
    }
}
