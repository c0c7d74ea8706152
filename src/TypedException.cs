/*
 * Carries an error message with a RegistrationState category, Unknown when none is given; its
 * Message hides the base property, so it is seen only through this type.
 */
using System;

namespace App2
{
    internal class TypedException : Exception
    {
        internal TypedException(string message)
        {
            Message = message;
            ExceptionType = RegistrationState.Unknown;
        }

        internal TypedException(string message, RegistrationState exceptionType)
        {
            Message = message;
            ExceptionType = exceptionType;
        }

        internal new string Message { get; set; }

        internal RegistrationState ExceptionType { get; set; }
    }
}
