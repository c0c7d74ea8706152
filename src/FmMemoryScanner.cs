/*
 * Reads values out of the running game process and follows pointer chains back to addresses that
 * can be stated as offsets from the process base address. GetInstance hands out one shared scanner
 * and runs the region scan once when the start-up check asks for it, so a region list is filled in
 * before the trace methods call FindAddresses. Each trace method starts from a known game object
 * (a bid, a transfer record, a club membership, save metadata or a raw value) and searches memory
 * for that object's address or value. It then checks each hit against the object's ids, searches
 * again for pointers to the match and for pointers to those pointers, and logs each final address
 * minus the base. Every method catches its own exceptions and logs them, so a failed trace never
 * reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FMRTE_Framework.GameObjects;

namespace App2
{
    /// <summary>
    /// Sealed subclass of MemoryScanner. It inherits FindAddresses, ScanRegions, Regions and
    /// IsInitialized, and shares one instance through GetInstance.
    /// </summary>
    internal sealed class FmMemoryScanner : MemoryScanner
    {
        private const string Process_Name = "fm.exe";
        internal const string ProcessName = Process_Name;

        public FmMemoryScanner() { }

        /// <summary>
        /// Starts out holding the shared NullFmMemoryScanner.Value object, which GetInstance treats as
        /// meaning no scanner has been built yet.
        /// </summary>
        private static FmMemoryScanner mInstance = NullFmMemoryScanner.Value;

        /// <summary>
        /// Always returns the same shared instance; the forFetchingPlayerIds argument is not read
        /// anywhere in the method.
        /// </summary>
        internal static FmMemoryScanner GetInstance(bool forFetchingPlayerIds = false)
        {
            // Reference comparison against the starting object: the scanner is built only on the
            // first call, and later calls reuse it.
            if ((object)mInstance == (object)NullFmMemoryScanner.Value)
                mInstance = new FmMemoryScanner();

            // Runs on every call, not only on the first, and passes the shared instance along with
            // a configuration-path value.
            Hooks.Get(mInstance, SingletonHolder183.Get(AppPaths.Configuration));

            // The nested conditional picks a table value when ScannerDebugModeReader reports false.
            // Otherwise it compares IsInitialized, as 1 or 0, with another table value. A nonzero
            // result logs the diagnostics and rescans the regions.
            if ((byte)(!ScannerDebugModeReader.Get(mInstance) ? IntConstants.Get(54328) : (mInstance.IsInitialized ? 1 : 0) == IntConstants.Get(54324) ? 1 : 0) != 0)
            {
                // Puts the machine key and four stored settings into a single debug entry, logged
                // before the scan starts.
                StringBuilder logBuilder = new StringBuilder();
                logBuilder.AppendLine(StringTable.Get(24744));
                logBuilder.AppendLine(StringConcatenation.Concatenate(StringTable.Get(24857), new MachineKeyGenerator().GetMachineKey(StringTable.Get(15308), "")));
                logBuilder.AppendLine(StringJoiner.JoinThreeStrings(StringTable.Get(24886), Environment.NewLine, MachineKeyGenerator.ReadSetting(StringTable.Get(24911), AgateBox.Value)));
                logBuilder.AppendLine(StringJoiner.JoinThreeStrings(StringTable.Get(24942), Environment.NewLine, MachineKeyGenerator.ReadSetting(StringTable.Get(24967), AgateBox.Value)));
                logBuilder.AppendLine(StringJoiner.JoinThreeStrings(StringTable.Get(25010), Environment.NewLine, MachineKeyGenerator.ReadSetting(StringTable.Get(25035), AgateBox.Value)));
                logBuilder.AppendLine(StringJoiner.JoinThreeStrings(StringTable.Get(25066), Environment.NewLine, MachineKeyGenerator.ReadSetting(StringTable.Get(25079), AgateBox.Value)));
                LoggingConfigurator.TraceLogger.Debug(logBuilder);
                // Regions is filled before IsInitialized is set. A caller that sees the flag set
                // therefore never meets an empty region list from this path.
                mInstance.Regions = mInstance.ScanRegions(IntConstants.Get(54332) != 0, (long)IntConstants.Get(54336));
                mInstance.IsInitialized = IntConstants.Get(54340) != 0;
            }

            return mInstance;
        }

        /// <summary>
        /// Locates the in-memory transfer record for a bid's player, then walks two levels of
        /// pointers back toward a location that can be given as an offset from the base address.
        /// </summary>
        internal void TracePlayerTransfers(TransferBid bid)
        {
            int playerId = TransferBidPlayerIdReader.Get(bid);
            int clubId = BidClubIdReader.Get(bid);
            // Looks the player up in the loaded database by id. The method stops early when
            // BaseObjectComparer reports the result as the NoBaseObject value.
            Player player = GameDatabase.Players.Find(p => RecordIdAndUriEscaper.Get(p) == playerId);
            if (BaseObjectComparer.IsSameObject(player, NoBaseObject.Value))
                return;

            // The player's person-record address is the value searched for, so each hit is a place
            // in memory that stores a pointer to this person.
            uint personAddress = player.PersonMemoryAddress;
            LoggingConfigurator.TraceLogger.Debug(StringTable.Get(25680));

            try
            {
                // Read once per call. Every offset logged below is a raw address minus this value.
                int baseAddress = MemoryAccess.GameProcess.BaseAddress;
                IEnumerable<uint> addresses = this.FindAddresses<uint>(personAddress).AsEnumerable();
                // Same test as in the other methods: a null result picks one table value,
                // otherwise the Any result is compared with another. Nonzero means no hits were
                // found, which is logged.
                if ((byte)(addresses == null ? IntConstants.Get(54392) : (addresses.Any() ? 1 : 0) == IntConstants.Get(54388) ? 1 : 0) != 0)
                {
                    LoggingConfigurator.TraceLogger.Debug(StringTable.Get(25838));
                }
                else
                {
                    foreach (uint address in addresses)
                    {
                        // The person pointer sits inside a TransferInfo record, so the hit is
                        // moved back by ControlShort01 to reach the record's start before the
                        // record is read from there.
                        uint infoAddress = (uint)(address - ControlValues.ControlShort01);
                        TransferInfo transferInfo = TransferInfoFactory.Invoke(infoAddress);
                        // A candidate counts only if the player id of its TransferInfoPlayerReader object equals
                        // the bid's player id and the id of its TransferToTeamReader object equals the
                        // bid's club id. Any other hit is skipped.
                        if ((byte)(RecordIdAndUriEscaper.Get(TransferInfoPlayerReader.Get(transferInfo)) != playerId ? IntConstants.Get(54396) : RecordIdAndUriEscaper.Get(TransferToTeamReader.Get(transferInfo)) == clubId ? 1 : 0) != 0)
                        {
                            LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(25893), transferInfo.MemoryAddress.ToString(StringTable.Get(19360))));
                            // Second level: finds places that hold a pointer to the matched
                            // TransferInfo record.
                            IEnumerable<uint> references = this.FindAddresses<uint>(transferInfo.MemoryAddress);
                            // Compared by reference with NullUIntSequence.Value. When the result is
                            // that shared object, the next first-level hit is tried.
                            if ((object)references == (object)NullUIntSequence.Value)
                                continue;

                            foreach (uint reference in references)
                            {
                                // Addresses are logged as text formatted by string 19360 and
                                // left-padded with a table character to a table width, so the
                                // columns line up in the log.
                                LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(25940), reference.ToString(StringTable.Get(19360)).PadLeft(IntConstants.Get(54400), (char)IntConstants.Get(54404))));
                                // Third level: finds places that point at the reference. Each of
                                // these is the last link that gets logged.
                                IEnumerable<uint> owners = this.FindAddresses<uint>(reference);
                                if ((byte)(owners == null ? IntConstants.Get(54412) : (owners.Any() ? 1 : 0) == IntConstants.Get(54408) ? 1 : 0) != 0)
                                {
                                    LoggingConfigurator.TraceLogger.Debug(StringTable.Get(25967));
                                }
                                else
                                {
                                    foreach (uint owner in owners)
                                    {
                                        // uint minus int is done as long in C#, so an address
                                        // below the base yields a negative offset instead of
                                        // wrapping. Example: owner 0x00500000 with base 0x00400000
                                        // gives 0x100000.
                                        long offset = owner - baseAddress;
                                        LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(26048), offset.ToString(StringTable.Get(19360)).PadLeft(IntConstants.Get(54416), (char)IntConstants.Get(54420))));
                                        // Also logs raw bytes read at the owner address, with the
                                        // length taken from the table, so the surrounding layout
                                        // can be inspected.
                                        LoggingConfigurator.TraceLogger.Debug(ObjectConcatHelper.Concat(StringTable.Get(25535), (object)MemoryAccess.ReadBytes(FlagSetFactory.CreateFlagSetFromUInt(owner), IntConstants.Get(54424))));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the exception message goes to the trace log. The full exception is logged
                // as an error only when ScannerLogErrorsReader returns true for this scanner.
                LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(26103), exception.Message));
                if (ScannerLogErrorsReader.Invoke(this))
                    LoggingConfigurator.LogErrorWithException(exception, StringTable.Get(26166));
            }
        }

        /// <summary>
        /// Finds the record for a dated transfer by searching for its packed date value, then
        /// follows two pointer levels as TraceClubTransfers and TracePlayerTransfers do.
        /// </summary>
        internal void TraceDateTransfers(PlayerTransferRecord record)
        {
            int recordId = TransferRecordIdReader.Get(record);
            DateTime transferDate = TransferRecordDateReader.Get(record);
            LoggingConfigurator.TraceLogger.Debug(StringTable.Get(26225));

            try
            {
                int baseAddress = MemoryAccess.GameProcess.BaseAddress;
                // The date is first packed by HexBytes.PackDate and searched for as an int, so
                // hits match the date's stored form and not a pointer.
                IEnumerable<uint> addresses = this.FindAddresses<int>(HexBytes.PackDate(transferDate));
                if ((byte)(addresses == null ? IntConstants.Get(54432) : (addresses.Any() ? 1 : 0) == IntConstants.Get(54428) ? 1 : 0) != 0)
                {
                    LoggingConfigurator.TraceLogger.Debug(StringTable.Get(26383));
                }
                else
                {
                    // The foreach casts each uint hit to int, so addresses above int.MaxValue
                    // become negative here. The uint cast below turns them back into the same bit
                    // pattern.
                    foreach (int address in addresses)
                    {
                        // The packed date sits ControlShort08 bytes into a TransferDate record, so
                        // subtracting it gives the record start that TransferDateAtAddress reads from.
                        uint dateAddress = (uint)(address - ControlValues.ControlShort08);
                        TransferDate dateRecord = TransferDateAtAddress.Invoke(dateAddress);
                        // Several records can share the same date, so only the record whose linked
                        // object's id matches the transfer record id is followed.
                        if (RecordIdAndUriEscaper.Get(DateRecordTransferReader.Get(dateRecord)) == recordId)
                        {
                            LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(26438), dateRecord.MemoryAddress.ToString(StringTable.Get(19360))));
                            IEnumerable<uint> references = this.FindAddresses<uint>(dateRecord.MemoryAddress);
                            if ((object)references == (object)NullUIntSequence.Value)
                                continue;

                            foreach (int reference in references)
                            {
                                LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(26485), reference.ToString(StringTable.Get(19360)).PadLeft(IntConstants.Get(54436), (char)IntConstants.Get(54440))));
                                // References are searched for as int here, while the matched
                                // record's address above was searched for as uint.
                                IEnumerable<uint> owners = this.FindAddresses<int>(reference);
                                if ((byte)(owners == null ? IntConstants.Get(54448) : (owners.Any() ? 1 : 0) == IntConstants.Get(54444) ? 1 : 0) != 0)
                                {
                                    LoggingConfigurator.TraceLogger.Debug(StringTable.Get(26512));
                                }
                                else
                                {
                                    foreach (int owner in owners)
                                    {
                                        // Unlike the other tracers, this subtraction is done in
                                        // int, so the offset is computed in 32 bits before
                                        // formatting.
                                        LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(26593), (owner - baseAddress).ToString(StringTable.Get(19360)).PadLeft(IntConstants.Get(54452), (char)IntConstants.Get(54456))));
                                        LoggingConfigurator.TraceLogger.Debug(ObjectConcatHelper.Concat(StringTable.Get(25535), (object)MemoryAccess.ReadBytes(IdRecordFactory.CreateRecordFromId(owner), IntConstants.Get(54460))));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(26648), exception.Message));
                if (ScannerLogErrorsReader.Invoke(this))
                    LoggingConfigurator.LogErrorWithException(exception, StringTable.Get(26711));
            }
        }

        /// <summary>
        /// Finds the Training record that belongs to a club membership by searching for pointers to
        /// the club, then follows two pointer levels back toward a base-relative location.
        /// </summary>
        internal void TraceClubTransfers(ClubMembership membership)
        {
            int clubId = MembershipClubIdReader.Get(membership);
            // Second key from the membership. A candidate Training record has to match it as well
            // as the club id.
            int memberValue = MembershipValueReader.Get(membership);
            LoggingConfigurator.TraceLogger.Debug(StringTable.Get(26770));

            try
            {
                int baseAddress = MemoryAccess.GameProcess.BaseAddress;
                Club club = GameDatabase.Clubs.Find(c => RecordIdAndUriEscaper.Get(c) == clubId);
                // The missing-club message is only logged; execution continues past this check
                // either way.
                if (BaseObjectComparer.IsSameObject(club, NoBaseObject.Value))
                    LoggingConfigurator.TraceLogger.Debug(StringTable.Get(26918));

                // Hits are places holding the club's address, each a candidate Training record
                // that points at the club.
                IEnumerable<uint> addresses = this.FindAddresses<uint>(club.MemoryAddress);
                if ((byte)(addresses == null ? IntConstants.Get(54468) : (addresses.Any() ? 1 : 0) == IntConstants.Get(54464) ? 1 : 0) != 0)
                {
                    // On no hits, the club's address is formatted into the message so it can be
                    // checked by hand.
                    LoggingConfigurator.TraceLogger.Debug(string.Format(StringTable.Get(26997), club.MemoryAddress.ToString(StringTable.Get(19360))));
                }
                else
                {
                    foreach (uint address in addresses)
                    {
                        // The club pointer sits TailByte02 bytes into the Training record, so the
                        // hit is moved back by that much to read the record from its start.
                        uint trainingAddress = address - TailByteValues.TailByte02;
                        Training training = TrainingAtAddressFactory.Invoke(trainingAddress);
                        int matches;
                        // A match needs three things: AreDifferentBaseObjects holds for the record's
                        // TrainingClubReader object, that object's id equals the club id, and
                        // TrainingScheduleReader equals the membership's second value. Otherwise the result
                        // is a table value.
                        if (BaseObjectEqualityComparer.AreDifferentBaseObjects(TrainingClubReader.Get(training), NoBaseObject.Value) && RecordIdAndUriEscaper.Get(TrainingClubReader.Get(training)) == clubId)
                            matches = TrainingScheduleReader.Get(training) == memberValue ? 1 : 0;
                        else
                            matches = IntConstants.Get(54472);

                        if ((byte)matches != 0)
                        {
                            LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(27116), training.MemoryAddress.ToString(StringTable.Get(19360))));
                            IEnumerable<uint> references = this.FindAddresses<uint>(training.MemoryAddress);
                            if ((object)references == (object)NullUIntSequence.Value)
                                continue;

                            foreach (uint reference in references)
                            {
                                LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(27155), reference.ToString(StringTable.Get(19360)).PadLeft(IntConstants.Get(54476), (char)IntConstants.Get(54480))));
                                IEnumerable<uint> owners = this.FindAddresses<uint>(reference);
                                if ((byte)(owners == null ? IntConstants.Get(54488) : (owners.Any() ? 1 : 0) == IntConstants.Get(54484) ? 1 : 0) != 0)
                                {
                                    LoggingConfigurator.TraceLogger.Debug(StringTable.Get(27174));
                                }
                                else
                                {
                                    foreach (uint owner in owners)
                                    {
                                        // As in TracePlayerTransfers, uint minus int yields a
                                        // long, so offsets below the base stay negative and do not
                                        // wrap.
                                        long offset = owner - baseAddress;
                                        LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(27247), offset.ToString(StringTable.Get(19360)).PadLeft(IntConstants.Get(54492), (char)IntConstants.Get(54496))));
                                        LoggingConfigurator.TraceLogger.Debug(ObjectConcatHelper.Concat(StringTable.Get(25535), (object)MemoryAccess.ReadBytes(FlagSetFactory.CreateFlagSetFromUInt(owner), IntConstants.Get(54500))));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(27294), exception.Message));
                if (ScannerLogErrorsReader.Invoke(this))
                    LoggingConfigurator.LogErrorWithException(exception, StringTable.Get(27349));
            }
        }

        /// <summary>
        /// Searches for a raw int value. For each hit it reads two pointers stored at fixed
        /// distances before it and logs every pointer's offset from the base, sorted.
        /// </summary>
        internal void LogSortedOffsets(int value)
        {
            LoggingConfigurator.TraceLogger.Debug(StringTable.Get(27400));

            try
            {
                int baseAddress = MemoryAccess.GameProcess.BaseAddress;
                IEnumerable<uint> addresses = this.FindAddresses<int>(value);
                int isEmpty;
                if (addresses != null)
                    isEmpty = (addresses.Any() ? 1 : 0) == IntConstants.Get(54504) ? 1 : 0;
                else
                    isEmpty = IntConstants.Get(54508);

                if ((byte)isEmpty != 0)
                {
                    LoggingConfigurator.TraceLogger.Debug(StringTable.Get(27560));
                }
                else
                {
                    // Collects two entries per hit, so n hits give 2n logged offsets. Which hit
                    // and which slot each offset came from is lost once the list is sorted.
                    List<int> transfersInt = new List<int>();
                    foreach (int address in addresses)
                    {
                        // Reads an int32 at the hit minus a table distance and rebases it.
                        // Example: a stored pointer 0x00650000 with base 0x00400000 is kept as
                        // 0x250000.
                        int transOutValidStartAddr = MemoryAccess.ReadInt32(IdRecordFactory.CreateRecordFromId(address - IntConstants.Get(54520))) - baseAddress;
                        int possibleTransInStartAddr = MemoryAccess.ReadInt32(IdRecordFactory.CreateRecordFromId(address - IntConstants.Get(54524))) - baseAddress;
                        transfersInt.Add(transOutValidStartAddr);
                        transfersInt.Add(possibleTransInStartAddr);
                    }

                    // OrderBy sorts ascending into a new list. Each entry is then logged as
                    // formatted text, left-padded to a table width with a table character.
                    transfersInt.OrderBy(x => x).ToList().ForEach(t => LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(183435), t.ToString(StringTable.Get(19360)).PadLeft(IntConstants.Get(117463), (char)IntConstants.Get(117467)))));
                }
            }
            catch (Exception exception)
            {
                LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(27601), exception.Message));
                if (ScannerLogErrorsReader.Invoke(this))
                    LoggingConfigurator.LogErrorWithException(exception, StringTable.Get(27668));
            }
        }

        /// <summary>
        /// Looks for save-metadata blocks by a search value. A hit is kept only if the date read
        /// dateOffset bytes past it equals the save's current date.
        /// </summary>
        internal void LogDateOffsets(SaveMetadata metadata, int dateOffset = 76)
        {
            int searchValue = SaveMetadataCodeReader.Get(metadata);
            DateTime currentDate = SaveDateHolder.Get(metadata);
            LoggingConfigurator.TraceLogger.Debug(StringTable.Get(27731));

            try
            {
                // Every hit is taken as the start of a candidate block. The date lives at a fixed
                // offset from that start, 76 bytes unless the caller passes another value.
                IEnumerable<uint> addresses = this.FindAddresses<int>(searchValue);
                int isEmpty;
                if (addresses != null)
                    isEmpty = (addresses.Any() ? 1 : 0) == IntConstants.Get(54528) ? 1 : 0;
                else
                    isEmpty = IntConstants.Get(54532);

                if ((byte)isEmpty != 0)
                {
                    LoggingConfigurator.TraceLogger.Debug(StringTable.Get(27885));
                }
                else
                {
                    // Unlike the other methods, the base address is read only after hits have been
                    // found.
                    int baseAddress = MemoryAccess.GameProcess.BaseAddress;
                    foreach (int startAddress in addresses)
                    {
                        // Example: a hit at 0x1000 with the default offset reads the date at
                        // 0x104C. A table value, converted to bool, is passed to ReadDate as a
                        // flag.
                        DateTime dt2 = MemoryAccess.ReadDate(IdRecordFactory.CreateRecordFromId(startAddress + dateOffset), IntConstants.Get(54536) != 0);
                        int matches;
                        // Only the year, month and day are compared, so a time-of-day part in
                        // either date does not stop a match.
                        if (dt2.Year == currentDate.Year && dt2.Month == currentDate.Month)
                            matches = dt2.Day == currentDate.Day ? 1 : 0;
                        else
                            matches = IntConstants.Get(54540);

                        if ((byte)matches != 0)
                            LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(27938), (startAddress - baseAddress).ToString(StringTable.Get(19360)).PadLeft(IntConstants.Get(54544), (char)IntConstants.Get(54548))));
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingConfigurator.TraceLogger.Debug(StringConcatenation.Concatenate(StringTable.Get(27961), exception.Message));
                if (ScannerLogErrorsReader.Invoke(this))
                    LoggingConfigurator.LogErrorWithException(exception, StringTable.Get(28038));
            }
        }

        /// <summary>
        /// Finds startValue, keeps hits whose follower field equals expectedValue, moves back step
        /// strides to a candidate, and then follows two pointer levels. The label tags every log
        /// line so that several chains can be told apart.
        /// </summary>
        internal void TraceValueChain(string label, int step, uint startValue, uint expectedValue)
        {
            LoggingConfigurator.TraceLogger.Debug(StringJoiner.JoinThreeStrings(StringTable.Get(28162), label, StringTable.Get(28263)));

            try
            {
                int baseAddress = MemoryAccess.GameProcess.BaseAddress;
                // Unlike the other methods, all three searches here pass a table flag and
                // NullRegionList.Value to FindAddresses.
                IEnumerable<uint> ids = this.FindAddresses<uint>(startValue, IntConstants.Get(54552) != 0, NullRegionList.Value);
                int isEmpty;
                if (ids != null)
                    isEmpty = (ids.Any() ? 1 : 0) == IntConstants.Get(54556) ? 1 : 0;
                else
                    isEmpty = IntConstants.Get(54560);

                if ((byte)isEmpty != 0)
                {
                    LoggingConfigurator.TraceLogger.Debug(StringJoiner.JoinThreeStrings(StringTable.Get(28330), label, StringTable.Get(28361)));
                }
                else
                {
                    foreach (uint id in ids)
                    {
                        // Reads the uint at a fixed table offset past the hit and uses it to
                        // confirm the hit before any further searching.
                        uint nx = MemoryAccess.ReadUInt32(FlagSetFactory.CreateFlagSetFromUInt(id + (uint)IntConstants.Get(54564)));
                        if (nx == expectedValue)
                        {
                            // Moves back step strides of table size, computed in long and then
                            // truncated to uint. Example: with step 2 and stride S, a hit at X
                            // gives X - 2S. A step of 0 keeps the hit itself, and a negative step
                            // moves forward.
                            uint candidate = (uint)((long)id - step * IntConstants.Get(54568));
                            IEnumerable<uint> references = this.FindAddresses<uint>(candidate, IntConstants.Get(54572) != 0, NullRegionList.Value);
                            if ((byte)(references == null ? IntConstants.Get(54580) : (references.Any() ? 1 : 0) == IntConstants.Get(54576) ? 1 : 0) != 0)
                            {
                                // The same message prefix and label are used on every failure
                                // path. Only the suffix string shows which level found nothing.
                                LoggingConfigurator.TraceLogger.Debug(StringJoiner.JoinThreeStrings(StringTable.Get(28330), label, StringTable.Get(28442)));
                            }
                            else
                            {
                                foreach (uint reference in references)
                                {
                                    IEnumerable<uint> owners = this.FindAddresses<uint>(reference, IntConstants.Get(54584) != 0, NullRegionList.Value);
                                    if ((byte)(owners == null ? IntConstants.Get(54592) : (owners.Any() ? 1 : 0) == IntConstants.Get(54588) ? 1 : 0) != 0)
                                    {
                                        LoggingConfigurator.TraceLogger.Debug(StringJoiner.JoinThreeStrings(StringTable.Get(28330), label, StringTable.Get(28521)));
                                    }
                                    else
                                    {
                                        foreach (uint owner in owners)
                                        {
                                            // Reads a pointer stored a table distance before the
                                            // owner and rebases it. What gets logged is where that
                                            // pointer leads, not where the owner sits.
                                            int pointer = MemoryAccess.ReadInt32(FlagSetFactory.CreateFlagSetFromUInt(owner - (uint)IntConstants.Get(54596)));
                                            int deeper = pointer - baseAddress;
                                            LoggingConfigurator.TraceLogger.Debug(string.Format(StringTable.Get(28608), label, deeper.ToString(StringTable.Get(19360))));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message prefix and label are added to the exception message, so a failure
                // can be matched to the chain that raised it.
                LoggingConfigurator.TraceLogger.Debug(FourStringJoiner.JoinFour(StringTable.Get(28330), label, StringTable.Get(28754), ex.Message));
                if (ScannerLogErrorsReader.Invoke(this))
                    LoggingConfigurator.LogErrorWithException(ex, StringJoiner.JoinThreeStrings(StringTable.Get(28330), label, StringTable.Get(28795)));
            }
        }
    }
}
