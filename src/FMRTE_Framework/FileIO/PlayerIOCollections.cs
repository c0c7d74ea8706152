/*
 * The collection part of PlayerIO's player file: WriteCollection puts one of the player's lists on
 * the file stream as its label, its count and its values, and ReadCollection reads those back in
 * the same order and widths, replacing the list's entries with the file's.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FMRTE_Framework.FileIO
{
    static partial class PlayerIO
    {
        /// <summary>
        /// Writes the label, the count and each value after what the stream already holds; the
        /// stream stays open for the next part of the file.
        /// </summary>
        private static void WriteCollection(ICollection<int> collection, Stream fs, string label)
        {
            BinaryWriter bw = new BinaryWriter(fs, Encoding.UTF8, true);
            bw.Write(label);
            bw.Write(collection.Count);
            foreach (int value in collection)
                bw.Write(value);
            bw.Flush();
        }

        /// <summary>
        /// Reads what WriteCollection wrote (the label, then the count and values) into the
        /// collection, whose old entries are cleared first.
        /// </summary>
        private static void ReadCollection(ICollection<int> collection, BinaryReader br, string label)
        {
            br.ReadString();
            int count = br.ReadInt32();
            collection.Clear();
            for (int i = 0; i < count; i++)
                collection.Add(br.ReadInt32());
        }
    }
}
