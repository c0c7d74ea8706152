/*
 * Holds a stage level and a message describing a validation outcome; both are plain mutable
 * properties whose fields are hidden from the debugger.
 */
using System.Diagnostics;

namespace App2
{
    sealed class ValidationResult
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        StageLevel status;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string message;
        public ValidationResult()
        {
        }
        public StageLevel Status
        {
            get => status;
            set => status = value;
        }
        public string Message
        {
            get => message;
            set => message = value;
        }
    }
}
