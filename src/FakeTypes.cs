/*
 * Wraps a 32-bit unsigned value in PackedCode, which converts to and from signed, unsigned and
 * pointer-size integers, adds offsets of every integer width, compares and formats it, and tests
 * it against a range. DayFirstDate extends PointerPath with a flag for day-before-month order and
 * converts to and from its address. UIntPtrExtensions turn a UIntPtr into signed integers through
 * Convert, which throws rather than wraps. PackedCode's static fields are built once, when the
 * type is first initialized.
 */
using System;
using System.Diagnostics;

namespace App2
{
    internal struct PackedCode
    {
        /// <summary>
        /// The raw payload; every conversion, sum, comparison and format below reads only this
        /// field.
        /// </summary>
        private uint value;

        public PackedCode(uint value)
        {
            this.value = value;
        }

        /// <summary>
        /// Bounds for IsValidCode, built once at type initialization; IsValidCode reads them back
        /// through FlagSetReader rather than through the raw field.
        /// </summary>
        public static readonly PackedCode Upper = FlagSetFactory.CreateFlagSetFromUInt((uint)IntConstants.Get(17180));
        public static readonly PackedCode Lower = FlagSetFactory.CreateFlagSetFromUInt((uint)IntConstants.Get(17184));

        public static readonly PackedCode Start = IdRecordFactory.CreateRecordFromId(IntConstants.Get(17188));
        public static readonly PackedCode End = IdRecordFactory.CreateRecordFromId(IntConstants.Get(17192));

        [System.Runtime.CompilerServices.SpecialName]
        public static PackedCode FromInt64(long value)
        {
            // Keeps only the low 32 bits, so 0x100000005 becomes 5 and -1 becomes 4294967295.
            return new PackedCode((uint)value);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static PackedCode FromUInt32(uint value)
        {
            return new PackedCode(value);
        }
        public static implicit operator PackedCode(uint value) => FromUInt32(value);

        [System.Runtime.CompilerServices.SpecialName]
        public static PackedCode FromInt32(int value)
        {
            // A negative int is reinterpreted, not rejected: -1 becomes 4294967295.
            return new PackedCode((uint)value);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static IntPtr ToIntPtr(PackedCode code)
        {
            // The value is reinterpreted as signed before widening, so codes above int.MaxValue
            // give a negative pointer-size integer.
            return IntToNativeIntConverter.ToNativeInt((int)code.value);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static int ToInt32(PackedCode code)
        {
            return (int)code.value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint ToUInt32(PackedCode code)
        {
            return code.value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static long ToInt64(PackedCode code)
        {
            // Zero-extends, so the result is never negative.
            return code.value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static ulong ToUInt64(PackedCode code)
        {
            return code.value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static PackedCode Add(PackedCode left, PackedCode right)
        {
            // Unsigned addition wraps modulo 2^32: 0xFFFFFFFF plus 2 gives 1.
            return new PackedCode(left.value + right.value);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static bool AreEqual(PackedCode left, PackedCode right)
        {
            return left.value == right.value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static bool IsDifferentValue(PackedCode left, PackedCode right)
        {
            // Turns the equality test into 1 or 0 and compares that with a constant, so the result
            // depends on that constant as well as on the two values.
            return ((left.value == right.value) ? 1 : 0) == IntConstants.Get(17144);
        }

        public override int GetHashCode()
        {
            // Hashes the same field that AreEqual compares, so equal codes hash alike.
            return value.GetHashCode();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(PackedCode left, long offset)
        {
            // Widening to long without sign extension lets a negative offset subtract: 10 plus -3
            // gives 7, and 0 plus -1 wraps to 4294967295 at the final cast.
            return (uint)((long)(ulong)left.value + offset);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(PackedCode left, int offset)
        {
            return (uint)((long)(ulong)left.value + offset);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(PackedCode left, uint offset)
        {
            // Both operands are unsigned, so the sum wraps modulo 2^32 instead of widening.
            return left.value + offset;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(PackedCode left, short offset)
        {
            return (uint)((long)(ulong)left.value + offset);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(PackedCode left, ushort offset)
        {
            // The ushort is promoted to uint, so this behaves like the uint overload.
            return left.value + offset;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(PackedCode left, byte offset)
        {
            return left.value + offset;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(PackedCode left, sbyte offset)
        {
            return (uint)((long)(ulong)left.value + offset);
        }

        /// <summary>
        /// Reversed-operand overloads give the same results as their counterparts above.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(uint offset, PackedCode left)
        {
            return left.value + offset;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(short offset, PackedCode left)
        {
            return (uint)((long)(ulong)left.value + offset);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(ushort offset, PackedCode left)
        {
            return left.value + offset;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(byte offset, PackedCode left)
        {
            return left.value + offset;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint Add(sbyte offset, PackedCode left)
        {
            return (uint)((long)(ulong)left.value + offset);
        }

        public bool IsFlagged()
        {
            // Values at or below one constant get a fixed answer. Larger values are flagged when
            // their remainder by a second constant equals a third.
            return (value <= (uint)IntConstants.Get(17152) ? IntConstants.Get(17164) : (int)(value % (uint)IntConstants.Get(17156)) == IntConstants.Get(17160) ? 1 : 0) != 0;
        }

        public string Format(string format)
        {
            return value.ToString(format);
        }

        public string Format(IFormatProvider provider)
        {
            return value.ToString(provider);
        }

        public string Format(string format, IFormatProvider provider)
        {
            return value.ToString(format, provider);
        }

        public override string ToString()
        {
            return value.ToString();
        }

        public static bool IsValidCode(uint value)
        {
            int e;
            // A value passes only when it lies strictly between Lower and Upper, with both bounds
            // excluded, and its remainder by one constant equals another. Outside that range the
            // answer is a fixed constant.
            if (value > FlagSetReader.ReadFlagSetValue(Lower) && value < FlagSetReader.ReadFlagSetValue(Upper)) e = (int)(value % (uint)IntConstants.Get(17168)) == IntConstants.Get(17172) ? 1 : 0; else e = IntConstants.Get(17176);
            return e != 0;
        }
    }

    internal sealed class DayFirstDate : PointerPath
    {
        /// <summary>
        /// Hidden from debugger variable windows; callers reach it through DaysFirst.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool daysFirst;

        /// <summary>
        /// A negative int is reinterpreted as an unsigned address before it reaches the base
        /// constructor.
        /// </summary>
        internal DayFirstDate(int address) : this((uint)address)
        {
        }

        internal DayFirstDate(int address, bool daysFirst) : this((uint)address, daysFirst)
        {
        }

        internal DayFirstDate(uint address) : base(address)
        {
            // Passes this instance and a default flag taken from a constant to
            // DateDaysFirstSetter.Write, as the two-argument constructor
            // does with the caller's flag.
            DateDaysFirstSetter.Write(this, IntConstants.Get(17196) != 0);
        }

        internal DayFirstDate(uint address, bool daysFirst) : base(address)
        {
            DateDaysFirstSetter.Write(this, daysFirst);
        }

        internal bool DaysFirst
        {
            get
            {
                return daysFirst;
            }
            set
            {
                daysFirst = value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static uint ToAddress(DayFirstDate date)
        {
            // Reads ChainAddress from the PointerPath base.
            return date.ChainAddress;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static DayFirstDate FromAddress(int address)
        {
            // Each conversion builds a new instance with the default day-order flag, so converting
            // to an address and back loses any DaysFirst setting.
            return new DayFirstDate(address);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static DayFirstDate FromAddress(uint address)
        {
            return new DayFirstDate(address);
        }
    }

    internal static class UIntPtrExtensions
    {
        internal static long ToInt64(this UIntPtr pointer)
        {
            ulong a = pointer.ToUInt64();
            // Convert.ToInt64 throws OverflowException for values above long.MaxValue instead of
            // wrapping.
            return Convert.ToInt64(a);
        }

        internal static int ToInt32(this UIntPtr pointer)
        {
            // On a 64-bit process ToUInt32 throws OverflowException when the pointer exceeds
            // uint.MaxValue. Convert.ToInt32 then throws for values above int.MaxValue, such as
            // 0x80000000.
            uint a = pointer.ToUInt32();
            return Convert.ToInt32(a);
        }
    }
}
