/*
 * Two exception types carry the version details behind a failure. VersionDetailException holds a
 * version string and an IStatusSource, and FileFormatVersionException holds an IDataSource.
 * Constructors store their arguments through helper writers, and properties read them back or
 * replace them.
 */
using System;
using System.Diagnostics;

namespace App2
{
    internal sealed class VersionDetailException : Exception
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fmVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IStatusSource baseGenericVersion;

        /// <summary>
        /// No message reaches the base Exception, so Message carries the framework's default text.
        /// Handlers must read FMVersion and BaseGenericVersion for the details.
        /// </summary>
        public VersionDetailException(string version, IStatusSource baseVersion)
        {
            ExceptionGameVersionSetter.Write(this, version);
            BaseGenericVersionSetter.Write(this, baseVersion);
        }

        public string FMVersion
        {
            get
            {
                return this.fmVersion;
            }
            set
            {
                this.fmVersion = value;
            }
        }

        internal IStatusSource BaseGenericVersion
        {
            get
            {
                return baseGenericVersion;
            }
            set
            {
                baseGenericVersion = value;
            }
        }
    }

    internal sealed class FileFormatVersionException : Exception
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDataSource fmVersion;

        /// <summary>
        /// As above, Message stays the default text, and the version object is reachable only
        /// through FMVersion.
        /// </summary>
        public FileFormatVersionException(IDataSource version)
        {
            FormatExceptionVersionSetter.Write(this, version);
        }

        public IDataSource FMVersion
        {
            get
            {
                return this.fmVersion;
            }
            set
            {
                this.fmVersion = value;
            }
        }
    }

}
