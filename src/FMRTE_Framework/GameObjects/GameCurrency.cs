/*
 * Wraps one currency record at a fixed memory address. Each property adds a slot offset to that
 * address, builds a flag set from it and reads game memory on every access, so nothing is cached
 * and values always reflect the live game. Value is the only writable member. IsValid combines
 * several of these reads to decide whether the record is loaded.
 */
using System;
using App2;

namespace FMRTE_Framework.GameObjects
{
	/// <summary>
	/// Object containing information about an in-game currency.
	/// </summary>
	sealed partial class GameCurrency : BaseObject
	{
		public GameCurrency(uint address) : base(address) { }
		/// <summary>
		/// Valid only when ID equals IDX, and the short name, plus at least one of name or symbol,
		/// differ from IDX as text; with IDX 7, a short name of "7" fails.
		/// </summary>
		internal override bool IsValid() => (IDX > -1 && Count != 0 && ID == IDX && (Name != $"{IDX}" || Symbol != $"{IDX}") && ShortName != $"{IDX}");

		public override int ID
		{
			get { return MemoryAccess.ReadInt32(FlagSetFactory.CreateFlagSetFromUInt(this.address + PlaceholderSettings.Slot01)); }
		}

		public int ID2
		{
			get { return MemoryAccess.ReadInt32(FlagSetFactory.CreateFlagSetFromUInt(this.address + PlaceholderSettings.Slot01)); }
		}

		public int RowID
		{
			get { return MemoryAccess.ReadInt32(FlagSetFactory.CreateFlagSetFromUInt(this.address + PlaceholderSettings.Slot02)); }
		}

		public string ShortName
		{
			get
			{
				// Addresses at or below 0x1000 skip the read and give an empty string. A null read
				// also becomes empty, so callers never see null.
				if (address > 0x1000)
				{
					string NameShort = MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + PlaceholderSettings.Slot04), true);
					return NameShort == null ? "" : NameShort;
				}
				return "";
			}
		}

		public string Name
		{
			get
			{
				if (address > 0x1000)
				{
					string Name = MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + PlaceholderSettings.Slot03), true);
					return Name == null ? "" : Name;
				}
				return "";
			}
		}

		public string Symbol
		{
			get
			{
				if (address > 0x1000)
				{
					string Symbol = MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + PlaceholderSettings.Slot05), true);
					return Symbol == null ? "" : Symbol;
				}
				return "";
			}
		}

		public float Value
		{
			get { return MemoryAccess.ReadFloat(FlagSetFactory.CreateFlagSetFromUInt(this.address + PlaceholderSettings.Slot06)); }
			// Writes straight into game memory, so the change takes effect in the running game.
			set { MemoryAccess.WriteFloat(value, FlagSetFactory.CreateFlagSetFromUInt(this.address + PlaceholderSettings.Slot06)); }
		}

		public override string ToString()
		{
			// Ends with a newline, so several summaries can be joined directly.
			return $"{Name} ({ShortName})\nSymbol: {Symbol}\n";
		}
	}
}
