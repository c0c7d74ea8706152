/*
 * Reads and writes the attached game's memory. Attach hands MemoryAccess a GameTarget: the game's
 * module details (ModuleInfo: process, handle, base address, version) and the image every read and
 * write goes through. For the running game that image is ProcessImage, which calls
 * ReadProcessMemory and WriteProcessMemory on the process handle. Addresses arrive as PackedCode.
 * A read that fails, or with no game attached, reads as zero bytes: the typed readers give 0 and
 * the string reader gives null. Each read adds one to the target's ReadCount, which the database
 * load logs. Dates are the game's packed 32-bit dates, decoded by FMUtils and written through the
 * game's own date format.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace App2
{
    /// <summary>
    /// Bytes at addresses: what MemoryAccess reads and writes through.
    /// </summary>
    internal interface IMemoryImage
    {
        /// <summary>
        /// The end address of the game's main image (its base plus its size), which bounds the
        /// memory scanner's region walk.
        /// </summary>
        long Length { get; }

        /// <summary>
        /// Reads up to count bytes at address into buffer and gives how many were read.
        /// </summary>
        int Read(uint address, byte[] buffer, int count);

        bool Write(uint address, byte[] buffer);
    }

    /// <summary>
    /// The memory of the running game process, reached through its open handle.
    /// </summary>
    internal sealed class ProcessImage : IMemoryImage
    {
        private readonly IntPtr handle;
        private readonly long length;

        internal ProcessImage(IntPtr handle, long length)
        {
            this.handle = handle;
            this.length = length;
        }

        public long Length => length;

        public int Read(uint address, byte[] buffer, int count)
        {
            IntPtr read;
            NativeMethods.ReadProcessMemory(handle, (IntPtr)(long)address, buffer, count, out read);
            return read.ToInt32();
        }

        public bool Write(uint address, byte[] buffer)
        {
            IntPtr written;
            return NativeMethods.WriteProcessMemory(handle, (IntPtr)(long)address, buffer, buffer.Length, out written);
        }
    }

    /// <summary>
    /// The attached game: its module details (process, handle, base address, version), the image
    /// reads go through and the count of reads made since attaching.
    /// </summary>
    internal sealed class GameTarget
    {
        internal GameTarget(ModuleInfo module, IMemoryImage image)
        {
            Module = module;
            Image = image;
        }

        internal ModuleInfo Module { get; }

        internal IMemoryImage Image { get; }

        internal Process Process => Module.Process;

        internal int BaseAddress => Module.Identifier;

        internal int ReadCount { get; set; }
    }

    internal static class MemoryAccess
    {
        private static GameTarget target;

        /// <summary>
        /// Every read and write after this goes to the given game.
        /// </summary>
        internal static void Attach(GameTarget game)
        {
            target = game;
        }

        internal static GameTarget Target => target;

        internal static GameTarget GameProcess => target;

        internal static GameTarget Module => target;

        internal static GameTarget Current => target;

        internal static GameTarget Session => target;

        /// <summary>
        /// The attached game's module details; its Identifier is the module's base address.
        /// </summary>
        internal static ModuleInfo CurrentModule => target?.Module;

        internal static ModuleInfo Instance => target?.Module;

        internal static uint ToUInt32(PackedCode address) => PackedCode.ToUInt32(address);

        internal static int ToUInt322(PackedCode address) => PackedCode.ToInt32(address);

        #region Reads
        internal static byte[] ReadProcessMemory(PackedCode address, uint count, out int bytesRead)
        {
            byte[] buffer = new byte[count];
            bytesRead = 0;
            if (target != null)
            {
                target.ReadCount++;
                bytesRead = target.Image.Read(PackedCode.ToUInt32(address), buffer, (int)count);
            }
            return buffer;
        }

        internal static byte[] ReadBytes(PackedCode address, uint count, out int bytesRead) => ReadProcessMemory(address, count, out bytesRead);

        internal static byte[] ReadBytes(PackedCode address, int count)
        {
            int bytesRead;
            return ReadProcessMemory(address, (uint)count, out bytesRead);
        }

        /// <summary>
        /// Reads a value's bytes; a short read gives all zeros, so the value reads as 0.
        /// </summary>
        private static byte[] ReadValue(PackedCode address, int size)
        {
            int bytesRead;
            byte[] buffer = ReadProcessMemory(address, (uint)size, out bytesRead);
            return bytesRead == size ? buffer : new byte[size];
        }

        internal static int ReadInt32(PackedCode address) => BitConverter.ToInt32(ReadValue(address, 4), 0);

        /// <summary>
        /// Reads at address plus offset.
        /// </summary>
        internal static int ReadInt32(PackedCode address, int offset) => ReadInt32(PackedCode.FromUInt32(PackedCode.Add(address, offset)));

        internal static uint ReadUInt32(PackedCode address) => BitConverter.ToUInt32(ReadValue(address, 4), 0);

        internal static short ReadShort(PackedCode address) => BitConverter.ToInt16(ReadValue(address, 2), 0);

        internal static sbyte ReadSByte(PackedCode address) => (sbyte)ReadValue(address, 1)[0];

        internal static byte ReadByte(PackedCode address) => ReadValue(address, 1)[0];

        internal static byte ReadMemoryByte(PackedCode address) => ReadByte(address);

        internal static float ReadFloat(PackedCode address) => BitConverter.ToSingle(ReadValue(address, 4), 0);

        /// <summary>
        /// The 32-bit value at address, kept as a PackedCode (a pointer or an id).
        /// </summary>
        internal static PackedCode ReadPackedCode(PackedCode address) => PackedCode.FromUInt32(ReadUInt32(address));

        /// <summary>
        /// A UTF-8 string ending at its first zero byte, at most MaxStringBytes long. With indirect
        /// set the address holds a pointer to the string. A failed read gives null.
        /// </summary>
        internal static string ReadString(PackedCode address, bool indirect)
        {
            if (indirect) address = ReadPackedCode(address);
            int bytesRead;
            byte[] buffer = ReadProcessMemory(address, MaxStringBytes, out bytesRead);
            if (bytesRead <= 0) return null;
            int end = Array.IndexOf(buffer, (byte)0, 0, bytesRead);
            return Encoding.UTF8.GetString(buffer, 0, end < 0 ? bytesRead : end);
        }

        internal const uint MaxStringBytes = 256;

        /// <summary>
        /// The packed game date at address; daysFirst tells which half holds the day.
        /// </summary>
        internal static DateTime ReadDateTime(PackedCode address, bool daysFirst) => FMRTE_Framework.Memory.FMUtils.ToDateFromFM(ReadInt32(address), daysFirst);

        internal static DateTime ReadDate(PackedCode address, bool daysFirst) => ReadDateTime(address, daysFirst);

        internal static DateTime ReadMemoryDate(PackedCode address, bool daysFirst) => ReadDateTime(address, daysFirst);
        #endregion

        #region Writes
        /// <summary>
        /// Writes bytes at address; with no game attached nothing is written and false is given.
        /// </summary>
        internal static bool WriteBytes(PackedCode address, byte[] bytes) => target != null && target.Image.Write(PackedCode.ToUInt32(address), bytes);

        internal static void WriteInt32(int value, PackedCode address) => WriteBytes(address, BitConverter.GetBytes(value));

        internal static void WriteUInt32(uint value, PackedCode address) => WriteBytes(address, BitConverter.GetBytes(value));

        internal static void WriteShort(short value, PackedCode address) => WriteBytes(address, BitConverter.GetBytes(value));

        internal static void WriteSByte(sbyte value, PackedCode address) => WriteBytes(address, new byte[] { (byte)value });

        internal static void WriteMemoryValue(byte value, PackedCode address) => WriteBytes(address, new byte[] { value });

        internal static void WriteFloat(float value, PackedCode address) => WriteBytes(address, BitConverter.GetBytes(value));

        /// <summary>
        /// Stores the pointer value at address.
        /// </summary>
        internal static void WritePointer(PackedCode value, PackedCode address) => WriteUInt32(PackedCode.ToUInt32(value), address);

        /// <summary>
        /// Writes the string's UTF-8 bytes into a field of length bytes: longer text is cut, shorter
        /// text is followed by zeros.
        /// </summary>
        internal static void WriteString(PackedCode address, string value, int length)
        {
            byte[] field = new byte[length];
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            Array.Copy(bytes, field, Math.Min(bytes.Length, length));
            WriteBytes(address, field);
        }

        /// <summary>
        /// Writes the date in the attached game's own date format.
        /// </summary>
        internal static void WriteDateTime(DateTime value, PackedCode address) => FMRTE_Framework.FMRTE.GetGame().WriteDateFromFM(value, PackedCode.ToUInt32(address));

        internal static void WriteMemoryDate(DateTime value, PackedCode address) => WriteDateTime(value, address);
        #endregion
    }
}
