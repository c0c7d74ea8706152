/*
 * Each property reads or writes game memory directly at BaseAddress plus cSlot plus a fixed
 * per-field offset from TacticFamiliarityOffsets. Nothing is cached, so every get returns the current value
 * and every set takes effect at once.
 */
using System;
using App2;

namespace FMRTE_Framework.GameObjects
{
	sealed class TacticFamiliarity : BaseObject
	{
		/// <summary>
		/// The only constructor overwrites this initial value with its slot argument, so reads and
		/// writes always use the caller's slot.
		/// </summary>
		int cSlot = IntConstants.Get(50672);

		/// <summary>
		/// The slot shifts every field address, which lets one base object reach several
		/// familiarity records.
		/// </summary>
		public TacticFamiliarity(uint id, int slot) : base(id)
		{
			cSlot = slot;
		}

		/// <summary>
		/// For example, if BaseAddress were 0x1000, cSlot 0x20 and ConfigByte01 0x4, the byte would
		/// be at 0x1024. The setter writes any byte value as given, with no range check.
		/// </summary>
		public byte Formation
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte01)); }
			set { MemoryAccess.WriteMemoryValue(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte01)); }
		}

		public byte Mentality
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte02)); }
			set { MemoryAccess.WriteMemoryValue(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte02)); }
		}

		public byte PassingStyle
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte03)); }
			set { MemoryAccess.WriteMemoryValue(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte03)); }
		}

		public byte CreativeFreedom
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte04)); }
			set { MemoryAccess.WriteMemoryValue(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte04)); }
		}

		public byte ClosingDown
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte05)); }
			set { MemoryAccess.WriteMemoryValue(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte05)); }
		}

		public byte Marking
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte06)); }
			set { MemoryAccess.WriteMemoryValue(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte06)); }
		}

		public byte Tempo
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte07)); }
			set { MemoryAccess.WriteMemoryValue(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte07)); }
		}

		/// <summary>
		/// This follows the same pattern as the other byte fields and differs only in its offset.
		/// </summary>
		public byte Width
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte08)); }
			set { MemoryAccess.WriteMemoryValue(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigByte08)); }
		}

		/// <summary>
		/// Reading passes a flag derived from IntConstants.Get(50664). Writing takes no such flag,
		/// so the setter does not depend on that constant.
		/// </summary>
		public DateTime DateOne
		{
			get { return MemoryAccess.ReadMemoryDate(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigInt01), IntConstants.Get(50664) != 0); }
			set { MemoryAccess.WriteMemoryDate(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigInt01)); }
		}

		/// <summary>
		/// This mirrors DateOne, but at ConfigInt02 with a flag from constant 50668.
		/// </summary>
		public DateTime DateTwo
		{
			get
			{
				return MemoryAccess.ReadMemoryDate(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigInt02), IntConstants.Get(50668) != 0);
			}
			set { MemoryAccess.WriteMemoryDate(value, LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigInt02)); }
		}

		/// <summary>
		/// The offset is named ConfigShort01, but only one byte is read. There is no setter, so
		/// TeamType cannot be changed through this class.
		/// </summary>
		public byte TeamType
		{
			get { return MemoryAccess.ReadMemoryByte(LongToNumericConverter.ToAddress(BaseAddress + cSlot + TacticFamiliarityOffsets.ConfigShort01)); }
		}
	}
}
