/*
 * Describes locations in the game's memory that are read through FM2015. AddressRange loads three
 * consecutive 32-bit values from one address as start, end-of-content and end addresses.
 * PointerPath holds a base address plus a list of offsets and follows them on demand. At each step
 * the offset is added to the current address, and the value read there becomes the next address.
 * Nothing is cached, so every property read walks the chain again against current memory.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
namespace App2
{
    internal sealed class AddressRange
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint _startAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint _endOfContentAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint _endAddress;

        /// <summary>
        /// Reads at address, address + 4 and address + 8, so the three values must lie side by side
        /// in that order.
        /// </summary>
        internal AddressRange(uint address)
        {
            StartAddress = FM2015.ReadUInt(address);
            EndOfContentAddress = FM2015.ReadUInt(address + 4);
            EndAddress = FM2015.ReadUInt(address + 8);
        }

        public uint StartAddress { get => _startAddress; set => _startAddress = value; }

        public uint EndOfContentAddress { get => _endOfContentAddress; set => _endOfContentAddress = value; }

        public uint EndAddress { get => _endAddress; set => _endAddress = value; }
    }

    internal class PointerPath
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint _baseAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<int> _offsets;

        internal PointerPath(uint BaseAddress)
        {
            _baseAddress = BaseAddress;
            _offsets = new List<int>();
        }
        internal PointerPath(int BaseAddress) : this((uint)BaseAddress) { }
        internal uint BaseAddress { get => _baseAddress; set => _baseAddress = value; }

        internal List<int> Offsets
        {
            get => _offsets; private set => _offsets = value;
        }

        /// <summary>
        /// Reads the 32-bit value stored at the base address itself, with no offsets applied.
        /// </summary>
        internal int BaseAddressInt
        {
            get
            {
                return FM2015.ReadInt(BaseAddress);
            }
        }
        /// <summary>
        /// Goes one step past ChainAddress and returns the value stored at the fully followed
        /// address.
        /// </summary>
        internal int ChainAddressInt
        {
            get
            {
                return FM2015.ReadInt(ChainAddress);
            }
        }

        internal void AddOffset(int offset)
        {
            Offsets.Add(offset);
        }

        /// <summary>
        /// Follows every offset; with base 0x1000 and offsets 0x10 then 0x20, it reads at 0x1010 to
        /// get A, then reads at A + 0x20 and returns that value.
        /// </summary>
        internal uint ChainAddress
        {
            get
            {
                return getAddress(Offsets.Count);
            }
        }

        /// <summary>
        /// Follows every offset except the last and adds the last one without reading, which gives
        /// the location ChainAddress reads from: A + 0x20 in the example above. With no offsets,
        /// both properties return the base address.
        /// </summary>
        internal uint FinalAddress
        {
            get
            {
                return Offsets.Count == 0 ? ChainAddress : (uint)(getAddress(Offsets.Count - 1) + Offsets.Last());
            }
        }

        /// <summary>
        /// The base address is never read on its own, because the first read is at base plus the
        /// first offset; an OffsetCount of 0 returns the base unchanged.
        /// </summary>
        private uint getAddress(int OffsetCount)
        {
            uint address = 0x00;
            address = BaseAddress;
            for (int i = 0; i < OffsetCount; i += 1)
            {
                int Offset = Offsets[i];
                address = FM2015.ReadUInt(address + Offset);
            }
            return address;
        }

        #region Conversion operators
        /// <summary>
        /// Both outgoing conversions resolve the whole chain, so using a PointerPath as a number
        /// performs the memory reads each time.
        /// </summary>
        public static implicit operator PackedCode(PointerPath Pointer)
        {
            return Pointer.ChainAddress;
        }
        public static implicit operator uint(PointerPath Pointer)
        {
            return Pointer.ChainAddress;
        }

        /// <summary>
        /// Incoming conversions build a path with no offsets, so converting straight back to uint
        /// gives the same number.
        /// </summary>
        public static implicit operator PointerPath(uint Address)
        {
            return new PointerPath(Address);
        }
        public static implicit operator PointerPath(int Address)
        {
            return new PointerPath((uint)Address);
        }
        #endregion
    }

}
