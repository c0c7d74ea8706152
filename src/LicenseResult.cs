/*
 * Pairs raw licence bytes with an error message, so one object can carry either the payload or the
 * reason it is missing.
 */
using System.Diagnostics;

namespace App2
{
    sealed class LicenseResult
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        byte[] licenseData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string errorMessage;
        public LicenseResult()
        {
        }
        /// <summary>
        /// Returns the stored array itself, so changes made by a caller show through.
        /// </summary>
        public byte[] LicenseData
        {
            get => licenseData;
            set => licenseData = value;
        }
        public string ErrorMessage
        {
            get => errorMessage;
            set => errorMessage = value;
        }
    }
}
