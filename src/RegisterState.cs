/*
 * Holds EAX, ECX and EDX as plain fields, plus three narrower values. Each narrow setter keeps the
 * upper bits of a stored word and replaces only the lower bits. The setters run two writes, clear
 * then add, which must stay in that order because the second write reads the result of the first.
 */
using System.Diagnostics;

namespace App2
{
    internal struct RegisterState
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint edx;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint eax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint ecx;
        private byte lowByteValue;
        private ushort lowWordValue;
        private ushort highWordValue;

        internal uint EDX
        {
            get
            {
                return edx;
            }
            set
            {
                edx = value;
            }
        }

        internal uint EAX
        {
            get
            {
                return eax;
            }
            set
            {
                eax = value;
            }
        }

        internal uint ECX
        {
            get
            {
                return ecx;
            }
            set
            {
                ecx = value;
            }
        }

        internal byte LowByte
        {
            get
            {
                // The cast to byte returns only the low eight bits of what EaxNarrowViewReader.Read yields.
                return (byte)EaxNarrowViewReader.Read(ref this);
            }
            set
            {
                // x - (x & m) equals x with the bits of m cleared. For instance, x = 0x1234 with m
                // = 0x00FF gives 0x1200, and adding 0x56 next gives 0x1256. The sum matches a
                // bitwise merge only when the new value fits inside the cleared bits.
                EaxNarrowViewSetter.Write(ref this, EaxNarrowViewReader.Read(ref this) - (EaxNarrowViewReader.Read(ref this) & (uint)IntConstants.Get(53032)));
                EaxNarrowViewSetter.Write(ref this, EaxNarrowViewReader.Read(ref this) + value);
            }
        }

        internal ushort LowWord
        {
            get
            {
                return (ushort)RegisterEaxReader.Read(ref this);
            }
            set
            {
                // Same clear-then-add pattern as LowByte, here applied to a 16-bit value whose
                // getter keeps the low sixteen bits.
                RegisterEaxSetter.Write(ref this, RegisterEaxReader.Read(ref this) - (RegisterEaxReader.Read(ref this) & (uint)IntConstants.Get(53036)));
                RegisterEaxSetter.Write(ref this, RegisterEaxReader.Read(ref this) + value);
            }
        }

        internal ushort HighWord
        {
            get
            {
                return (ushort)EdxRegisterReader.Read(ref this);
            }
            set
            {
                // Same clear-then-add pattern for the high word.
                RegisterEdxSetter.Write(ref this, EdxRegisterReader.Read(ref this) - (EdxRegisterReader.Read(ref this) & (uint)IntConstants.Get(53040)));
                RegisterEdxSetter.Write(ref this, EdxRegisterReader.Read(ref this) + value);
            }
        }
    }

}
