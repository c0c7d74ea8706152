/*
 * Finds the game's data tables in memory once a scan starts. OnStarted turns each layout held by
 * the entity into an int key and asks the scanner for every address holding any of those values in
 * one pass. It then hands each key's candidate list to TryResolve. TryResolve reads a count a
 * fixed offset past each candidate and registers the first one whose count falls within the
 * caller's bounds with LayoutAddressSetter. Layouts are tried in a fixed order, and the first two can
 * end the run early; timing and read totals are logged only when the configuration switch is on.
 */
namespace App2 {
    using System.Collections.Generic;
    using System.Linq;

    internal sealed class TimedLookup : IStatusSink {
        private IDictionary<int, LinkedList<int>> indexLinks;

        /// <summary>
        /// The holder values set here are replaced by the constructor arguments, so every method
        /// sees the scanner and entity passed in.
        /// </summary>
        private MemoryScanner scanner = NullMemoryScanner.Reference;

        private EntityBase entity = NoEntityBase.Value;

        internal TimedLookup(MemoryScanner scanner, EntityBase entity) {
            this.scanner = scanner;
            this.entity = entity;
        }

        public void OnStarted() {
            // The stopwatch is replaced, started and later stopped only under the same IsEnabled
            // check, so both checks must stay in step or Stop runs on the holder's instance.
            System.Diagnostics.Stopwatch stopwatch = StopwatchHolder.Value;
            if (SingletonHolder183.IsEnabled(AppPaths.Configuration)) {
                stopwatch = new System.Diagnostics.Stopwatch();
                GameDatabase.LogMessage(StringTable.GetString(41099), (ActivityState)IntConstants.Get(60468));
                stopwatch.Start();
            }
            // Checked before any scanning: when Config converts to zero the outcome is fixed by a
            // constant, otherwise it depends on whether Output equals a constant. A nonzero result
            // returns at once, and a stopwatch already started is then never stopped or logged.
            if ((ListVTableSignatureReader.ToInt(entity.Config) == 0 ? IntConstants.Get(60476) : (ListVTableSignatureReader.ToInt(entity.Output) == IntConstants.Get(60472) ? 1 : 0)) != 0) {
                return;
            }
            var memoryScanner = scanner;
            // One slot per layout, fifteen in all, each holding that layout's int key; slot
            // positions come from constants, so a new layout needs both a larger array and its own
            // index.
            var arguments = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(60480));
            arguments[IntConstants.Get(60484)] = ListVTableSignatureReader.ToInt(entity.Config);
            arguments[IntConstants.Get(60488)] = ListVTableSignatureReader.ToInt(entity.Output);
            arguments[IntConstants.Get(60492)] = ListVTableSignatureReader.ToInt(entity.Input);
            arguments[IntConstants.Get(60496)] = ListVTableSignatureReader.ToInt(entity.Top);
            arguments[IntConstants.Get(60500)] = ListVTableSignatureReader.ToInt(entity.Right);
            arguments[IntConstants.Get(60504)] = ListVTableSignatureReader.ToInt(entity.Specular);
            arguments[IntConstants.Get(60508)] = ListVTableSignatureReader.ToInt(entity.Left);
            arguments[IntConstants.Get(60512)] = ListVTableSignatureReader.ToInt(entity.Front);
            arguments[IntConstants.Get(60516)] = ListVTableSignatureReader.ToInt(entity.Back);
            arguments[IntConstants.Get(60520)] = ListVTableSignatureReader.ToInt(entity.Ambient);
            arguments[IntConstants.Get(60524)] = ListVTableSignatureReader.ToInt(entity.Emissive);
            arguments[IntConstants.Get(60528)] = ListVTableSignatureReader.ToInt(entity.Diffuse);
            arguments[IntConstants.Get(60532)] = ListVTableSignatureReader.ToInt(entity.Primary);
            arguments[IntConstants.Get(60536)] = ListVTableSignatureReader.ToInt(entity.Secondary);
            arguments[IntConstants.Get(60540)] = ListVTableSignatureReader.ToInt(entity.Bottom);
            // One pass over memory maps every requested value to the list of addresses where it
            // was found. TryResolve looks entries up with the same ToInt conversion, so keys match
            // only while both sides use it.
            IDictionary<int, List<uint>> addressMap = memoryScanner.MapValueAddresses<int>(null, arguments);
            // When the scanner returns the shared NoIndexLists.IndexLists object, it is swapped
            // for an empty map so the later write for Input cannot alter that shared instance.
            // Every TryResolve on the empty map then finds no candidates.
            if (ReferenceEquals(addressMap, NoIndexLists.IndexLists)) addressMap = new Dictionary<int, List<uint>>();
            if (SingletonHolder183.IsEnabled(AppPaths.Configuration)) {
                stopwatch.Stop();
                GameDatabase.LogMessage(StringConcatenation.Concatenate(StringTable.GetString(41154), stopwatch.Elapsed.ToString()), (ActivityState)IntConstants.Get(60544));
                string message = StringTable.GetString(41185);
                int readCount = MemoryAccess.Session.ReadCount;
                GameDatabase.LogMessage(StringConcatenation.Concatenate(message, readCount.ToString(StringTable.GetString(19360))), (ActivityState)IntConstants.Get(60548));
            }
            // Config and Output are resolved first; when either result, taken as 0 or 1, equals
            // its constant, the method returns and no later layout is registered.
            if ((TryResolve(addressMap, entity.Config, IntConstants.Get(60552), IntConstants.Get(60556)) ? 1 : 0) == IntConstants.Get(60560)) return;
            if ((TryResolve(addressMap, entity.Output, IntConstants.Get(60564), IntConstants.Get(60568)) ? 1 : 0) == IntConstants.Get(60572)) return;
            // For Input a matching result triggers a second search for the Input value alone. Its
            // address list replaces whatever the first pass stored under that key, and TryResolve
            // is then retried with new bounds.
            if ((TryResolve(addressMap, entity.Input, IntConstants.Get(60576), IntConstants.Get(60580)) ? 1 : 0) == IntConstants.Get(60584)) {
                IEnumerable<uint> addresses = scanner.FindAddresses<int>(ListVTableSignatureReader.ToInt(entity.Input));
                addressMap[ListVTableSignatureReader.ToInt(entity.Input)] = addresses.ToList();
                bool inputResolved = TryResolve(addressMap, entity.Input, IntConstants.Get(60588), IntConstants.Get(60592));
            }
            // The remaining layouts are resolved in a fixed order, and a failure only leaves that
            // layout unregistered without stopping the others.
            bool topResolved = TryResolve(addressMap, entity.Top, IntConstants.Get(60596), IntConstants.Get(60600));
            TryResolve(addressMap, entity.Right, IntConstants.Get(60604), IntConstants.Get(60608));
            bool specularResolved = TryResolve(addressMap, entity.Specular, IntConstants.Get(60612), IntConstants.Get(60616));
            bool leftResolved = TryResolve(addressMap, entity.Left, IntConstants.Get(60620), IntConstants.Get(60624));
            bool frontResolved = TryResolve(addressMap, entity.Front, IntConstants.Get(60628), IntConstants.Get(60632));
            TryResolve(addressMap, entity.Back, IntConstants.Get(60636), IntConstants.Get(60640));
            bool ambientResolved = TryResolve(addressMap, entity.Ambient, IntConstants.Get(60644), IntConstants.Get(60648));
            bool emissiveResolved = TryResolve(addressMap, entity.Emissive, IntConstants.Get(60652), IntConstants.Get(60656));
            bool diffuseResolved = TryResolve(addressMap, entity.Diffuse, IntConstants.Get(60660), IntConstants.Get(60664));
            bool primaryResolved = TryResolve(addressMap, entity.Primary, IntConstants.Get(60668), IntConstants.Get(60672));
            TryResolve(addressMap, entity.Secondary, IntConstants.Get(60676), IntConstants.Get(60680));
            bool bottomResolved = TryResolve(addressMap, entity.Bottom, IntConstants.Get(60684), IntConstants.Get(60688));
        }

        public void OnStopped() {
        }

        /// <summary>
        /// Returns true at the first candidate whose count passes the bounds; the range 0 to
        /// 1000000 applies when a caller omits them.
        /// </summary>
        private bool TryResolve(IDictionary<int, List<uint>> addressMap, ObjectLayout layout, int minimum = 0, int maximum = 1000000) {
            List<uint> candidates = NullAddressList.Value;
            // A layout whose key equals the constant is answered straight away without reading
            // memory.
            if (ListVTableSignatureReader.ToInt(layout) == IntConstants.Get(60692)) return IntConstants.Get(60696) != 0; else {
                if (addressMap.TryGetValue(ListVTableSignatureReader.ToInt(layout), out candidates)) {
                    foreach (var address in candidates) {
                        // The candidate address plus a constant offset gives the location of the
                        // count read next.
                        var path = new PointerPath(address);
                        path.AddOffset(IntConstants.Get(60700));
                        int value = MemoryAccess.ReadInt32(FlagSetFactory.CreateFlagSetFromUInt(path.ChainAddress), IntConstants.Get(60704));
                        // Above minimum, the count must stay strictly below maximum: with the
                        // defaults, 250 passes while 1000000 fails. A count at or below minimum is
                        // decided by a constant.
                        if ((value <= minimum ? IntConstants.Get(60708) : (value < maximum ? 1 : 0)) != 0) {
                            // The first passing candidate wins, so the order of the scanner's list
                            // decides which address is registered when several qualify.
                            LayoutAddressSetter.Register(layout, path);
                            return IntConstants.Get(60712) != 0;
                        }
                    }
                }
                // Reached when the map has no entry for the key or no candidate passes.
                return IntConstants.Get(60716) != 0;
            }
        }
    }
}
