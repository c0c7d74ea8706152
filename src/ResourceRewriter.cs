/*
 * Supplies a versioned data source that decides, for each game module and switch state, whether
 * its rewrite applies, and an attached entity that fills its own defaults when it is built. The
 * ResourceRewriter constructor first attaches a new DefaultsBuilder and then registers a one-item
 * name list. TryApply later walks a name list against the module's name to pick its result.
 * DefaultsBuilder's constructor sets flags and fixed settings, then loads many shared lookup
 * tables. It then builds paths based on the current module's identifier, assigns category modes,
 * and finally registers fourteen parts at values relative to that identifier.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace App2 {
    internal sealed class ResourceRewriter : VersionedDataSource {
        /// <summary>
        /// The defaults entity is attached before the name list is registered, so the builder's
        /// whole constructor chain (tables, paths, modes, parts) has already run when the list is
        /// passed in.
        /// </summary>
        public ResourceRewriter() {
            DataSourceAddressesSetter.Call(this, new ResourceRewriter.DefaultsBuilder(this));
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            names.Add(StringTable.GetString(16748));
            SupportedVersionsSetter.Call(this, names);
        }

        /// <summary>
        /// The enabled state is fixed by a stored constant: any non-zero value means enabled and
        /// zero means disabled. Nothing else is consulted.
        /// </summary>
        public override bool IsEnabled {
            get {
                return IntConstants.Get(26088) != 0;
            }
        }

        /// <summary>
        /// Returns early only when three checks pass: the state equals the stored value, the match
        /// flag ends equal to the stored value, and the prefix or Validate test sets apply. Every
        /// other case falls through, hands a new string (the module's name with one substring
        /// replaced) to DataSourceDescriptionSetter.Call, and returns the final constant.
        /// </summary>
        public override bool TryApply(ModuleInfo module, SwitchState state) {
            if ((int)state == IntConstants.Get(26092)) {
                bool matched = IntConstants.Get(26096) != 0;
                // The loop has no break, so every name is compared and each match sets matched to
                // the same value again. Several matches or duplicate names therefore give the same
                // outcome as one match, and an empty list leaves matched at its starting value.
                foreach (string name in SupportedVersionsReader.Call(this)) {
                    // The comparison mode is a StringComparison cast from a stored integer, so
                    // that value decides whether case or culture is ignored.
                    if (ModuleVersionReader.Invoke(module).Equals(name, (System.StringComparison)IntConstants.Get(26100)))
                        matched = IntConstants.Get(26104) != 0;
                }
                // matched is turned into 0 or 1 before the comparison, so the constant decides
                // whether this branch runs for a found name or for a missing one.
                if ((matched ? 1 : 0) == IntConstants.Get(26108)) {
                    // A module whose name starts with the stored prefix takes Validate()'s result,
                    // as 0 or 1, compared with a constant. Any other module gets a fixed answer,
                    // and Validate is not called for it.
                    bool apply = ModuleVersionReader.Invoke(module).StartsWith(StringTable.GetString(16735))
                        ? (Validate() ? 1 : 0) == IntConstants.Get(26112)
                        : IntConstants.Get(26116) != 0;
                    if (apply)
                        return IntConstants.Get(26120) != 0;
                }
            }
            // This line is reached on every path that did not return above, including any state
            // other than the stored one.
            DataSourceDescriptionSetter.Call(this, ModuleVersionReader.Invoke(module).Replace(StringTable.GetString(16702), StringTable.GetString(16705)));
            return IntConstants.Get(26124) != 0;
        }

        private sealed class DefaultsBuilder : EntityBase {
            internal DefaultsBuilder(IDataSource source) {
                // Flags are set before Initialize() runs, and the fixed settings are set right
                // after it.
                EntityFlags.Set(this, (byte)IntConstants.Get(117115));
                Initialize();
                SettingsTable.Option27 = IntConstants.Get(117119);
                SettingsTable.Option28 = IntConstants.Get(117123);
                Revision = (uint)IntConstants.Get(117127);
                ConfigValues2.IntValueThird = IntConstants.Get(117131);
                ConfigValues2.IntValueFirst = IntConstants.Get(117135);
                ConfigValues2.IntValueSecond = IntConstants.Get(117139);
                // AssignModes runs after LoadTables, so its writes to ConstantTable,
                // NumericSettings, SettingsTable, MixedValueTable and PrimaryValues are the last
                // this constructor makes to those members. RegisterParts runs last, after every
                // path exists.
                LoadTables();
                BuildExtent();
                BuildTargets();
                AssignModes();
                BuildPoints();
                RegisterParts();
            }
            /// <summary>
            /// Calls each shared table's loader once, in a fixed sequence. Several of these tables
            /// are also written by the constructor before this call or by AssignModes after it.
            /// </summary>
            private void LoadTables() {
                ConfigValues2.LoadSecondaryValues();
                ShortConstants.ReloadShortValues();
                MixedValues.LoadSecondSet();
                ByteValues.LoadValues();
                ByteTableThree.LoadBytes();
                ByteTableFour.LoadBytes();
                FlagTable2.LoadFlagTable();
                ByteTable.LoadEntries();
                ExtraSettings.LoadModes();
                ReservedValues.LoadReservedValues();
                MidOpcodeTable.LoadMidCodes();
                ConstantTableA.InitializePrimary();
                ByteTableOne.LoadBytes();
                SignedOpcodeTable.LoadSignedCodes();
                ByteSettingsLoader.LoadAlternateDefaults();
                SecondaryOpcodeTable.LoadLowCodes();
                TacticFamiliarityOffsets.LoadConfigValues();
                ValueTable.ApplySecondaryOffsets();
                ConstantTable.InitializeSecondGroup();
                ConfigValues.LoadSecondaryValues();
                ByteTableFive.LoadBytes();
                MixedValueTable.LoadAllSlots();
                SlotTable.LoadFirstSlots();
                ShortTable.Initialize();
                ControlValues.LoadControlValues();
                FlagSettings.ApplyFirstSet();
                PrimaryValues.LoadPrimaryBatchOne();
                ValueTable2.LoadValueSetA();
                CodeTable.LoadQuaternary();
                ExtendedConstants.InitializeExtended();
                SettingsTable.LoadFirstBlock();
                NumericSettings.LoadPrimary();
                ModeTable.ApplyModeSecond();
                ShortTableOne.LoadSecondBatch();
                FlagByteValues.LoadFlagValues();
            }

            /// <summary>
            /// Every value here is based on MemoryAccess.CurrentModule.Identifier, which is read
            /// anew on each use. Extent and the keyframes fold a constant into that identifier:
            /// with an identifier of 1000 and a constant of 24, Extent comes from code 1024.
            /// </summary>
            private void BuildExtent() {
                Extent = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(116955));
                // A new list replaces any previous one, so keyframes never accumulate, and their
                // order is the order in which they are added.
                Keyframes = new System.Collections.Generic.List<DayFirstDate>();
                Keyframes.Add(IntToValueConverter.ToValue(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(116959)));
                Keyframes.Add(IntToValueConverter.ToValue(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(116963)));
                Keyframes.Add(IntToValueConverter.ToValue(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(116967)));
                // Center starts at the bare identifier and gets four offsets appended in turn.
                // Extent, by contrast, folds its single constant into the starting value.
                Center = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier);
                Center.AddOffset(IntConstants.Get(116971));
                Center.AddOffset(IntConstants.Get(116975));
                Center.AddOffset(IntConstants.Get(116979));
                Center.AddOffset(IntConstants.Get(116983));
            }

            /// <summary>
            /// Five targets fold a constant into the identifier. Anchor and Velocity instead start
            /// from the bare identifier and carry one and two appended offsets.
            /// </summary>
            private void BuildTargets() {
                Tangent = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(116987));
                Target = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(116991));
                Normal = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(116995));
                Binormal = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(116999));
                Origin = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier + IntConstants.Get(117003));
                Anchor = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier);
                Anchor.AddOffset(IntConstants.Get(117007));
                Velocity = ResultCodeFactory.FromCode(MemoryAccess.CurrentModule.Identifier);
                Velocity.AddOffset(IntConstants.Get(117011));
                Velocity.AddOffset(IntConstants.Get(117015));
            }

            /// <summary>
            /// Each of the fourteen parts is passed the sum of its own constant and the module
            /// identifier. Integer addition makes the operand order irrelevant.
            /// </summary>
            private void RegisterParts() {
                VTableSignatureSetter.Invoke(Config, IntConstants.Get(117019) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Input, IntConstants.Get(117023) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Output, IntConstants.Get(117027) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Left, IntConstants.Get(117031) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Right, IntConstants.Get(117035) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Top, IntConstants.Get(117039) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Bottom, IntConstants.Get(117043) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Front, IntConstants.Get(117047) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Back, IntConstants.Get(117051) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Primary, IntConstants.Get(117055) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Secondary, IntConstants.Get(117059) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Ambient, IntConstants.Get(117063) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Diffuse, IntConstants.Get(117067) + MemoryAccess.CurrentModule.Identifier);
                VTableSignatureSetter.Invoke(Specular, IntConstants.Get(117071) + MemoryAccess.CurrentModule.Identifier);
            }


            /// <summary>
            /// Each mode is a CategoryKind cast from a stored integer. The cast is not
            /// range-checked, so a value outside the enum's named members is stored as it is.
            /// </summary>
            private void AssignModes() {
                ConstantTable.PrimaryMode = (CategoryKind)IntConstants.Get(117075);
                ConstantTable.SecondaryMode = (CategoryKind)IntConstants.Get(117079);

                NumericSettings.Category = (CategoryKind)IntConstants.Get(117083);

                SettingsTable.Option35 = (CategoryKind)IntConstants.Get(117087);
                MixedValueTable.ModeValue = (CategoryKind)IntConstants.Get(117091);

                PrimaryValues.Resolver = (CategoryKind)IntConstants.Get(117095);
            }


            /// <summary>
            /// Points is replaced with a fresh list holding two paths in fixed order: index 0 has
            /// one offset and index 1 has two. Pivot is kept outside that list. These paths use the
            /// PointerPath constructor directly rather than ResultCodeFactory.FromCode.
            /// </summary>
            private void BuildPoints() {
                Points = new System.Collections.Generic.List<PointerPath>();

                PointerPath first = new PointerPath(MemoryAccess.CurrentModule.Identifier);
                first.AddOffset(IntConstants.Get(117099));

                PointerPath second = new PointerPath(MemoryAccess.CurrentModule.Identifier);
                second.AddOffset(IntConstants.Get(117103));

                second.AddOffset(IntConstants.Get(117107));
                Points.Add(first);
                Points.Add(second);

                Pivot = new PointerPath(MemoryAccess.CurrentModule.Identifier);
                Pivot.AddOffset(IntConstants.Get(117111));
            }
        }
    }


}
