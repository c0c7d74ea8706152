/*
 * Takes raw byte snapshots of the process memory just below a configured base offset and saves
 * each one into a per-round folder as a binary file plus a JSON list of relative address and value
 * records. Later it reads back every JSON snapshot of that round and sorts them into editor,
 * player and other groups by file name prefix. It then writes a text report of the positions where
 * each group agrees with itself but the editor and other groups disagree. Rename must run for a
 * round before Delete can analyse it, because Delete reads only the files Rename left in the
 * shared round folder.
 */
namespace App2
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using FMRTE_Framework.DataManagment.MemoryDumper;
    using Newtonsoft.Json;

    /// <summary>
    /// Holds the data source used to look up the memory base offset and the root folder shared by
    /// both operations.
    /// </summary>
    internal sealed class MemoryDumpArchive : IItemSink
    {
        private readonly IDataSource dataSource;
        private readonly string dumpFolder;

        /// <summary>
        /// The root folder is built by combining an array from the factory whose element at one
        /// fixed index is replaced by folderName, so the other path segments come from that array.
        /// </summary>
        public MemoryDumpArchive(IDataSource dataSource, string folderName)
        {
            this.dataSource = dataSource;
            var parts = StringArrayFactory.CreateStringArray(IntConstants.Get(60460));
            parts[IntConstants.Get(60464)] = folderName;
            this.dumpFolder = Path.Combine(parts);
        }

        /// <summary>
        /// Both Rename and Delete resolve the same round through this method, so changing its
        /// format would leave earlier snapshots out of later reports.
        /// </summary>
        private string GetRoundFolder(int round)
        {
            return Path.Combine(this.dumpFolder, StringTable.Get(40380) + round.ToString(StringTable.Get(19360)));
        }

        /// <summary>
        /// Takes one snapshot for the given round; the round number also scales how many bytes are
        /// read and where the read starts.
        /// </summary>
        public void Rename(string dumpName, int round)
        {
            var folder = this.GetRoundFolder(round);
            Directory.CreateDirectory(folder);
            // The random number in the file name keeps repeated snapshots with the same dumpName
            // and level from overwriting each other.
            var metaPath = Path.Combine(folder, string.Format(StringTable.Get(40385), dumpName, GameEnvironment.Level, new Random().Next()));
            // The binary path comes from swapping a substring in the metadata path, so the
            // metadata format must contain that substring for the two files to differ.
            var dataPath = metaPath.Replace(StringTable.Get(40420), StringTable.Get(40429));
            var dumps = new List<ByteDump>();
            int bytesRead;
            // The expected byte count grows with the round, for example round 2 expects twice the
            // count of round 1.
            var expected = round * IntConstants.Get(60188);
            // The bulk read starts round bytes below module base plus base offset and asks for
            // round times a second constant, reporting the actual count in bytesRead.
            var buffer = MemoryAccess.ReadBytes(LongToNumericConverter.FromLong(MemoryAccess.Module.BaseAddress + UIntConverter.ToUInt(DataSourceAddressesReader.GetMemoryInfo(this.dataSource).BaseOffset) - round), (uint)(round * IntConstants.Get(60192)), out bytesRead);
            // When the bulk-read outcome matches the constant, the buffer is replaced and filled
            // one byte at a time instead.
            if ((bytesRead == expected ? 1 : 0) == IntConstants.Get(60196))
            {
                buffer = ByteArrayFactory.CreateByteArray(round * IntConstants.Get(60200));
                // This fallback start subtracts expected divided by a constant, not round, so its
                // window can differ from the bulk read's.
                var start = MemoryAccess.Module.BaseAddress + UIntConverter.ToUInt(DataSourceAddressesReader.GetMemoryInfo(this.dataSource).BaseOffset) - expected / IntConstants.Get(60204);
                for (var position = IntConstants.Get(60208); position < expected; position += IntConstants.Get(60220))
                {
                    buffer[position] = MemoryAccess.ReadByte(LongToNumericConverter.FromLong(start + position));
                    // Forces a collection at a fixed byte interval to limit memory growth during
                    // the long per-byte loop.
                    if (position % IntConstants.Get(60212) == IntConstants.Get(60216))
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Record addresses are relative to the base offset, starting at minus round and
            // advancing by a constant per record, matching the bulk read's start.
            var address = -round;
            for (var index = IntConstants.Get(60224); index < buffer.Length; index += IntConstants.Get(60232))
            {
                dumps.Add(new ByteDump { Address = address, Content = buffer[index] });
                address += IntConstants.Get(60228);
            }
            // The raw bytes and the JSON record list are written separately; Delete later reads
            // only the JSON records.
            File.WriteAllBytes(dataPath, buffer);
            buffer = null;
            File.WriteAllText(metaPath, JsonConvert.SerializeObject(dumps));
        }

        public void Delete(int round)
        {
            // Every matched file is deserialized as a ByteDump list, so the search pattern must
            // exclude the binary files written next to the JSON ones.
            var files = Directory.GetFiles(this.GetRoundFolder(round), StringTable.Get(39967));

            var editorDumps = new List<List<ByteDump>>();
            var otherDumps = new List<List<ByteDump>>();
            var playerDumps = new List<List<ByteDump>>();

            for (var fileIndex = IntConstants.Get(60236); fileIndex < files.Length; fileIndex += IntConstants.Get(60256))
            {
                var file = files[fileIndex];
                bool isEditorDump = IntConstants.Get(60240) != 0;
                bool isPlayerDump = IntConstants.Get(60244) != 0;

                var name = Path.GetFileNameWithoutExtension(file);
                // The editor prefix is tested first, so a name that matches both prefixes counts
                // as an editor dump; a name that matches neither counts as other.
                if (name.StartsWith(StringTable.Get(40438))) isEditorDump = IntConstants.Get(60248) != 0;
                else if (name.StartsWith(StringTable.Get(40445))) isPlayerDump = IntConstants.Get(60252) != 0;

                // The whole JSON list is loaded into memory for each file before it is grouped.
                List<ByteDump> dump = null;
                using (StreamReader reader = File.OpenText(file))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    dump = (List<ByteDump>)serializer.Deserialize(reader, typeof(List<ByteDump>));
                }

                if (isEditorDump)
                {
                    editorDumps.Add(dump);
                }
                else if (isPlayerDump)
                {
                    playerDumps.Add(dump);
                }
                else
                {
                    otherDumps.Add(dump);
                }
            }

            var otherCount = otherDumps.Count;
            var editorCount = editorDumps.Count;
            var playerCount = playerDumps.Count;

            var matches = new List<object>();
            var playerMatches = new List<object>();
            // Each dump list is indexed directly by position, so every list must hold at least
            // round times the limit constant entries or the indexer throws.
            for (var position = IntConstants.Get(60260); position < round * IntConstants.Get(60372); position += IntConstants.Get(60368))
            {
                var otherStable = IntConstants.Get(60264) != 0;
                var editorStable = IntConstants.Get(60268) != 0;
                var playerStable = IntConstants.Get(60272) != 0;

                // The first dump of each group is its reference; an empty group yields null here.
                var otherByte = otherDumps.Count > IntConstants.Get(60276) ? otherDumps[IntConstants.Get(60280)][position] : null;
                var editorByte = editorDumps.Count > IntConstants.Get(60284) ? editorDumps[IntConstants.Get(60288)][position] : null;
                var playerByte = playerDumps.Count > IntConstants.Get(60292) ? playerDumps[IntConstants.Get(60296)][position] : null;

                // A position is skipped when the editor group is empty while the other group is
                // not; when the other group is empty, a constant decides.
                if ((otherByte == null ? IntConstants.Get(60300) : (editorByte == null ? 1 : 0)) != 0)
                {
                    continue;
                }

                // Each dump in the group is compared with the reference byte at this position, and
                // the loop may stop early once the flag reaches the break constant.
                for (var index = IntConstants.Get(60304); index < otherCount; index += IntConstants.Get(60316))
                {
                    otherStable = (!otherStable ? IntConstants.Get(60308) : (otherByte.Content == otherDumps[index][position].Content ? 1 : 0)) != 0;
                    if ((otherStable ? 1 : 0) == IntConstants.Get(60312))
                    {
                        break;
                    }
                }

                for (var index = IntConstants.Get(60320); index < editorCount; index += IntConstants.Get(60332))
                {
                    editorStable = (!editorStable ? IntConstants.Get(60324) : (editorByte.Content == editorDumps[index][position].Content ? 1 : 0)) != 0;
                    if ((editorStable ? 1 : 0) == IntConstants.Get(60328))
                    {
                        break;
                    }
                }

                // The player group is checked the same way, but a missing player group does not
                // skip the position.
                for (var index = IntConstants.Get(60336); index < playerCount; index += IntConstants.Get(60348))
                {
                    playerStable = (!playerStable ? IntConstants.Get(60340) : (playerByte.Content == playerDumps[index][position].Content ? 1 : 0)) != 0;
                    if ((playerStable ? 1 : 0) == IntConstants.Get(60344))
                    {
                        break;
                    }
                }

                // When both the other and editor groups are consistent, whether their reference
                // bytes are equal, compared with a constant, decides whether the position is
                // recorded.
                if ((!(otherStable & editorStable) ? IntConstants.Get(60356) : ((otherByte.Content == editorByte.Content ? 1 : 0) == IntConstants.Get(60352) ? 1 : 0)) != 0)
                {
                    // The address is taken from the editor record, so the report depends on all
                    // groups using the same address layout.
                    matches.Add(new { Address = editorByte.Address, Value1 = editorByte.Content, Value2 = otherByte.Content });
                    int playerDiffers;
                    // A player candidate needs a consistent player group whose byte differs from
                    // the other group's byte.
                    if (playerStable && playerByte != null && playerByte.Content != otherByte.Content)
                    {
                        playerDiffers = (playerByte.Content == editorByte.Content ? 1 : 0) == IntConstants.Get(60360) ? 1 : 0;
                    }
                    else
                    {
                        playerDiffers = IntConstants.Get(60364);
                    }
                    if (playerDiffers != 0)
                    {
                        playerMatches.Add(new { Address = editorByte.Address, Value1 = editorByte.Content, Value2 = otherByte.Content, ValueP = playerByte.Content });
                    }
                }
            }

            var folder = this.GetRoundFolder(round);
            var fileNameFormat = StringTable.Get(40452);
            var now = DateTime.Now;
            // The current time is formatted into the report name so repeated analyses of one round
            // produce separate files.
            var reportPath = Path.Combine(folder, string.Format(fileNameFormat, now.ToString(StringTable.Get(40481))));

            var report = new StringBuilder();
            now = DateTime.Now;
            report.AppendLine(StringTable.Get(40518) + now.ToLongDateString());
            var header = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(60376));
            header[IntConstants.Get(60380)] = StringTable.Get(40533);
            header[IntConstants.Get(60384)] = round;
            header[IntConstants.Get(60388)] = StringTable.Get(19561);
            header[IntConstants.Get(60392)] = round.ToString(StringTable.Get(19360));
            header[IntConstants.Get(60396)] = StringTable.Get(19486);
            report.AppendLine(string.Concat(header));
            report.AppendLine(StringTable.Get(40560));

            // Lists every analysed file, including those of all three groups.
            for (var fileIndex = IntConstants.Get(60400); fileIndex < files.Length; fileIndex += IntConstants.Get(60404))
            {
                report.AppendLine(string.Format(StringTable.Get(40597), Path.GetFileNameWithoutExtension(files[fileIndex])));
            }

            report.AppendLine(string.Format(StringTable.Get(40606), matches.Count));
            if (matches.Count > IntConstants.Get(60408))
            {
                foreach (var match in matches)
                {
                    var type = match.GetType();
                    // Matches are stored as anonymous objects, so their fields are read by
                    // reflection; these property names must match the anonymous types built above
                    // or GetValue fails on a null property.
                    var offset = (int)type.GetProperty("Address").GetValue(match, null);
                    // The absolute value adds the base offset to the relative offset without the
                    // module base, for example base offset 4096 with offset -3 gives 4093.
                    long absolute = UIntConverter.ToUInt(DataSourceAddressesReader.GetMemoryInfo(this.dataSource).BaseOffset) + offset;
                    var value1 = (byte)type.GetProperty("Value1").GetValue(match, null);
                    var value2 = (byte)type.GetProperty("Value2").GetValue(match, null);

                    var values = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(60412));
                    values[IntConstants.Get(60416)] = absolute.ToString(StringTable.Get(19360));
                    values[IntConstants.Get(60420)] = offset;
                    values[IntConstants.Get(60424)] = value1;
                    values[IntConstants.Get(60428)] = value2;
                    report.AppendLine(string.Format(StringTable.Get(40730), values));
                }
            }

            report.AppendLine(string.Format(StringTable.Get(40829), playerMatches.Count));
            if (playerMatches.Count > IntConstants.Get(60432))
            {
                foreach (var match in playerMatches)
                {
                    var type = match.GetType();
                    var offset = (int)type.GetProperty("Address").GetValue(match, null);
                    // Uses the same base-offset arithmetic as the first list, so both report
                    // sections share one address scale.
                    long absolute = UIntConverter.ToUInt(DataSourceAddressesReader.GetMemoryInfo(this.dataSource).BaseOffset) + offset;
                    var value1 = (byte)type.GetProperty("Value1").GetValue(match, null);
                    var value2 = (byte)type.GetProperty("Value2").GetValue(match, null);
                    var valueP = (byte)type.GetProperty("ValueP").GetValue(match, null);

                    var values = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(60436));
                    values[IntConstants.Get(60440)] = absolute.ToString(StringTable.Get(19360));
                    values[IntConstants.Get(60444)] = offset;
                    values[IntConstants.Get(60448)] = value1;
                    values[IntConstants.Get(60452)] = value2;
                    values[IntConstants.Get(60456)] = valueP;
                    report.AppendLine(string.Format(StringTable.Get(40965), values));
                }
            }

            // The report is written only after both lists are complete, so an exception during
            // analysis leaves no report file.
            File.WriteAllText(reportPath, report.ToString());

            // Dropping these references before forcing a collection lets the large deserialized
            // dump lists be reclaimed immediately.
            report = null;
            playerDumps = null;
            editorDumps = null;
            otherDumps = null;
            matches = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
