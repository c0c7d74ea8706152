/*
 * Manages the licence for the process through a lazily created singleton that holds the pinned
 * certificate bytes, two server settings and one slot each for three background threads.
 * StartReporting, StartSync and ScheduleCheck each start their worker on a background thread; if a
 * worker is already stored, they abort and join it, clear the slot and call themselves again.
 * SendPostRequest posts form data over HTTPS and accepts only a server certificate equal to the
 * pinned one, and VerifySignature checks RSA signatures against the key in that same certificate.
 * Licence text enters through LoadLicenseFile or the store read by ReadLicenseText, and a
 * last-write timestamp saved in the configuration decides when ScheduleCheck runs again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Security;
using X509Certificate = System.Security.Cryptography.X509Certificates.X509Certificate;


namespace App2
{
    internal sealed partial class LicenseManager
    {
        /// <summary>
        /// Set in the constructor from a constant, then overwritten from the configuration on every
        /// GetInstance call; when true, SendPostRequest logs DNS failures.
        /// </summary>
        bool debugOn;
        /// <summary>
        /// Server settings filled by the constructor with two entries that differ only in their
        /// first string and their flag.
        /// </summary>
        List<UrlBuilder> fsSettings;
        /// <summary>
        /// Private copy of the pinned certificate bytes, used both for TLS pinning and for
        /// signature verification.
        /// </summary>
        byte[] publicKeyBytes;
        string browseFolder;
        IDismissible iwCommon;
        /// <summary>
        /// Each thread slot holds at most one worker; the starter methods abort and clear a stored
        /// worker before starting a new one.
        /// </summary>
        Thread thdMain;
        Thread thdUpgrade;
        Thread thdWriteCache;
        /// <summary>
        /// Stored by StartReporting; fActCallback is stored by StartSync before its thread starts.
        /// </summary>
        IPageLoader fCallback;
        IPageLoader fActCallback;
        private const string sSignAlgorithm = "SHA-1withRSA";

        /// <summary>
        /// Assigned at the end of the constructor's try block and again by GetInstance.
        /// </summary>
        private static LicenseManager instance = null;
        private static readonly Version referenceVersion = new Version(StringTable.Get(50442));

        // DER-encoded server certificate (placeholder).
        private static readonly byte[] publicCertificate = new byte[0];

        /// <summary>
        /// All fields are set before the try block, so they have defined values even if building
        /// the key or the settings throws, in which case the error is only logged.
        /// </summary>
        internal LicenseManager()
        {
            debugOn = IntConstants.Get(69340) != 0;
            fsSettings = new List<UrlBuilder>();
            browseFolder = null;
            iwCommon = null;
            thdMain = null;
            thdUpgrade = null;
            thdWriteCache = null;
            fCallback = null;
            fActCallback = null;

            try
            {
                publicKeyBytes = GetPublicKey();

                // Clearing first keeps the list at exactly two entries.
                fsSettings.Clear();
                fsSettings.Add(new UrlBuilder(StringTable.Get(50329), StringTable.Get(16607), StringTable.Get(16612), StringTable.Get(50372), IntConstants.Get(69344) != 0));
                fsSettings.Add(new UrlBuilder(StringTable.Get(50415), StringTable.Get(16607), StringTable.Get(16612), StringTable.Get(50372), IntConstants.Get(69348) != 0));
                // This is reached only when nothing above threw; GetInstance stores the new object
                // anyway.
                instance = this;
            }
            catch (Exception ex)
            {
                LoggingConfigurator.MainLogger.Error(ex);
            }
        }

        private byte[] PublicKey
        {
            get { return publicKeyBytes; }
        }

        /// <summary>
        /// Copies the static certificate through a list, so the instance holds its own array and
        /// never the static one.
        /// </summary>
        private byte[] GetPublicKey()
        {
            List<byte> keyBytes = new List<byte>();
            keyBytes.AddRange(publicCertificate);
            return keyBytes.ToArray();
        }

        /// <summary>
        /// Creates the instance on first use and, on every call, refreshes debugOn from the
        /// configuration, replacing the value the constructor set.
        /// </summary>
        internal static LicenseManager GetInstance()
        {
            if (instance == null)
                instance = new LicenseManager();
            instance.debugOn = SingletonHolder183.Invoke(AppPaths.Configuration);
            return instance;
        }

        #region - launching main thread -
        
        /// <summary>
        /// The callback is stored before any restart. A running worker is aborted and joined
        /// without a time limit; the recursive call then finds the slot empty and starts a fresh
        /// worker with the same address.
        /// </summary>
        internal void StartReporting(string sUpdateServerAddress, IPageLoader callback)
        {
            fCallback = callback;
            if (thdMain == null)
            {
                thdMain = new Thread(DownloadHeaderBackground);
                thdMain.IsBackground = true;
                // The server address reaches DownloadHeaderBackground as the thread's start
                // parameter.
                thdMain.Start(sUpdateServerAddress);
            }
            else
            {
                try
                {
                    thdMain.Abort();
                    thdMain.Join();
                    thdMain = null;
                }
                catch
                {
                }
                StartReporting(sUpdateServerAddress, callback);
            }
        }
        
        /// <summary>
        /// Works like StartReporting, except that Join waits at most one second and the slot is
        /// cleared whether or not the old worker has finished, so two workers can overlap briefly.
        /// </summary>
        internal void StartSync(IPageLoader callback)
        {
            try
            {
                fActCallback = callback;
                
                if (thdUpgrade == null)
                {
                    thdUpgrade = new Thread(ActInfo);
                    thdUpgrade.IsBackground = true;
                    thdUpgrade.Start();
                }
                else
                {
                    try
                    {
                        thdUpgrade.Abort();
                        bool bRet = thdUpgrade.Join(1000);
                        thdUpgrade = null;
                    }
                    catch
                    {
                    }
                    StartSync(callback);
                }
            }
            finally
            {
            }
        }
        #endregion - launching main thread -
        
        /// <summary>
        /// Does nothing when no licence text is stored. Otherwise it decides whether to start
        /// WriteNonAvailCache on the licence text and records the time it did so.
        /// </summary>
        internal void ScheduleCheck(bool bForce = false)
        {
            string sLicenseText = ReadLicenseText();
            if (string.IsNullOrEmpty(sLicenseText))
                return;
            bool bAvailableUpdateCheck;
            if (!bForce)
            {
                DateTime dtLastWriteCache = SharedInstanceHolder39.Invoke(AppPaths.Configuration);
                // TimeSpan.Days drops partial days, so 6.9 days counts as 6. The constant flag
                // picks whether a recent or an old write qualifies: if the limit were 7 and the
                // last write 10 days ago, the comparison is false, so the check runs only when the
                // flag is zero.
                bAvailableUpdateCheck = (DateTime.Now.Subtract(dtLastWriteCache).Days < IntConstants.Get(67760)) == (IntConstants.Get(67764) != 0);
            }
            else
                bAvailableUpdateCheck = IntConstants.Get(67768) != 0;
            if (bAvailableUpdateCheck == true)
            {
                if (thdWriteCache == null)
                {
                    thdWriteCache = new Thread(WriteNonAvailCache);
                    thdWriteCache.IsBackground = true;
                    thdWriteCache.Start(sLicenseText);

                    // The timestamp is saved as soon as the thread starts, not when it finishes,
                    // so the next non-forced call measures the age from this moment.
                    SharedInstanceHolder24.Invoke(AppPaths.Configuration, DateTime.Now);
                    StateHolderHundredSeven.Invoke(AppPaths.Configuration);
                }
                else
                {
                    try
                    {
                        thdWriteCache.Abort();
                        thdWriteCache.Join();
                        thdWriteCache = null;
                    }
                    catch
                    {
                    }
                    ScheduleCheck(bForce);
                }
            }
        }
        /// <summary>
        /// Builds the URL either from the host's first resolved IP address or from the host text
        /// itself. It returns null when the lookup yields no entry or no addresses, throws a new
        /// exception when the lookup fails, and otherwise returns the whole response body.
        /// </summary>
        private string SendPostRequest(string sPostData, UrlBuilder fSettings)
        {
            string strVal = string.Empty;
            string IP;
            if (GlyphHolder.Invoke(fSettings))
            {
                System.Net.IPHostEntry ipEntry = null;
                try
                {
                    ipEntry = Dns.GetHostEntry(PortPartFormatter.Invoke(fSettings));
                }
                catch (Exception)
                {
                    if (debugOn)
                        DebugMessage(StringTable.Get(46806) + PortPartFormatter.Invoke(fSettings) + StringTable.Get(46948));
                    throw new Exception(StringTable.Get(16343));
                }
                if (ipEntry == null)
                    return null;
                if (ipEntry.AddressList.Length == 0)
                    return null;
                strVal = ipEntry.AddressList[0].ToString();
            }
            else
                strVal = PortPartFormatter.Invoke(fSettings);
            // The address and the script part are each followed by the same separator string
            // before being joined into the request URL.
            IP = strVal + StringTable.Get(14936) + ScriptPartFormatter.Invoke(fSettings) + StringTable.Get(14936);
            string sProtocolPart = ProtocolPartFormatter.Invoke(fSettings);
            string requestString = string.Concat(BlurTag.Invoke(fSettings), StringTable.Get(16497), IP, StringTable.Get(16642), sProtocolPart);
            // ServicePointManager is process-wide, so this pin applies to every HTTPS request in
            // the process once registered.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(requestString);
            httpWReq.KeepAlive = false;
            httpWReq.ProtocolVersion = HttpVersion.Version10;
            httpWReq.Method = StringTable.Get(16504);
            httpWReq.UserAgent = StringTable.Get(18540);
            // ASCII encoding turns any non-ASCII character into '?'. ContentLength must equal the
            // byte count actually written below.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(sPostData);
            httpWReq.ContentType = StringTable.Get(16513);
            httpWReq.ContentLength = bytes.Length;
            System.IO.Stream os = httpWReq.GetRequestStream();
            os.Write(bytes, 0, bytes.Length);
            os.Close();
            System.Net.HttpWebResponse httpWResp = (System.Net.HttpWebResponse)httpWReq.GetResponse();
            System.IO.Stream resStream = httpWResp.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(resStream);
            string Response = sr.ReadToEnd();
            return Response;
        }
        internal void RequestSync(IPageLoader callback)
        {
            StartSync(callback);
        }
        /// <summary>
        /// Reads the whole file, decodes it as UTF-8 and unwraps one Base64 layer when the text is
        /// Base64, then processes it. It throws with the result's message when the status test
        /// matches the failure flag, and records the current time only on success.
        /// </summary>
        internal void LoadLicenseFile(string sFilePath)
        {
            using (Stream stream = File.Open(sFilePath, FileMode.Open))
            {
                BinaryReader reader = new BinaryReader(stream);
                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes.
                byte[] data = reader.ReadBytes(Convert.ToInt32(stream.Length));
                string sLicense = Encoding.UTF8.GetString(data);
                if (ProgressHolder61.IsBase64(sLicense))
                    sLicense = Encoding.UTF8.GetString(Convert.FromBase64String(sLicense));
                OperationResult result = ProcessLicense("", null, sLicense);
                bool bStatusMatches = (int)InsigniaHolder.Invoke(result) == IntConstants.Get(68948);
                // The status comparison is matched against a configured flag, so the same code can
                // treat either a match or a mismatch as the error case.
                if (bStatusMatches == (IntConstants.Get(68952) != 0))
                    throw new Exception(Marker53.Invoke(result));
                SharedInstanceHolder24.Invoke(AppPaths.Configuration, DateTime.Now);
                StateHolderHundredSeven.Invoke(AppPaths.Configuration);
            }
        }
        /// <summary>
        /// Joins the licence key, this machine's key and the version string between fixed
        /// separators, then Base64-encodes the UTF-8 bytes so the request is plain ASCII.
        /// </summary>
        internal string BuildActivationRequest(string sLicenseKey)
        {
            string sMachineKey = MachineKeyGenerator.GetInstance().GetMachineKey(StringTable.Get(15308), "");
            string sRequest = string.Concat(StringTable.Get(47042), sLicenseKey, StringTable.Get(47083), sMachineKey, StringTable.Get(47106), LoggingConfigurator.GetVersionString());
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(sRequest));
        }
        internal void SetLicenseStore(IDismissible store)
        {
            iwCommon = store;
        }
        /// <summary>
        /// SetLicenseStore must have been called first; reading Value on a null result throws
        /// InvalidOperationException.
        /// </summary>
        private bool GetStoreResult()
        {
            return iwCommon.QueryResult().Value;
        }
        internal LicenseProvider ExecuteCheck(bool bRefresh)
        {
            return OnyxHolder.Fallback.Invoke(this, bRefresh);
        }
        internal LicenseProvider ExecuteCheck(bool bRefresh, out string sMessage)
        {
            return ServiceHolder74.Value.Invoke(this, bRefresh, out sMessage);
        }
        /// <summary>
        /// Unlike LoadLicenseFile, this decodes with Encoding.Default, the system ANSI code page.
        /// Any failure is logged and shown in a message box, and the method returns null, which
        /// makes ScheduleCheck return early.
        /// </summary>
        internal string ReadLicenseText()
        {
            try
            {
                LicenseManager3 store = LicenseManager3.GetInstance();
                byte[] data = store.GetLicenseBytes();
                if (data == null)
                    return null;
                string sText = Encoding.Default.GetString(data);
                return sText;
            }
            catch (Exception ex)
            {
                LoggingConfigurator.MainLogger.Error(ex);
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Setting the last-write time to DateTime.MinValue makes the next non-forced ScheduleCheck
        /// see an age of thousands of days; then the stored licence is deleted, and any error is
        /// only logged.
        /// </summary>
        internal void ResetLicenseState()
        {
            try
            {
                SharedInstanceHolder24.Invoke(AppPaths.Configuration, DateTime.MinValue);
                StateHolderHundredSeven.Invoke(AppPaths.Configuration);
                LicenseManager3 store = LicenseManager3.GetInstance();
                bool bDeleted = store.DeleteLicense();
            }
            catch (Exception ex)
            {
                LoggingConfigurator.MainLogger.Error(ex);
            }
        }
        internal bool ValidateLicense(out string sMessage)
        {
            return StaticHolder93.Sentinel.Invoke(this, out sMessage);
        }
        internal bool ValidateLicense()
        {
            return SingletonHolder452.Empty.Invoke(this);
        }
        /// <summary>
        /// The result depends only on whether the presented certificate equals the one built from
        /// PublicKey; X509Certificate.Equals compares the issuer and the serial number. The chain
        /// and the policy errors are not consulted.
        /// </summary>
        internal bool ValidateServerCertificate(object sender, X509Certificate Cert, X509Chain chain, SslPolicyErrors sPolicyErrors)
        {
            X509Certificate2 imported = new X509Certificate2(PublicKey);
            if (imported.Equals(Cert))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Encodes the data as UTF-8 and decodes the signature from Base64, which throws
        /// FormatException on bad input. The public key is read from the DER certificate in
        /// PublicKey, and Init(false) puts the signer into verify mode.
        /// </summary>
        internal bool VerifySignature(string data, string strSignature)
        {
            byte[] message = System.Text.Encoding.UTF8.GetBytes(data);
            byte[] s = Convert.FromBase64String(strSignature);
            X509CertificateParser parser = new X509CertificateParser();
            Org.BouncyCastle.X509.X509Certificate cert = parser.ReadCertificate(PublicKey);
            Org.BouncyCastle.Crypto.ISigner signer = SignerUtilities.GetSigner(StringTable.Get(15351));
            signer.Init(false, cert.GetPublicKey());
            signer.BlockUpdate(message, 0, message.Length);
            bool ret = signer.VerifySignature(s);
            return ret;
        }
        /// <summary>
        /// Upper-cases the input, which throws on null. Any 17-character string passes regardless
        /// of its content; otherwise the input must contain one of the table strings.
        /// </summary>
        internal bool IsValidKeyFormat(string MACAdd)
        {
            MACAdd = MACAdd.ToUpperInvariant();
            if (MACAdd.Length == 17)
                return true;
            else if (MACAdd.Contains(StringTable.Get(16705)))
                return true;
            else if (MACAdd.IndexOf(StringTable.Get(23929), 0, StringComparison.OrdinalIgnoreCase) != -1)
                return true;
            else if (MACAdd.IndexOf(StringTable.Get(23929), 0, StringComparison.OrdinalIgnoreCase) != -1)
                return true;
            else if (MACAdd.IndexOf(StringTable.Get(23929), 0, StringComparison.OrdinalIgnoreCase) != -1)
                return true;
            else if (MACAdd.IndexOf(StringTable.Get(23929), 0, StringComparison.OrdinalIgnoreCase) != -1)
                return true;
            else
                return false;
        }
        private void DebugMessage(string strMessage)
        {
            LoggingConfigurator.MainLogger.Debug(strMessage);
        }
        internal void OnStartupHook()
        {
        }
        internal string GetDefaultText()
        {
            return string.Empty;
        }
        /// <summary>
        /// Returns null when the text between the markers is missing or is not an integer, and the
        /// parsed value otherwise.
        /// </summary>
        internal int? ExtractNumber(string sWPAPath, string sFeatureName)
        {
            int iDays = default;
            string sDate = ExtractBetween(sWPAPath, sFeatureName, true);
            System.Nullable<int> nullableInt = default;
            if (sDate == null || !int.TryParse(sDate, out iDays))
            {
                nullableInt = null;
                return nullableInt;
            }
            else
                return new System.Nullable<int>(iDays);
        }
        /// <summary>
        /// Finds an opening marker and a closing marker built around the feature name and returns
        /// null if either is missing. The substring starts after the opening marker, or at a
        /// constant offset in days mode, and Substring throws ArgumentOutOfRangeException when the
        /// computed length runs past the end.
        /// </summary>
        internal string ExtractBetween(string sWPAPath, string sFeatureName, bool bDays = false)
        {
            int iBegin = sWPAPath.IndexOf(StringTable.Get(15376) + sFeatureName + StringTable.Get(15379), 0, StringComparison.OrdinalIgnoreCase);
            int iValue = sWPAPath.IndexOf(StringTable.Get(15382) + sFeatureName + StringTable.Get(15379), 0, StringComparison.OrdinalIgnoreCase);
            int iBeginLength = (StringTable.Get(15376) + sFeatureName + StringTable.Get(15379)).Length;
            int iValueLength = (StringTable.Get(15382) + sFeatureName + StringTable.Get(15379)).Length;
            if (bDays)
            {
                iBeginLength = IntConstants.Get(69320);
            }
            if (iBegin < 0 || iValue < 0)
                return null;
            else if (bDays)
                return sWPAPath.Substring(iBegin + iBeginLength, iValue - iBegin + iValueLength);
            else
                return sWPAPath.Substring(iBegin + iBeginLength, iValue - iBegin - iValueLength + IntConstants.Get(69336));
        }
        /// <summary>
        /// Shows a modal confirmation dialog describing a failed operation. Result must be set
        /// before ShowErrorDialog is called; the title, the result's message and Details are joined
        /// into the body at a fixed height of 250.
        /// </summary>
        private sealed class ErrorReportDialog
        {
            public OperationResult Result;

            internal object ShowErrorDialog(object state)
            {
                ConfirmDialog dialog = new ConfirmDialog();
                ClubKitsLoader.Invoke(dialog, StringTable.Get(183510));
                string sText = string.Concat(StringTable.Get(183541), System.Environment.NewLine, System.Environment.NewLine, StringTable.Get(183618), Marker53.Invoke(Result), StringTable.Get(19561), Result.Details, StringTable.Get(19486));
                KitInfoTextSetter.Invoke(dialog, sText);
                dialog.Height = (250);
                SharedInstanceHolder97.Invoke(dialog, StringTable.Get(71315));
                KitInfoOptionSetter.Invoke(dialog, true);
                ProgressHolder.Invoke(dialog, false);
                // ShowDialog blocks until the user closes the dialog; its answer is ignored and
                // the method always returns null.
                System.Nullable<System.Boolean> ret = dialog.ShowDialog();
                dialog = null;
                return null;
            }
        }
    }
}
