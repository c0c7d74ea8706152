/*
 * Checks reads and writes through MemoryAccess against the image GameImage.Load attaches at
 * 0x00400000: each value width, strings, pointers, pointer paths, game dates and the edges of the
 * image. ChosenDate makes a ResourceRewriter the environment's data source so that dates can be
 * read, and puts the previous source back when disposed.
 */
using System;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.Memory;
using Xunit;

namespace FMRTE.Tests
{
	/// <summary>
	/// Loads the stand-in and chooses a data source whose accepted date keyframe is the first its
	/// defaults lay out, as Validate leaves it on a real load (under the stand-in tables it accepts
	/// none); Dispose puts the environment's source back.
	/// </summary>
	internal sealed class ChosenDate : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this captures the source that was
		/// chosen before the swap, and Dispose restores it.
		/// </summary>
		private readonly IDataSource chosen = GameEnvironment.GetInstance().DataSource;

		internal ChosenDate()
		{
			GameImage.Load();
			ResourceRewriter source = new ResourceRewriter();
			source.MemoryAddresses.CurrentKeyframe = source.MemoryAddresses.Keyframes[0];
			GameEnvironment.GetInstance().DataSource = source;
		}

		public void Dispose() => GameEnvironment.GetInstance().DataSource = chosen;
	}

	[Collection("GameImage")]
	public class MemoryTests
	{
		private const uint Base = 0x00400000;

		/// <summary>
		/// MemoryAccess takes addresses as PackedCode, so this wraps a plain address.
		/// </summary>
		private static PackedCode At(uint address) => FlagSetFactory.CreateFlagSetFromUInt(address);

		[Fact]
		public void ValuesOfEachWidthAndStringsAreWrittenAndReadBack()
		{
			GameImage.Load();
			// The values sit at adjacent offsets: the short at 0x18 takes 2 bytes, 0x1A and 0x1B
			// take one each, and the float starts at 0x1C. An overlap would therefore show up as a
			// wrong read below.
			MemoryAccess.WriteInt32(-5, At(Base + 0x10));
			MemoryAccess.WriteUInt32(0xDEADBEEF, At(Base + 0x14));
			MemoryAccess.WriteShort(-300, At(Base + 0x18));
			MemoryAccess.WriteSByte(-7, At(Base + 0x1A));
			MemoryAccess.WriteMemoryValue(200, At(Base + 0x1B));
			MemoryAccess.WriteFloat(1.5f, At(Base + 0x1C));
			MemoryAccess.WriteString(At(Base + 0x80), "Smith", 8);
			// The second string is written over "Smith" at the same place, and reading back "Li
			// " shows it replaced the earlier text.
			MemoryAccess.WriteString(At(Base + 0x80), "Li   ", 5);
			MemoryAccess.WriteString(At(Base + 0xA0), "Euro", 8);
			// This stores at 0x20 a pointer to 0xA0, where "Euro" was written, so ReadString with
			// true at 0x20 follows the pointer.
			MemoryAccess.WritePointer(At(Base + 0xA0), At(Base + 0x20));

			Assert.Equal(-5, MemoryAccess.ReadInt32(At(Base + 0x10)));
			// The second argument is an offset: 0x08 plus 8 reads the int at 0x10.
			Assert.Equal(-5, MemoryAccess.ReadInt32(At(Base + 0x08), 8));
			Assert.Equal(0xDEADBEEF, MemoryAccess.ReadUInt32(At(Base + 0x14)));
			Assert.Equal((short)-300, MemoryAccess.ReadShort(At(Base + 0x18)));
			Assert.Equal((sbyte)-7, MemoryAccess.ReadSByte(At(Base + 0x1A)));
			Assert.Equal((byte)200, MemoryAccess.ReadMemoryByte(At(Base + 0x1B)));
			Assert.Equal(1.5f, MemoryAccess.ReadFloat(At(Base + 0x1C)));
			Assert.Equal("Li   ", MemoryAccess.ReadString(At(Base + 0x80), false));
			Assert.Equal("Euro", MemoryAccess.ReadString(At(Base + 0x20), true));
			Assert.Equal(Base + 0xA0, PackedCode.ToUInt32(MemoryAccess.ReadPackedCode(At(Base + 0x20))));
			// ReadUInt on the game takes a plain address and sees the same bytes.
			Assert.Equal(0xDEADBEEF, FMRTE_Framework.FMRTE.GetGame().ReadUInt(Base + 0x14));
		}

		[Fact]
		public void PointerPathFollowsEveryOffset()
		{
			GameImage.Load();
			var path = new PointerPath(Base);
			path.AddOffset(0x100);
			path.AddOffset(0x10);
			path.AddOffset(0x8);
			// The chain from Base through offsets 0x100, 0x10 and 0x8 ends at 0x00402008, and 1234
			// is read there.
			Assert.Equal(1234u, path.ChainAddress);
			Assert.Equal(0x00402008u, path.FinalAddress);
			Assert.Equal(1234, MemoryAccess.ReadInt32(NumericWrapperConverter.Convert(new PointerPath(0x00402000)), 8));
			var range = new AddressRange(0x00401008);
			Assert.Equal(0x00402000u, range.EndAddress);
		}

		[Fact]
		public void GameDatesFollowTheVersionBothWays()
		{
			// The stand-in only attaches its image: no date until a load chooses a source.
			GameImage.Load();
			Assert.Equal(DateTime.MinValue, GameEnvironment.BuildDate);
			using (new ChosenDate())
				Assert.Equal(new DateTime(2015, 7, 1), GameEnvironment.BuildDate);
			// The first int of the image holds 181 in its high 16 bits and 2015 in its low 16
			// bits.
			Assert.Equal((181 << 16) | 2015, MemoryAccess.ReadInt32(At(Base)));

			// With version 16.0.0 attached, 31 December 2016 is written as 2016 in the high half
			// and 365 in the low half, a zero-based day of the leap year, in which 1 January would
			// be 0.
			new GameImage(Base, 0x100).Attach("16.0.0");
			MemoryAccess.WriteDateTime(new DateTime(2016, 12, 31), At(Base + 0x40));
			Assert.Equal((2016 << 16) | 365, MemoryAccess.ReadInt32(At(Base + 0x40)));
			Assert.Equal(new DateTime(2016, 12, 31), FMUtils.ToDateFromFM(MemoryAccess.ReadInt32(At(Base + 0x40)), true));
			// Nothing was written at 0x80 in the new image, and the read gives DateTime.MinValue.
			Assert.Equal(DateTime.MinValue, MemoryAccess.ReadMemoryDate(At(Base + 0x80), true));
		}

		[Fact]
		public void InstallWithoutAGameLeavesTheSessionOffAndChoosesNoSource()
		{
			// No game runs here: the loader's records are not traced, no source is chosen.
			GameEnvironment environment = new GameEnvironment();
			environment.Install(SwitchState.On, "", new CurrencyLoader(), false);
			// The session is asked to be On but is expected to stay Off.
			Assert.Equal(SwitchState.Off, environment.session.GetState());
			Assert.Null(environment.DataSource);
		}

		[Fact]
		public void AddressOutsideTheImageReadsAsNothing()
		{
			GameImage.Load();
			int bytesRead;
			// Four bytes just before the start of the image give no bytes at all.
			MemoryAccess.ReadBytes(At(Base - 4), 4u, out bytesRead);
			Assert.Equal(0, bytesRead);
			Assert.Equal(0, MemoryAccess.ReadInt32(At(Base + 0x20000)));
			Assert.Null(MemoryAccess.ReadString(At(Base + 0x20000), false));
			// An int written 2 bytes before the image's end at 0x20000 leaves only 2 bytes
			// readable, and the 4-byte read then returns 0 rather than a partial value.
			MemoryAccess.WriteInt32(7, At(Base + 0x1FFFE));
			MemoryAccess.ReadBytes(At(Base + 0x1FFFE), 4u, out bytesRead);
			Assert.Equal(2, bytesRead);
			Assert.Equal(0, MemoryAccess.ReadInt32(At(Base + 0x1FFFE)));
		}
	}
}
