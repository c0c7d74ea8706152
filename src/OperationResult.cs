/*
 * Carries the outcome of an operation as a stage level, a message, free-form details and an error
 * flag, all freely settable by callers.
 */
using System.Diagnostics;

namespace App2
{
    sealed class OperationResult
    {
        /// <summary>
        /// Backing fields are hidden from the debugger's variable view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        StageLevel status;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string message;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool errorOccurred;
        /// <summary>
        /// Starts as an empty string, so Details is not null until a caller assigns null; Message
        /// has no such default.
        /// </summary>
        string details = string.Empty;
        public OperationResult()
        {
        }
        internal StageLevel Status
        {
            get => status;
            set => status = value;
        }
        internal string Message
        {
            get => message;
            set => message = value;
        }
        internal string Details
        {
            get
            {
                return details;
            }
            set
            {
                details = value;
            }
        }
        internal bool ErrorOccurred
        {
            get => errorOccurred;
            set => errorOccurred = value;
        }
    }
}
