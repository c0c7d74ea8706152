/*
 * Carries a Mode, a numeric code and its own message for manager errors; the first two
 * constructors take the code from IntConstants, the third from the caller.
 */
using System;
using System.Diagnostics;

namespace App2
{
    internal sealed class ManagerException : Exception
    {
        // Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _message;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Mode _type;
        
        
        // Methods
        public ManagerException(Mode mode)
        {
            this._message = string.Empty;
            this._type = mode;
            this._code = IntConstants.Get(63568);
        }

        public ManagerException(string message, Mode mode) : base(message)
        {
            // Kept in _message and passed to the base Exception, so code holding this
            // as an Exception reads this text as its Message.
            this._message = message;
            this._type = mode;
            this._code = IntConstants.Get(63572);
        }

        public ManagerException(string message, Mode mode, int code) : base(message)
        {
            this._message = message;
            this._type = mode;
            this._code = code;
        }

        // Properties
        internal string Message { get => _message; set => _message = value; }
        internal int Code { get => _code; set => _code = value; }
        internal Mode ExceptionType { get => _type; set => _type = value; }
    }
}
