/*
 * Stand-in for the running game (a host that is not rebuilt here): a memory image, bytes at
 * addresses from Base to Base + Length, attached where the program attaches the game process
 * (GameEnvironment.Attach), so MemoryAccess reads and writes it instead of a process. Reads past
 * its end stop there; reads and writes wholly outside it fail as a process read of an unmapped
 * address does. Load fills it from the data file GameImage.txt (embedded beside this code): the
 * game's version, values at addresses (among them the current date, where the data source's date
 * keyframes point), and records laid out with the project's own field offsets, the constants of
 * each kind's X_SF class.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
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

        public long Length => Base + bytes.Length;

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
        /// Attaches this image as a game with the given version text and no process behind it.
        /// </summary>
        internal void Attach(string version)
        {
            ModuleInfo module = new ModuleInfo();
            module.Identifier = (int)Base;
            module.EndPoint = (int)(Base + bytes.Length);
            module.VersionDescription = version;
            module.FileName = "fm.exe";
            GameEnvironment.Attach(module, this);
        }

        /// <summary>
        /// Builds the image the data file describes, attaches it and writes its values through
        /// MemoryAccess, so they lie in the game's own formats.
        /// </summary>
        internal static GameImage Load()
        {
            using (Stream stream = typeof(GameImage).Assembly.GetManifestResourceStream("GameImage.txt"))
            using (StreamReader reader = new StreamReader(stream))
            {
                return Load(reader);
            }
        }

        internal static GameImage Load(TextReader reader)
        {
            GameImage image = null;
            Type kind = null;
            uint record = 0, heap = 0;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int hash = line.IndexOf('#');
                string text = hash < 0 ? line : line.Substring(0, hash);
                string[] w = text.Split(new[] { ' ', '\t' }, 4, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                switch (w[0])
                {
                    case "image": image = new GameImage(Number(w[1]), (int)Number(w[2])); image.Attach(w[3]); break;
                    case "heap": heap = Number(w[1]); break;
                    case "at": heap = Put(Number(w[1]), w[2], w[3], heap); break;
                    case "record":
                        kind = typeof(GameImage).Assembly.GetType("FMRTE_Framework.GameObjects." + w[1] + "_SF");
                        if (kind == null) throw new InvalidDataException("No field offsets for " + w[1]);
                        record = Number(w[2]);
                        break;
                    default:
                        w = text.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                        FieldInfo field = kind?.GetField(w[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        if (field == null) throw new InvalidDataException("Unknown line: " + line);
                        heap = Put((uint)(record + Convert.ToInt64(field.GetValue(null))), w[1], w[2], heap);
                        break;
                }
            }
            return image;
        }

        private static uint Number(string text)
        {
            return text.StartsWith("0x") ? uint.Parse(text.Substring(2), NumberStyles.HexNumber) : (uint)int.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes one value of the given type at address; text goes to the heap with a pointer to
        /// it at address. Gives the heap's next free address.
        /// </summary>
        private static uint Put(uint address, string type, string value, uint heap)
        {
            PackedCode at = FlagSetFactory.CreateFlagSetFromUInt(address);
            switch (type)
            {
                case "byte": MemoryAccess.WriteMemoryValue((byte)Number(value), at); break;
                case "sbyte": MemoryAccess.WriteSByte((sbyte)Number(value), at); break;
                case "short": MemoryAccess.WriteShort((short)Number(value), at); break;
                case "int": MemoryAccess.WriteInt32((int)Number(value), at); break;
                case "uint": case "ptr": MemoryAccess.WriteUInt32(Number(value), at); break;
                case "float": MemoryAccess.WriteFloat(float.Parse(value, CultureInfo.InvariantCulture), at); break;
                case "date": MemoryAccess.WriteDateTime(DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture), at); break;
                case "string": MemoryAccess.WriteString(at, value, System.Text.Encoding.UTF8.GetByteCount(value) + 1); break;
                case "text":
                    MemoryAccess.WritePointer(FlagSetFactory.CreateFlagSetFromUInt(heap), at);
                    return Put(heap, "string", value, heap) + (uint)System.Text.Encoding.UTF8.GetByteCount(value) + 1;
                default: throw new InvalidDataException("Unknown type: " + type);
            }
            return heap;
        }
    }
}
