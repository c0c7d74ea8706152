#pragma warning disable 1591

namespace App2 {
    /// <summary>
    /// Shared is static readonly, so only an initializer or static constructor inside
    /// ServiceHolder01 may assign it, and an assignment from anywhere else will not build. Every
    /// reader in the process sees the same single value.
    /// </summary>
    internal sealed class ServiceHolder01 {
        internal static readonly ServiceHolder01 Shared;
    }
    internal sealed class ServiceHolder02 {
        internal static readonly ServiceHolder02 Shared;
    }
    /// <summary>
    /// Because the class is sealed, nothing can derive from it, so the protected half of protected
    /// internal grants no extra reach. Instance is therefore reachable exactly like an internal
    /// member: from anywhere in this assembly and from nowhere outside it.
    /// </summary>
    internal sealed class ServiceHolder03 {
        protected internal static readonly ServiceHolder03 Instance;
    }
    internal sealed class ServiceHolder04 {
        protected internal static readonly ServiceHolder04 Instance;
    }
    internal sealed class ServiceHolder05 {
        protected internal static readonly ServiceHolder05 Instance;
    }
    internal sealed class ServiceHolder06 {
        protected internal static readonly ServiceHolder06 Instance;
    }
    internal sealed class ServiceHolder07 {
        internal static readonly ServiceHolder07 Shared;
    }
    internal sealed class ServiceHolder08 {
        protected internal static readonly ServiceHolder08 Instance;
    }
    internal sealed class ServiceHolder09 {
        internal static readonly ServiceHolder09 Shared;
    }
    /// <summary>
    /// Value is a plain mutable static field, so one assignment swaps the stadium for every reader
    /// at once. Code that copied the earlier value keeps working with that earlier one. Reads
    /// before the first assignment get the type's default.
    /// </summary>
    internal sealed class StadiumHolder {
        internal static global::FMRTE_Framework.GameObjects.Stadium Value;
    }
    internal sealed class ServiceHolder11 {
        protected internal static readonly ServiceHolder11 Instance;
    }
    internal sealed partial class ClubShortNameReader {
        /// <summary>
        /// Instance and Shared are two independent fields of the same type. Setting one never sets
        /// the other, so code that reads through different names can see different values.
        /// </summary>
        protected internal static readonly ClubShortNameReader Instance;
        internal static readonly ClubShortNameReader Shared;
    }
    internal sealed class ServiceHolder13 {
        protected internal static readonly ServiceHolder13 Instance;
    }
    internal sealed class ServiceHolder14 {
        protected internal static readonly ServiceHolder14 Instance;
    }
    /// <summary>
    /// This state can change in two ways: the field can be pointed at a new List, or the current
    /// List can be added to or cleared in place. List&lt;T&gt; does not coordinate concurrent
    /// writers, and a foreach over it throws InvalidOperationException if the list changes during
    /// the loop. All changes should therefore come from one thread, or the caller must coordinate
    /// them.
    /// </summary>
    internal sealed class ContinentTransferHolder {
        internal static global::System.Collections.Generic.List<global::FMRTE_Framework.GameObjects.ContinentTransferPreference> Value;
    }
    /// <summary>
    /// The values are fixed at 0, 1 and 2. An unassigned field of this type, or
    /// default(RegistrationState), is First because First is 0. Casting an int such as 3 still
    /// succeeds but yields a value with no name, and Enum.IsDefined reports false for it. The
    /// exceptions name the first two Unknown and CountryLoad.
    /// </summary>
    internal enum RegistrationState {
        First = 0,
        Second = 1,
        Third = 2,
        Unknown = First,
        CountryLoad = Second,
    }
    /// <summary>
    /// Holds one shared TableHeader reference. Replacing it affects every reader that looks up
    /// Value afterwards. Readers that kept the earlier reference are not notified.
    /// </summary>
    internal sealed class CatalogHolder {
        internal static global::App2.TableHeader Value;
    }
    internal sealed class ServiceHolder18 {
        protected internal static readonly ServiceHolder18 Instance;
    }
    internal sealed partial class SponsorEditorInitializer {
        internal static readonly SponsorEditorInitializer Shared;
    }
    /// <summary>
    /// The eight members are numbered 0 through 7 without gaps, so (SlotKind)i gives a named member
    /// for any i in that range. For example, (SlotKind)3 is Delta and (int)SlotKind.Theta is 7. An
    /// int outside 0 to 7 still casts without error but matches no name. Because each number is
    /// written out, adding a member never renumbers the existing ones, so stored integers keep
    /// their meaning.
    /// </summary>
    internal enum SlotKind {
        Alpha = 0,
        Beta = 1,
        Gamma = 2,
        Delta = 3,
        Epsilon = 4,
        Zeta = 5,
        Eta = 6,
        Theta = 7,
    }
    internal sealed partial class WindowWidthReader {
        protected internal static readonly WindowWidthReader Instance;
    }
    internal sealed class ServiceHolder22 {
        protected internal static readonly ServiceHolder22 Instance;
    }
    internal sealed partial class PersonalityGroupOfPerson {
        protected internal static readonly PersonalityGroupOfPerson Instance;
    }
    internal sealed class ServiceHolder24 {
        internal static readonly ServiceHolder24 Shared;
    }
    internal sealed class ServiceHolder25 {
        protected internal static readonly ServiceHolder25 Instance;
    }
    internal sealed class ServiceHolder26 {
        protected internal static readonly ServiceHolder26 Instance;
    }
    internal sealed partial class CoachingGoalkeepingHandlingReader {
        protected internal static readonly CoachingGoalkeepingHandlingReader Instance;
    }
    internal sealed partial class SearchOption3Reader {
        protected internal static readonly SearchOption3Reader Instance;
    }
    internal sealed partial class TechnicalCopyCornersSetter {
        protected internal static readonly TechnicalCopyCornersSetter Instance;
    }
    internal sealed class ServiceHolder30 {
        protected internal static readonly ServiceHolder30 Instance;
    }
    internal sealed class ServiceHolder31 {
        internal static readonly ServiceHolder31 Shared;
    }
    internal sealed class ServiceHolder32 {
        protected internal static readonly ServiceHolder32 Instance;
    }
    internal sealed class ServiceHolder33 {
        protected internal static readonly ServiceHolder33 Instance;
    }
    internal sealed partial class GoalkeepingCopyCommunicationSetter {
        protected internal static readonly GoalkeepingCopyCommunicationSetter Instance;
    }
    internal sealed class ServiceHolder35 {
        protected internal static readonly ServiceHolder35 Instance;
    }
    internal sealed class ServiceHolder36 {
        protected internal static readonly ServiceHolder36 Instance;
    }
    internal sealed partial class ThresholdBand1 {
        protected internal static readonly ThresholdBand1 Instance;
        internal static readonly ThresholdBand1 Shared;
    }
    internal sealed partial class Portrait6Name {
        protected internal static readonly Portrait6Name Instance;
    }
    internal sealed class ServiceHolder39 {
        protected internal static readonly ServiceHolder39 Instance;
    }
    internal sealed class ServiceHolder40 {
        protected internal static readonly ServiceHolder40 Instance;
    }
    internal sealed partial class CoachTacticalSittingBackReader {
        protected internal static readonly CoachTacticalSittingBackReader Instance;
    }
    internal sealed class ServiceHolder42 {
        protected internal static readonly ServiceHolder42 Instance;
    }
    internal sealed class ServiceHolder43 {
        protected internal static readonly ServiceHolder43 Instance;
    }
    /// <summary>
    /// Invoking Value while it is unassigned throws NullReferenceException, so callers should check
    /// it first. Plain assignment replaces every earlier handler, whereas += combines handlers into
    /// one multicast delegate that calls them in the order they were added. If a handler throws,
    /// the handlers after it do not run.
    /// </summary>
    internal sealed class CallbackHolder {
        internal static global::System.Action<object> Value;
    }
    internal sealed partial class StaffJobSetter {
        protected internal static readonly StaffJobSetter Instance;
    }
    internal sealed class ServiceHolder46 {
        protected internal static readonly ServiceHolder46 Instance;
    }
    internal sealed partial class StadiumUpgradeStartDateReader {
        protected internal static readonly StadiumUpgradeStartDateReader Instance;
    }
    internal sealed partial class PlayerListColumnsSetter {
        protected internal static readonly PlayerListColumnsSetter Instance;
    }
    internal sealed partial class SearchOption4Setter {
        protected internal static readonly SearchOption4Setter Instance;
    }
    internal sealed class ServiceHolder50 {
        protected internal static readonly ServiceHolder50 Instance;
    }
    internal sealed class ServiceHolder51 {
        protected internal static readonly ServiceHolder51 Instance;
    }
    internal sealed partial class IgnoredStaffSetter {
        protected internal static readonly IgnoredStaffSetter Instance;
    }
    internal sealed partial class GoalkeeperThrowingReader {
        protected internal static readonly GoalkeeperThrowingReader Instance;
    }
    internal sealed class ServiceHolder54 {
        protected internal static readonly ServiceHolder54 Instance;
        internal static readonly ServiceHolder54 Shared;
    }
    internal sealed class ServiceHolder55 {
        protected internal static readonly ServiceHolder55 Instance;
    }
    internal sealed class ServiceHolder56 {
        protected internal static readonly ServiceHolder56 Instance;
    }
    internal sealed class ServiceHolder57 {
        protected internal static readonly ServiceHolder57 Instance;
    }
    internal sealed partial class PhysicalPaceSetter {
        protected internal static readonly PhysicalPaceSetter Instance;
    }
    internal sealed class ServiceHolder59 {
        internal static readonly ServiceHolder59 Shared;
    }
    internal sealed class ServiceHolder60 {
        internal static readonly ServiceHolder60 Shared;
    }
    internal sealed partial class CoachTacticalFlamboyanceSetter {
        protected internal static readonly CoachTacticalFlamboyanceSetter Instance;
    }
    /// <summary>
    /// Holds one shared BonusEditor. Any code in the assembly may replace it. Code that should act
    /// on the current editor must read Value each time rather than keep an earlier copy.
    /// </summary>
    internal sealed class ValueRegistryHolder {
        internal static global::App2.BonusEditor Value;
    }
    internal sealed class ServiceHolder63 {
        protected internal static readonly ServiceHolder63 Instance;
    }
    internal sealed class ServiceHolder64 {
        internal static readonly ServiceHolder64 Shared;
    }
    internal sealed class ServiceHolder65 {
        internal static readonly ServiceHolder65 Shared;
    }
    internal sealed class ServiceHolder66 {
        protected internal static readonly ServiceHolder66 Instance;
    }
    internal sealed partial class PhysicalAccelerationSetter {
        protected internal static readonly PhysicalAccelerationSetter Instance;
    }
    internal sealed class ServiceHolder68 {
        protected internal static readonly ServiceHolder68 Instance;
    }
    internal sealed class ServiceHolder69 {
        internal static readonly ServiceHolder69 Shared;
    }
    internal sealed partial class WageContributionFooClubReader {
        internal static readonly WageContributionFooClubReader Shared;
        protected internal static readonly WageContributionFooClubReader Instance;
    }
    internal sealed class ServiceHolder71 {
        protected internal static readonly ServiceHolder71 Instance;
    }
    internal sealed class ServiceHolder72 {
        protected internal static readonly ServiceHolder72 Instance;
    }
    internal sealed partial class StaffRoleTextReader {
        protected internal static readonly StaffRoleTextReader Instance;
    }
    /// <summary>
    /// Unlike the writable Value fields in this namespace, this Value is static readonly. Only
    /// ServiceHolder74's own initializer or static constructor can set it, so outside code can read
    /// it but never replace it.
    /// </summary>
    internal sealed class ServiceHolder74 {
        internal static readonly ServiceHolder74 Value;
    }
    internal sealed class ServiceHolder75 {
        protected internal static readonly ServiceHolder75 Instance;
    }
    internal sealed partial class GoalkeeperRushingOutSetter {
        protected internal static readonly GoalkeeperRushingOutSetter Instance;
    }
    /// <summary>
    /// Holds the transfer date last assigned by any part of the assembly. Because the field is
    /// shared and writable, a reader that needs a consistent date across several steps should read
    /// it once into a local and work from that local.
    /// </summary>
    internal sealed class TransferDateHolder {
        internal static global::FMRTE_Framework.GameObjects.TransferDate Value;
    }
    internal sealed class ServiceHolder78 {
        internal static readonly ServiceHolder78 Shared;
    }
    /// <summary>
    /// A WPF Application is tied to the thread that owns its dispatcher, and keeping a reference
    /// here does not change that. Code on any other thread must reach its members through its
    /// Dispatcher, for example with Invoke or BeginInvoke.
    /// </summary>
    internal sealed class ApplicationHolder {
        internal static global::System.Windows.Application Value;
    }
    internal sealed class ServiceHolder80 {
        internal static readonly ServiceHolder80 Shared;
    }
    internal sealed partial class ExportCommonNameReader {
        protected internal static readonly ExportCommonNameReader Instance;
    }
    internal sealed class ServiceHolder82 {
        protected internal static readonly ServiceHolder82 Instance;
    }
    internal sealed partial class CoachTacticalWidthReader {
        protected internal static readonly CoachTacticalWidthReader Instance;
    }
    internal sealed class ServiceHolder84 {
        protected internal static readonly ServiceHolder84 Instance;
    }
    internal sealed class ServiceHolder85 {
        internal static readonly ServiceHolder85 Shared;
    }
    internal sealed class ServiceHolder86 {
        protected internal static readonly ServiceHolder86 Instance;
    }
    internal sealed class ServiceHolder87 {
        protected internal static readonly ServiceHolder87 Instance;
    }
    internal sealed class ServiceHolder88 {
        protected internal static readonly ServiceHolder88 Instance;
    }
    internal sealed class ServiceHolder89 {
        protected internal static readonly ServiceHolder89 Instance;
    }
    internal sealed partial class InjuryIdReader {
        protected internal static readonly InjuryIdReader Instance;
    }
    internal sealed class ServiceHolder91 {
        protected internal static readonly ServiceHolder91 Instance;
    }
    internal sealed class ServiceHolder92 {
        protected internal static readonly ServiceHolder92 Instance;
    }
    internal sealed class ServiceHolder93 {
        protected internal static readonly ServiceHolder93 Instance;
    }
    internal sealed partial class FullNameReader {
        protected internal static readonly FullNameReader Instance;
        internal static readonly FullNameReader Shared;
    }
    internal sealed partial class SearchOption6Setter {
        protected internal static readonly SearchOption6Setter Instance;
    }
    internal sealed class ServiceHolder96 {
        protected internal static readonly ServiceHolder96 Instance;
    }
    internal sealed class ServiceHolder97 {
        protected internal static readonly ServiceHolder97 Instance;
    }
    internal sealed class ServiceHolder98 {
        protected internal static readonly ServiceHolder98 Instance;
    }
    internal sealed partial class HiddenVersatilityReader {
        protected internal static readonly HiddenVersatilityReader Instance;
    }
    internal sealed class ServiceHolder100 {
        protected internal static readonly ServiceHolder100 Instance;
    }
    internal sealed class ServiceHolder101 {
        internal static readonly ServiceHolder101 Shared;
    }
    internal sealed class ServiceHolder102 {
        protected internal static readonly ServiceHolder102 Instance;
    }
    internal sealed class ServiceHolder103 {
        protected internal static readonly ServiceHolder103 Instance;
    }
    internal sealed class ServiceHolder104 {
        protected internal static readonly ServiceHolder104 Instance;
    }
    internal sealed class ServiceHolder105 {
        internal static readonly ServiceHolder105 Shared;
    }
    /// <summary>
    /// The whole sponsor list can be swapped by any code in the assembly, so code that caches the
    /// list must reread Value to see a replacement. Any cap on its size comes from CappedList
    /// itself and is not enforced by this holder.
    /// </summary>
    internal sealed class SponsorListHolder {
        internal static global::App2.CappedList<global::FMRTE_Framework.GameObjects.Sponsor> Value;
    }
    internal sealed class ServiceHolder107 {
        internal static readonly ServiceHolder107 Shared;
    }
    internal sealed class ServiceHolder108 {
        protected internal static readonly ServiceHolder108 Instance;
    }
    internal sealed class ServiceHolder109 {
        internal static readonly ServiceHolder109 Shared;
    }
    internal sealed partial class StaffByteEighthSetter {
        protected internal static readonly StaffByteEighthSetter Instance;
    }
    internal sealed partial class StaffRiskAndByteSeventhReader {
        protected internal static readonly StaffRiskAndByteSeventhReader Instance;
    }
    /// <summary>
    /// ArrayList stores every item as object, so value types are boxed on insert and readers must
    /// cast each item back. A cast to the wrong type throws InvalidCastException. Items of mixed
    /// types can sit side by side, so each reader must agree with the writers on what goes in.
    /// </summary>
    internal sealed class ArrayListHolder {
        internal static global::System.Collections.ArrayList Value;
    }
    internal sealed class ServiceHolder113 {
        protected internal static readonly ServiceHolder113 Instance;
    }
    internal sealed class ServiceHolder114 {
        internal static readonly ServiceHolder114 Shared;
    }
    internal sealed partial class TransferBidAmountSetter {
        protected internal static readonly TransferBidAmountSetter Instance;
    }
    internal sealed class ServiceHolder116 {
        protected internal static readonly ServiceHolder116 Instance;
    }
    /// <summary>
    /// The list is shared and mutable in the same way as the continent preferences. To remove
    /// clauses while looping, iterate over a copy such as new List&lt;PlayerClause&gt;(Value) and
    /// edit the original.
    /// </summary>
    internal sealed class PlayerClauseHolder {
        internal static global::System.Collections.Generic.List<global::FMRTE_Framework.GameObjects.PlayerClause> Value;
    }
    internal sealed class ServiceHolder118 {
        internal static readonly ServiceHolder118 Shared;
    }
    internal sealed class ServiceHolder119 {
        protected internal static readonly ServiceHolder119 Instance;
    }
    internal sealed class ServiceHolder120 {
        internal static readonly ServiceHolder120 Shared;
    }
    internal sealed partial class StadiumUpgradeReducedSeatsReader {
        protected internal static readonly StadiumUpgradeReducedSeatsReader Instance;
    }
    internal sealed class ServiceHolder122 {
        protected internal static readonly ServiceHolder122 Instance;
    }
    internal sealed class ServiceHolder123 {
        protected internal static readonly ServiceHolder123 Instance;
    }
    internal sealed partial class CoachTacticalAttackingSetter {
        protected internal static readonly CoachTacticalAttackingSetter Instance;
    }
    internal sealed class ServiceHolder125 {
        protected internal static readonly ServiceHolder125 Instance;
    }
    internal sealed partial class MentalGroupOfPlayer {
        protected internal static readonly MentalGroupOfPlayer Instance;
    }
    internal sealed class ServiceHolder127 {
        protected internal static readonly ServiceHolder127 Instance;
    }
    internal sealed class ServiceHolder128 {
        internal static readonly ServiceHolder128 Shared;
    }
    internal sealed class ServiceHolder129 {
        internal static readonly ServiceHolder129 Shared;
    }
    internal sealed class ServiceHolder130 {
        protected internal static readonly ServiceHolder130 Instance;
    }
    internal sealed class ServiceHolder131 {
        internal static readonly ServiceHolder131 Shared;
    }
    internal sealed class ServiceHolder132 {
        internal static readonly ServiceHolder132 Shared;
    }
    internal sealed partial class StaffDetailsViewInitializer {
        internal static readonly StaffDetailsViewInitializer Shared;
    }
    internal sealed partial class GamerAtAddress {
        internal static readonly GamerAtAddress Shared;
    }
    internal sealed class ServiceHolder135 {
        protected internal static readonly ServiceHolder135 Instance;
    }
    internal sealed partial class ChairmanBusinessReader {
        protected internal static readonly ChairmanBusinessReader Instance;
    }
    internal sealed partial class GeneralPositionTypeReader {
        protected internal static readonly GeneralPositionTypeReader Instance;
    }
    internal sealed class ServiceHolder138 {
        protected internal static readonly ServiceHolder138 Instance;
    }
    internal sealed partial class CurrencyValueReader {
        protected internal static readonly CurrencyValueReader Instance;
    }
    internal sealed partial class Portrait4Name {
        protected internal static readonly Portrait4Name Instance;
    }
    /// <summary>
    /// None of these holder classes declares a constructor, so each gets an implicit public
    /// parameterless one. Any code in the assembly may therefore write new ServiceHolder141() and
    /// get a separate object. The static field holds one particular instance but does not stop
    /// others from being created.
    /// </summary>
    internal sealed class ServiceHolder141 {
        protected internal static readonly ServiceHolder141 Instance;
    }
}

#pragma warning restore 1591
