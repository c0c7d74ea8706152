/*
 * Stand-in for the running game (a host that is not rebuilt here): a memory image, bytes at
 * addresses from Base to Base + Length, that is attached where the program attaches the game
 * process (GameEnvironment.Attach), so MemoryAccess reads and writes it instead of a process.
 * Reads past its end stop there; reads and writes wholly outside it fail as a process read of an
 * unmapped address does.
 */
using System;
using App2;

namespace FMRTE.Stubs
{
    internal sealed class GameImage : IMemoryImage
    {
        private readonly byte[] bytes;

        internal GameImage(uint baseAddress, int size)
        {
            Base = baseAddress;
            bytes = new byte[size];
        }

        internal uint Base { get; }

        public long Length => bytes.Length;

        public int Read(uint address, byte[] buffer, int count)
        {
            long start = (long)address - Base;
            if (start < 0 || start >= bytes.Length) return 0;
            int n = (int)Math.Min(count, bytes.Length - start);
            Array.Copy(bytes, start, buffer, 0, n);
            return n;
        }

        public bool Write(uint address, byte[] buffer)
        {
            long start = (long)address - Base;
            if (start < 0 || start + buffer.Length > bytes.Length) return false;
            Array.Copy(buffer, 0, bytes, start, buffer.Length);
            return true;
        }

        /// <summary>
        /// Attaches this image as the game, with no process behind it, at the given version level.
        /// </summary>
        internal void Attach(int level, DateTime buildDate, string configPath)
        {
            GameEnvironment.Attach(new GameTarget(null, this, (int)Base), level, buildDate, configPath);
        }
    }
}
