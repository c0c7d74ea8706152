/*
 * Reads lists of game objects out of the running game's memory and wraps each found address in an
 * instance of a requested type. LoadObjects asks a MemoryScanner for the addresses tied to a
 * layout, can time and log the scan, then builds one T per address and reports progress as it
 * goes. CreateObjectList instead follows a pointer path: it reads a count and a base pointer, then
 * reads consecutive pointer slots and wraps each one in a BaseObject subclass. ValidateReferences
 * steps through a window of candidate offsets around the context's base offset and logs those
 * whose affiliation or wage-contribution lists have a count in a plausible range.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class GameDatabase : IProgressReporter
    {
        #region Methods
        public List<T> LoadObjects<T>(ObjectLayout layout, string name, int maxCount = -1, bool reportProgress = true, bool verbose = false, MemoryScanner scanner = null)
        {
            // The list is created before any check, so every exit below returns this same instance
            // and callers never get null.
            List<T> list = (List<T>)typeof(List<T>).GetConstructor(Type.EmptyTypes).Invoke(ObjectArrayFactory.CreateObjectArray(IntConstants.Get(58108)));
            if (LayoutAddress.Get(layout) <= IntConstants.Get(58112))
                return list;
            // When scanner is the same object as NullMemoryScanner.Reference, a shared instance
            // from MemoryScanner.GetInstance replaces it, so later calls always have a scanner to
            // use.
            if ((object)scanner == (object)NullMemoryScanner.Reference) scanner = MemoryScanner.GetInstance(IntConstants.Get(58116) != 0);
            ReportProgress(IntConstants.Get(58120));
            SetProgressMaximum(IntConstants.Get(58124));
            if ((string.IsNullOrEmpty(name) ? 1 : 0) == IntConstants.Get(58128))
                SetStatus(StringJoiner.JoinThreeStrings(StringTable.Get(36599), name, StringTable.Get(36616)));
            Stopwatch stopwatch = StopwatchHolder.Default;
            // The same ScannerDebugModeReader test guards the stop and the timing log below, so the
            // stopwatch is only stopped and read when it was started here.
            if (ScannerDebugModeReader.Get(scanner))
            {
                stopwatch = new Stopwatch();
                stopwatch.Start();
                scanner.ClearLog();
            }
            // The order of this address list is the order of the returned objects, and its length
            // bounds how many are built.
            List<uint> list2 = scanner.GetAddresses(LayoutAddress.Get(layout), (byte)IntConstants.Get(58132));
            if (ScannerDebugModeReader.Get(scanner))
            {
                stopwatch.Stop();
                LogMessage(StringTable.Get(35931), (ActivityState)IntConstants.Get(58136));
                LogMessage(FourStringJoiner.JoinFour(StringTable.Get(36623), name, StringTable.Get(36644), LayoutAddress.Get(layout).ToString(StringTable.Get(19360))), (ActivityState)IntConstants.Get(58140));
                // The timing line is assembled in an object array and joined with string.Concat,
                // mixing table text with the address count and the elapsed time.
                object[] timing = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(58144));
                timing[IntConstants.Get(58148)] = StringTable.Get(36679);
                timing[IntConstants.Get(58152)] = list2.Count;
                timing[IntConstants.Get(58156)] = StringTable.Get(36452);
                timing[IntConstants.Get(58160)] = stopwatch.Elapsed.ToString();
                LogMessage(string.Concat(timing), (ActivityState)IntConstants.Get(58164));
            }
            // Null is tested first, so list2.Count is never read on a null list.
            if ((list2 == null ? IntConstants.Get(58172) : (list2.Count > IntConstants.Get(58168) ? 1 : 0)) != 0)
            {
                int num = list2.Count;
                if ((string.IsNullOrEmpty(name) ? 1 : 0) == IntConstants.Get(58176))
                {
                    if (reportProgress)
                    {
                        ReportProgress(IntConstants.Get(58180));
                        SetProgressMaximum(num);
                    }
                    else
                    {
                        ReportProgress(IntConstants.Get(58184));
                        SetProgressMaximum(IntConstants.Get(58188));
                    }
                    // Clamps num to the requested cap; for example, 5000 addresses with maxCount
                    // 1000 loads only the first 1000, while the other branch clamps to a fixed
                    // ceiling instead.
                    if ((maxCount == IntConstants.Get(58192) ? 1 : 0) == IntConstants.Get(58196))
                    {
                        if (num > maxCount)
                            num = maxCount;
                    }
                    else if (num > IntConstants.Get(58200))
                        num = IntConstants.Get(58204);
                    if ((verbose ? 1 : 0) == IntConstants.Get(58208))
                    {
                        if (SingletonHolder183.Get(AppPaths.Configuration))
                        {
                            object[] details = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(58212));
                            details[IntConstants.Get(58216)] = StringTable.Get(36698);
                            details[IntConstants.Get(58220)] = typeof(T).Name;
                            details[IntConstants.Get(58224)] = StringTable.Get(36719);
                            details[IntConstants.Get(58228)] = num;
                            LogMessage(string.Concat(details), (ActivityState)IntConstants.Get(58232));
                        }
                    }
                    // Looks for a constructor on T taking a single uint, the object's address;
                    // when the result equals ConstructorHolder.TypeConstructor, all constructors
                    // allowed by the binding flags are searched with the
                    // ConstructorParameterFilter predicate.
                    Type typeFromHandle = typeof(T);
                    Type[] types = TypeArrayFactory.Create(IntConstants.Get(58236));
                    types[IntConstants.Get(58240)] = Type.GetTypeFromHandle(UIntTypeHandle.GetUIntTypeHandle());
                    ConstructorInfo constructorInfo = typeFromHandle.GetConstructor(types);
                    if (ConstructorInfoComparer.AreEqual(constructorInfo, ConstructorHolder.TypeConstructor))
                    {
                        List<ConstructorInfo> list3 = typeof(T).GetConstructors((BindingFlags)IntConstants.Get(58244)).ToList();
                        // The predicate delegate is stored in a static cache on first use, so
                        // later calls for the same T reuse it.
                        constructorInfo = list3.Find(ConstructorParameterFilter<T>.ConstructorPredicateCache ?? (ConstructorParameterFilter<T>.ConstructorPredicateCache = ConstructorParameterFilter<T>.Instance.HasParameterOfType));
                    }
                    for (int i = IntConstants.Get(58248); i < num; i += IntConstants.Get(58272))
                    {
                        uint num2 = list2[i];
                        ConstructorInfo constructorInfo2 = constructorInfo;
                        object[] parameters = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(58252));
                        parameters[IntConstants.Get(58256)] = num2;
                        // Each address is the only constructor argument, so T must accept one
                        // value of that type.
                        T item = (T)constructorInfo2.Invoke(parameters);
                        list.Add(item);
                        // Progress is reported through the Revision distance test, and the index
                        // near num is checked separately so the final position is reported even
                        // when that test does not fire.
                        if ((i - Revision > IntConstants.Get(58260) ? IntConstants.Get(58268) : (i == num - IntConstants.Get(58264) ? 1 : 0)) != 0)
                        {
                            ReportProgress(i);
                        }
                    }
                    LogMessage(StringTable.Get(35931), (ActivityState)IntConstants.Get(58276));
                    return list;
                }
            }
            return list;
        }

        private CappedList<T> CreateObjectList<T>(PointerPath path, string name, int maxCount = -1, bool reportProgress = true, bool verbose = false) where T : BaseObject
        {
            CappedList<T> cappedList = new CappedList<T>(IntConstants.Get(58396));
            // The count is read from the path itself and the array base from the chain address;
            // the two reads together describe the pointer array walked below.
            int num = MemoryAccess.ReadInt32(NumericWrapperConverter.Convert(path), IntConstants.Get(58400));
            uint chainAddress = path.ChainAddress;
            uint num2 = MemoryAccess.ReadUInt32(FlagSetFactory.CreateFlagSetFromUInt(chainAddress));
            cappedList.SetAddress(chainAddress);
            // An oversized count returns the list empty but with its address already set, which is
            // how ValidateReferences drops implausible offsets.
            if (num > maxCount)
            {
                return cappedList;
            }
            for (int i = IntConstants.Get(58404); i < num; i += IntConstants.Get(58428))
            {
                // Slot i lives at base plus stride times i; with base B and stride S, the third
                // object (i = 2) is read from B + 2S, and the value found there is that object's
                // address.
                uint pointer = MemoryAccess.ReadUInt32(LongToNumericConverter.FromLong(num2 + IntConstants.Get(58408) * i));
                Type typeFromHandle = typeof(T);
                Type[] types = TypeArrayFactory.Create(IntConstants.Get(58412));
                types[IntConstants.Get(58416)] = Type.GetTypeFromHandle(UIntTypeHandle.GetUIntTypeHandle());
                ConstructorInfo constructorInfo = typeFromHandle.GetConstructor(types);
                object[] parameters = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(58420));
                parameters[IntConstants.Get(58424)] = pointer;
                T item = (T)constructorInfo.Invoke(parameters);
                cappedList.Add(item);
            }
            return cappedList;
        }

        private void ValidateReferences()
        {
            int num = IntConstants.Get(59036);
            LoggingConfigurator.TraceLogger.Error((object)StringConcatenation.Concatenate(StringTable.Get(37130), PointerPathBaseReader.Get(DataSourceAddressesReader.Get(context).BaseOffset).ToString(StringTable.Get(19360))));
            // The base offset goes through ulong and long before the subtraction, so a base of 16
            // with num 256 starts i at -240 instead of wrapping to a huge unsigned value.
            for (int i = (int)((long)(ulong)PointerPathBaseReader.Get(DataSourceAddressesReader.Get(context).BaseOffset) - num); (i > (int)((long)(ulong)PointerPathBaseReader.Get(DataSourceAddressesReader.Get(context).BaseOffset) + num) ? 1 : 0) == IntConstants.Get(59072); i += IntConstants.Get(59068))
            {
                PointerPath path = ResultCodeFactory.FromCode(i);
                // Only the affiliation pass adds this extra offset to each candidate path; the
                // wage-contribution pass below uses the raw path.
                path.AddOffset(IntConstants.Get(59040));
                CappedList<Affiliation> affiliations = this.CreateObjectList<Affiliation>(path, StringTable.Get(36884), IntConstants.Get(59044), IntConstants.Get(59048) != 0, IntConstants.Get(59052) != 0);
                // affiliations.First() would throw on an empty list, so the lower part of this
                // count test is what keeps empty results from reaching it.
                if ((affiliations.Count <= IntConstants.Get(59056) ? IntConstants.Get(59064) : (affiliations.Count < IntConstants.Get(59060) ? 1 : 0)) != 0)
                {
                    LoggingConfigurator.TraceLogger.Error((object)string.Format(StringTable.Get(37181), (object)i, (object)AffiliationIdReader.Get(affiliations.First())));
                }
            }
            LoggingConfigurator.TraceLogger.Error((object)StringTable.Get(37288));
            // The second pass walks the same window with the same num, so both passes probe
            // identical candidate offsets.
            for (int j = (int)((long)(ulong)PointerPathBaseReader.Get(DataSourceAddressesReader.Get(context).BaseOffset) - num); (j > (int)((long)(ulong)PointerPathBaseReader.Get(DataSourceAddressesReader.Get(context).BaseOffset) + num) ? 1 : 0) == IntConstants.Get(59104); j += IntConstants.Get(59100))
            {
                PointerPath path2 = ResultCodeFactory.FromCode(j);
                CappedList<WageContribution> contributions = this.CreateObjectList<WageContribution>(path2, StringTable.Get(36847), IntConstants.Get(59076), IntConstants.Get(59080) != 0, IntConstants.Get(59084) != 0);
                // The same two-part count test applies here, with its own bounds, before
                // contributions.First() is read.
                if ((contributions.Count <= IntConstants.Get(59088) ? IntConstants.Get(59096) : (contributions.Count < IntConstants.Get(59092) ? 1 : 0)) != 0)
                {
                    LoggingConfigurator.TraceLogger.Error((object)string.Format(StringTable.Get(37379), (object)j, (object)ContributionClubReader.Get(contributions.First())));
                }
            }
            // All probe output goes to the trace logger at Error level, and this closing message
            // marks the end of both passes.
            LoggingConfigurator.TraceLogger.Error((object)StringTable.Get(37496));
        }
        #endregion
    }
}
