/*
 * Holds the shared state and checks for version-specific data sources, with plain properties for
 * versions, loading method, description and memory addresses, and constant-backed flags. Validate
 * searches the keyframes held for this instance in DataSourceAddresses, and IsAcceptableKeyframe
 * records the first accepted one as current. Verify reads one 32-bit value from the extent's final
 * address and tests it against a constant threshold. Rejected values are written to the trace
 * logger at debug level.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using log4net;
namespace App2
{
    internal abstract class VersionedDataSource : IDataSource
    {
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> supportedVersionsField;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool dataFullyLoadedField;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IStatusSink selectedLoadingMethodField;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string descriptionField;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EntityBase memoryAddressesField;
        public abstract bool TryApply(ModuleInfo moduleInfo, SwitchState switchState);
        protected VersionedDataSource()
            : base()
        {
        }
        public List<string> SupportedVersions
        {
            get
            {
                return this.supportedVersionsField;
            }
            set
            {
                this.supportedVersionsField = value;
            }
        }
        /// <summary>
        /// Each constant-backed flag becomes a bool by comparing the stored integer with zero, so
        /// any nonzero value means true.
        /// </summary>
        public virtual bool IsEnabled
        {
            get { return IntConstants.Get(26172) != 0; }
        }
        public bool DataFullyLoaded
        {
            get
            {
                return this.dataFullyLoadedField;
            }
            set
            {
                this.dataFullyLoadedField = value;
            }
        }
        public IStatusSink SelectedLoadingMethod
        {
            get
            {
                return this.selectedLoadingMethodField;
            }
            set
            {
                this.selectedLoadingMethodField = value;
            }
        }
        public virtual DataSourceActivityState CurrentInfo
        {
            get
            {
                // The cast does no range check, so whatever integer is stored comes back as an
                // DataSourceActivityState.
                return (DataSourceActivityState)IntConstants.Get(26176);
            }
        }
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        public virtual bool Validate()
        {
            List<DayFirstDate> keyframes = DataSourceAddresses.Get(this).Keyframes;
            // This compares object identity, not contents: only when the list is the very same
            // object as RecordList.Records is the search skipped, logged, and the result taken
            // from a constant.
            if (ReferenceEquals(keyframes, RecordList.Records))
            {
                LoggingConfigurator.TraceLogger.Debug(StringTable.GetString(16802));
                return IntConstants.Get(26180) != 0;
            }
            // Any stops at the first accepted keyframe, so later ones are never read; an empty
            // list gives false and leaves CurrentKeyframe unchanged.
            return keyframes.Any(this.IsAcceptableKeyframe);
        }
        public virtual bool Verify()
        {
            int value = MemoryAccess.ReadInt32(FlagSetFactory.CreateFlagSetFromUInt(DataSourceAddresses.Get(this).Extent.FinalAddress));
            // Only values strictly above the threshold skip the log; a value equal to it takes the
            // logging branch.
            if (value > IntConstants.Get(26184))
            {
                return IntConstants.Get(26188) != 0;
            }
            LoggingConfigurator.TraceLogger.Debug(string.Format(StringTable.GetString(16839), value));
            return IntConstants.Get(26192) != 0;
        }
        public virtual bool IsReady
        {
            get
            {
                return IntConstants.Get(26196) != 0;
            }
        }
        public EntityBase MemoryAddresses
        {
            get
            {
                return this.memoryAddressesField;
            }
            set
            {
                this.memoryAddressesField = value;
            }
        }
        private bool IsAcceptableKeyframe(DayFirstDate item)
        {
            System.DateTime dt = MemoryAccess.ReadDateTime(FlagSetFactory.CreateFlagSetFromUInt(item.ChainAddress), DaysFirstReader.Get(item));
            // Years up to and including the first limit get a fixed answer; later years pass only
            // when strictly below the second limit, so that year itself fails.
            bool accepted = dt.Year <= IntConstants.Get(26200)
                ? IntConstants.Get(26208) != 0
                : dt.Year < IntConstants.Get(26204);
            if (accepted)
            {
                // This is how Validate's search leaves the chosen keyframe on the holder for this
                // instance.
                DataSourceAddresses.Get(this).CurrentKeyframe = item;
                return IntConstants.Get(26212) != 0;
            }
            LoggingConfigurator.TraceLogger.Debug(string.Format(StringTable.GetString(16880), dt.ToString()));
            return IntConstants.Get(26216) != 0;
        }
    }
}
