using System;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.Memory;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class MemoryTests
	{
		private const uint Base = 0x00400000;

		private static GameImage AttachImage(int level = 16)
		{
			var image = new GameImage(Base, 0x1000);
			image.Attach(level, new DateTime(2015, 10, 1), "");
			return image;
		}

		private static PackedCode At(uint address) => FlagSetFactory.CreateFlagSetFromUInt(address);

		[Fact]
		public void ValuesOfEachWidthAndStringsAreWrittenAndReadBack()
		{
			AttachImage();
			MemoryAccess.WriteInt32(-5, At(Base + 0x10));
			MemoryAccess.WriteUInt32(0xDEADBEEF, At(Base + 0x14));
			MemoryAccess.WriteShort(-300, At(Base + 0x18));
			MemoryAccess.WriteSByte(-7, At(Base + 0x1A));
			MemoryAccess.WriteMemoryValue(200, At(Base + 0x1B));
			MemoryAccess.WriteFloat(1.5f, At(Base + 0x1C));
			MemoryAccess.WriteString(At(Base + 0x40), "Smith", 8);
			MemoryAccess.WriteString(At(Base + 0x60), "Euro", 8);
			MemoryAccess.WritePointer(At(Base + 0x60), At(Base + 0x20));

			Assert.Equal(-5, MemoryAccess.ReadInt32(At(Base + 0x10)));
			Assert.Equal(-5, MemoryAccess.ReadInt32(At(Base + 0x08), 8));
			Assert.Equal(0xDEADBEEF, MemoryAccess.ReadUInt32(At(Base + 0x14)));
			Assert.Equal((short)-300, MemoryAccess.ReadShort(At(Base + 0x18)));
			Assert.Equal((sbyte)-7, MemoryAccess.ReadSByte(At(Base + 0x1A)));
			Assert.Equal((byte)200, MemoryAccess.ReadMemoryByte(At(Base + 0x1B)));
			Assert.Equal(1.5f, MemoryAccess.ReadFloat(At(Base + 0x1C)));
			Assert.Equal("Smith", MemoryAccess.ReadString(At(Base + 0x40), false));
			Assert.Equal("Euro", MemoryAccess.ReadString(At(Base + 0x20), true));
			Assert.Equal(Base + 0x60, PackedCode.ToUInt32(MemoryAccess.ReadPackedCode(At(Base + 0x20))));
		}

		[Fact]
		public void AddressOutsideTheImageReadsAsNothing()
		{
			AttachImage();
			int bytesRead;
			MemoryAccess.ReadBytes(At(Base - 4), 4u, out bytesRead);
			Assert.Equal(0, bytesRead);
			Assert.Equal(0, MemoryAccess.ReadInt32(At(Base + 0x2000)));
			Assert.Null(MemoryAccess.ReadString(At(Base + 0x2000), false));
			MemoryAccess.ReadBytes(At(Base + 0xFFE), 4u, out bytesRead);
			Assert.Equal(2, bytesRead);
			Assert.Equal(0, MemoryAccess.ReadInt32(At(Base + 0xFFE)));
		}
	}
}
