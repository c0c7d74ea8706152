/*
 * The rest of LicenseManager. ProcessLicense checks a licence text: its License and Hash parts
 * must be there, the signature over everything before the Hash part must verify against the
 * pinned certificate, the MachineID must be this machine's key and the licence must not have run
 * out by the expire date the store (LicenseManager3) computes; a licence that passes is stored.
 * The stored licence is checked the same way by ExecuteCheck and ValidateLicense. The workers that
 * StartReporting, StartSync and ScheduleCheck start post to the licence servers or the given
 * address and tell their callback what came back. ShowDialogWithFlags is the gate the main window's tools (and,
 * under other names, the pages) ask, and Activate loads a licence file the user picks. Followed
 * by the small members that this class, the welcome window and the error dialog call by name.
 */
using System;
using System.Collections.Generic;

namespace App2
{
    internal sealed partial class LicenseManager
    {
        private const StageLevel Verified = 0;
        private const StageLevel Refused = (StageLevel)1;

        /// <summary>
        /// With a key, the licence must be the one for that key. The callback, if any, is told the
        /// result's message.
        /// </summary>
        private OperationResult ProcessLicense(string sLicenseKey, IPageLoader callback, string sLicense)
        {
            OperationResult result = VerifyLicense(sLicenseKey, sLicense);
            LicenseManager3 store = LicenseManager3.GetInstance();
            if (result.Status == Verified && !store.Activate(sLicense))
                Refuse(result, store.LastErrorException.Message);
            if (callback != null)
                callback.Load(result.Message);
            return result;
        }

        private OperationResult VerifyLicense(string sLicenseKey, string sLicense)
        {
            OperationResult result = new OperationResult();
            string sData = ExtractBetween(sLicense, "License");
            string sSignature = ExtractBetween(sLicense, "Hash");
            if (sData == null || sSignature == null)
                return Refuse(result);
            if (!string.IsNullOrEmpty(sLicenseKey) && sData != sLicenseKey)
                return Refuse(result);
            string sSigned = sLicense.Substring(0, sLicense.IndexOf(StringTable.Get(15376) + "Hash" + StringTable.Get(15379), StringComparison.OrdinalIgnoreCase));
            bool bVerified = false;
            try
            {
                bVerified = VerifySignature(sSigned, sSignature);
            }
            catch (Exception ex)
            {
                result.ErrorOccurred = true;
                result.Details = ex.Message;
            }
            if (!bVerified)
                return Refuse(result);
            if (ExtractBetween(sLicense, "MachineID") != MachineKeyGenerator.GetInstance().GetMachineKey(StringTable.Get(15308), ""))
                return Refuse(result);
            if (HasExpired(sLicense, DateTime.Now))
                return Refuse(result);
            result.Status = Verified;
            return result;
        }

        /// <summary>
        /// The store's expiry rule (LicenseManager3's expire date); a licence whose expire date
        /// does not read counts as run out.
        /// </summary>
        private bool HasExpired(string sLicense, DateTime dtNow)
        {
            DateTime dtExpires;
            return !LicenseManager3.GetInstance().TryGetExpireDate(sLicense, out dtExpires) || dtNow > dtExpires;
        }

        /// <summary>
        /// The code hides its refusal texts, so a refusal carries only the message it is given.
        /// </summary>
        private static OperationResult Refuse(OperationResult result, string sMessage = null)
        {
            result.Status = Refused;
            result.Message = sMessage;
            return result;
        }

        /// <summary>
        /// Returns SessionHolder2.Current, the no-licence value, unless the stored licence passes
        /// the check; with bRefresh the licence is read from its file again first.
        /// </summary>
        internal LicenseProvider CheckStoredLicense(bool bRefresh, out string sMessage)
        {
            LicenseManager3 store = LicenseManager3.GetInstance();
            if (bRefresh)
                store.Load();
            string sLicense = store.GetLicenseText();
            if (sLicense == null)
            {
                sMessage = store.LastErrorException?.Message;
                return SessionHolder2.Current;
            }
            OperationResult result = VerifyLicense("", sLicense);
            sMessage = result.Message;
            return result.Status == Verified ? new LicenseProvider() : SessionHolder2.Current;
        }

        /// <summary>
        /// Tries each licence server in turn and returns the first reply.
        /// </summary>
        private string PostToServers(string sPostData)
        {
            Exception lastError = new Exception(StringTable.Get(16343));
            foreach (UrlBuilder fSettings in fsSettings)
            {
                try
                {
                    string sReply = SendPostRequest(sPostData, fSettings);
                    if (sReply != null)
                        return sReply;
                }
                catch (Exception ex)
                {
                    lastError = ex;
                    if (debugOn)
                        DebugMessage(ex.Message);
                }
            }
            throw lastError;
        }

        /// <summary>
        /// Reports this machine's licence to the server at the given address; fCallback is told
        /// the reply or the error.
        /// </summary>
        private void DownloadHeaderBackground(object oServerAddress)
        {
            string sMessage;
            try
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                values["request"] = BuildActivationRequest(ReadLicenseText() ?? "");
                sMessage = new ApiClient().Post((string)oServerAddress, values).ToString();
            }
            catch (Exception ex)
            {
                LoggingConfigurator.MainLogger.Error(ex);
                sMessage = ex.Message;
            }
            if (fCallback != null)
                fCallback.Load(sMessage);
        }

        /// <summary>
        /// Releases this machine's licence at the licence server. Once the server has answered, the
        /// stored licence is reset and fActCallback told so; otherwise it is told the error.
        /// </summary>
        private void ActInfo()
        {
            try
            {
                PostToServers(BuildActivationRequest(ReadLicenseText() ?? ""));
            }
            catch (Exception ex)
            {
                LoggingConfigurator.MainLogger.Error(ex);
                if (fActCallback != null)
                    fActCallback.Load(ex.Message);
                return;
            }
            ResetLicenseState();
            if (fActCallback != null)
                fActCallback.Reset();
        }

        /// <summary>
        /// Asks the licence servers about the stored licence; a reply that does not pass the check
        /// resets it. A server that cannot be reached leaves it as it is.
        /// </summary>
        private void WriteNonAvailCache(object oLicenseText)
        {
            string sReply;
            try
            {
                sReply = PostToServers(BuildActivationRequest((string)oLicenseText));
            }
            catch (Exception ex)
            {
                LoggingConfigurator.MainLogger.Error(ex);
                return;
            }
            if (ProcessLicense("", null, sReply).Status != Verified)
                ResetLicenseState();
        }

        /// <summary>
        /// True when the stored licence passes the check. Otherwise, when asked to and a store is
        /// set (the welcome window), the store is shown first and the licence checked again.
        /// </summary>
        internal bool ShowDialogWithFlags(bool bAskStore, bool bRefresh)
        {
            if ((object)ExecuteCheck(bRefresh) != (object)SessionHolder2.Current)
                return true;
            if (bAskStore && iwCommon != null)
                GetStoreResult();
            return (object)ExecuteCheck(true) != (object)SessionHolder2.Current;
        }

        /// <summary>
        /// The pages ask the same gate under these names: a page that edits or freezes values is
        /// restricted unless the gate lets it through.
        /// </summary>
        internal bool IsLicensed(bool bAskStore, bool bRefresh)
        {
            return ShowDialogWithFlags(bAskStore, bRefresh);
        }

        internal bool CheckLicense(bool bAskStore, bool bRefresh)
        {
            return ShowDialogWithFlags(bAskStore, bRefresh);
        }

        internal bool IsRestricted(bool bAskStore, bool bRefresh)
        {
            return !ShowDialogWithFlags(bAskStore, bRefresh);
        }

        /// <summary>
        /// Lets the user pick a licence file, loads it and schedules the server check; a failure
        /// is logged and, when asked to, shown in the error dialog.
        /// </summary>
        internal void Activate(bool bShowErrors, bool bForceCheck)
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            if (browseFolder != null)
                dialog.InitialDirectory = browseFolder;
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            browseFolder = System.IO.Path.GetDirectoryName(dialog.FileName);
            try
            {
                LoadLicenseFile(dialog.FileName);
                ScheduleCheck(bForceCheck);
            }
            catch (Exception ex)
            {
                LoggingConfigurator.MainLogger.Error(ex);
                if (bShowErrors)
                {
                    ErrorReportDialog report = new ErrorReportDialog();
                    report.Result = new OperationResult { Message = ex.Message, Details = dialog.FileName };
                    System.Windows.Application.Current.Dispatcher.Invoke(new System.Windows.Threading.DispatcherOperationCallback(report.ShowErrorDialog), (object)null);
                }
            }
        }
    }

    /// <summary>
    /// A store the licence manager asks for an answer; the welcome window shows itself modally.
    /// </summary>
    internal interface IDismissible
    {
        bool? QueryResult();
    }

    /// <summary>
    /// The kind of record the welcome window is opened for; no member is named by the code.
    /// </summary>
    internal enum RecordKind
    {
    }

    /// <summary>
    /// Marks the welcome window as shown (false) or closed (true), as its WasClosed tells.
    /// </summary>
    internal sealed class Sentinel118
    {
        internal static void Showup(WelcomeWindow window, bool closed) => window.WasClosed = closed;
    }

    /// <summary>
    /// The markers LicenseManager calls its checks through; they stay null, and the calls are the
    /// extension methods below.
    /// </summary>
    internal sealed class OnyxHolder
    {
        internal static readonly OnyxHolder Fallback;
    }

    internal sealed class StaticHolder93
    {
        internal static readonly StaticHolder93 Sentinel;
    }

    internal sealed class SingletonHolder452
    {
        internal static readonly SingletonHolder452 Empty;
    }

    internal static class LicenseCheckCalls
    {
        internal static LicenseProvider Invoke(this OnyxHolder marker, LicenseManager manager, bool bRefresh) => manager.CheckStoredLicense(bRefresh, out string sMessage);

        internal static LicenseProvider Invoke(this ServiceHolder74 marker, LicenseManager manager, bool bRefresh, out string sMessage) => manager.CheckStoredLicense(bRefresh, out sMessage);

        internal static bool Invoke(this StaticHolder93 marker, LicenseManager manager, out string sMessage) => (object)manager.CheckStoredLicense(false, out sMessage) != (object)SessionHolder2.Current;

        internal static bool Invoke(this SingletonHolder452 marker, LicenseManager manager) => (object)manager.CheckStoredLicense(false, out string sMessage) != (object)SessionHolder2.Current;
    }

    // The confirm dialog's setters; the shell launcher's dialogs call them Set.
    internal sealed class ClubKitsLoader
    {
        internal static void Invoke(ConfirmDialog dialog, string title) => dialog.SetTitle = title;
        internal static void Set(ConfirmDialog dialog, string title) => Invoke(dialog, title);
    }

    internal sealed class KitInfoTextSetter
    {
        internal static void Invoke(ConfirmDialog dialog, string text) => dialog.SetText = text;
        internal static void Set(ConfirmDialog dialog, string text) => Invoke(dialog, text);
    }

    internal sealed class SharedInstanceHolder97
    {
        internal static void Invoke(ConfirmDialog dialog, string caption) => dialog.SetOKButtonText = caption;
        internal static void Set(ConfirmDialog dialog, string caption) => Invoke(dialog, caption);
    }

    internal sealed class KitInfoOptionSetter
    {
        internal static void Invoke(ConfirmDialog dialog, bool show) => dialog.EnableOKButton = show;
        internal static void Set(ConfirmDialog dialog, bool show) => Invoke(dialog, show);
    }

    internal sealed class ProgressHolder
    {
        internal static void Invoke(ConfirmDialog dialog, bool show) => dialog.EnableCancelButton = show;
        internal static void Set(ConfirmDialog dialog, bool show) => Invoke(dialog, show);
    }
}
