/*
 * Wraps single runtime operations as one-line static members so the editor's pages, windows and
 * game-data model can call them by name. These cover converting loose objects, allocating arrays,
 * looking up RuntimeTypeHandles, comparing values, resetting variables to defaults, reading array
 * lengths and changing integer widths. Each class holds one internal static member, keeps no state
 * and calls no other class here, so the members can be called in any order. The As members return
 * null on a type mismatch, while the CastTo members throw InvalidCastException. The PackedCode
 * members pass straight through to PackedCode's own static methods and add no logic of their own.
 */
// The page that TypeHandleProviderFive gives.
using TypeHandleTargetFive = App2.ComponentConnector;

namespace App2
{
    internal sealed class WonderKidXmlFormatCaster
    {
        /// <summary>
        /// A direct cast: an object of any other type throws InvalidCastException rather than
        /// yielding null, so callers pass only values known to hold this format.
        /// </summary>
        internal static FMRTE_Framework.WonderKid_Generator.WonderKidXMLFormat CastToWonderKidXmlFormat(object value) => (FMRTE_Framework.WonderKid_Generator.WonderKidXMLFormat)value;
    }
    internal sealed class PrimaryTypeHandleProvider
    {
        /// <summary>
        /// typeof is resolved when the code is compiled, so every call returns the same handle for
        /// StaffPortraitPanel; Type.GetTypeFromHandle turns it back into a Type when needed.
        /// </summary>
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(StaffPortraitPanel).TypeHandle;
    }
    internal sealed class HyperlinkCast
    {
        internal static System.Windows.Documents.Hyperlink CastToHyperlink(object value) => (System.Windows.Documents.Hyperlink)value;
    }
    internal sealed class EntityRecordCaster
    {
        /// <summary>
        /// Casts to UnhappinessEditor whatever the class name suggests; any object of another
        /// runtime type throws InvalidCastException.
        /// </summary>
        internal static UnhappinessEditor CastToEntityRecord(object value) => (UnhappinessEditor)value;
    }
    internal sealed class UserAttributeItemAs
    {
        /// <summary>
        /// The as operator yields null both for a null argument and for an object of any other
        /// type, so a null result does not tell the caller which case occurred.
        /// </summary>
        internal static Mini_FMRTE.userAttributeItem AsUserAttributeItem(object value) => value as Mini_FMRTE.userAttributeItem;
    }
    internal sealed class GridAs
    {
        internal static System.Windows.Controls.Grid AsGrid(object value) => value as System.Windows.Controls.Grid;
    }
    internal sealed class ServiceTeamBasicArrayFactory
    {
        /// <summary>
        /// A negative length throws OverflowException and zero gives an empty array; every slot
        /// starts as null, so the caller must fill them before reading.
        /// </summary>
        internal static FMRTEService.ServiceTeamBasic[] CreateServiceTeamBasicArray(int value) => new FMRTEService.ServiceTeamBasic[value];
    }
    internal sealed class BaseObjectEqualityComparer
    {
        /// <summary>
        /// Difference, including how null arguments are treated, is decided entirely by
        /// BaseObject.IsDifferentValue.
        /// </summary>
        internal static bool AreDifferentBaseObjects(FMRTE_Framework.GameObjects.BaseObject value, FMRTE_Framework.GameObjects.BaseObject other) => FMRTE_Framework.GameObjects.BaseObject.IsDifferentValue(value, other);
    }
    internal sealed class DateTimeOrderingHelper
    {
        /// <summary>
        /// DateTime comparison uses only the tick count and ignores Kind, so a Utc and a Local
        /// value with equal ticks count as equal here even when they name different instants; equal
        /// values return true.
        /// </summary>
        internal static bool IsOnOrBefore(System.DateTime value, System.DateTime other) => value <= other;
    }
    internal sealed class CollectionItemAs
    {
        /// <summary>
        /// Returns the object as ClubRecord, including any subclass of it, or null when the
        /// argument is null or of an unrelated type.
        /// </summary>
        internal static ClubRecord AsCollectionItem(object value) => value as ClubRecord;
    }
    internal sealed class AgentAs
    {
        internal static FMRTE_Framework.GameObjects.Agent AsAgent(object value) => value as FMRTE_Framework.GameObjects.Agent;
    }
    internal sealed class FieldInfoCaster
    {
        internal static System.Reflection.FieldInfo CastToFieldInfo(object value) => (System.Reflection.FieldInfo)value;
    }
    internal sealed class ListTypeHandleProvider
    {
        /// <summary>
        /// The handle is for the closed type List&lt;EventSubscription&gt;, which differs from the
        /// handle of a List over any other element type.
        /// </summary>
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(System.Collections.Generic.List<EventSubscription>).TypeHandle;
    }
    internal sealed class ResultRecordCaster
    {
        internal static ClausuleEditor CastToResultRecord(object value) => (ClausuleEditor)value;
    }
    internal sealed class MemberInfoArrayCounter
    {
        /// <summary>
        /// Array.Length is never negative, so converting it to nuint keeps the value; for example,
        /// an array of 12 members gives 12. A null array throws NullReferenceException when Length
        /// is read.
        /// </summary>
        internal static nuint CountMembers(System.Reflection.MemberInfo[] value) => (nuint)value.Length;
    }
    internal sealed class TrackedItemAs
    {
        internal static TypedException AsTrackedItem(object value) => value as TypedException;
    }
    internal sealed class PlayerRecordCaster
    {
        internal static PlayerRecord CastToPlayerRecord(object value) => (PlayerRecord)value;
    }
    internal sealed class DisposableAs
    {
        /// <summary>
        /// Lets a caller dispose an object only when it implements IDisposable: an object that does
        /// not implement it gives null rather than an exception.
        /// </summary>
        internal static System.IDisposable AsDisposable(object value) => value as System.IDisposable;
    }
    internal sealed class SecondaryTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(AttributesWindow).TypeHandle;
    }
    internal sealed class MethodBaseAs
    {
        /// <summary>
        /// Returns null for fields, properties and other members that are not methods or
        /// constructors, so callers can filter a mixed MemberInfo set by testing for null.
        /// </summary>
        internal static System.Reflection.MethodBase AsMethodBase(object value) => value as System.Reflection.MethodBase;
    }
    internal sealed class ResettableStructResetter
    {
        /// <summary>
        /// Through the ref parameter, default(RegisterState) overwrites the caller's own variable
        /// rather than a local copy.
        /// </summary>
        internal static void ResetToDefault(ref RegisterState value)
        {
            value = default(RegisterState);
        }
    }
    internal sealed class FMActionCaster
    {
        internal static FMRTE_Framework.ActionsCenter.FMAction CastToFMAction(object value) => (FMRTE_Framework.ActionsCenter.FMAction)value;
    }
    internal sealed class ActionRecordCaster
    {
        internal static MainWindow2 CastToActionRecord(object value) => (MainWindow2)value;
    }
    internal sealed class DataGridAs
    {
        /// <summary>
        /// A null result means the element is not a DataGrid, or a subclass of one, so callers
        /// check for null before using it.
        /// </summary>
        internal static System.Windows.Controls.DataGrid AsDataGrid(object value) => value as System.Windows.Controls.DataGrid;
    }
    internal sealed class ContentElementAs
    {
        internal static System.Windows.ContentElement AsContentElement(object value) => value as System.Windows.ContentElement;
    }
    internal sealed class ViewModelCaster
    {
        internal static TypeHandleTargetFive CastToViewModel(object value) => (TypeHandleTargetFive)value;
    }
    internal sealed class ControlStateCaster
    {
        internal static StadiumPage CastToControlState(object value) => (StadiumPage)value;
    }
    internal sealed class ValueHolderCaster
    {
        internal static EventSubscriptionPage CastToValueHolder(object value) => (EventSubscriptionPage)value;
    }
    internal sealed class FlagSetBitReader
    {
        /// <summary>
        /// Returns whatever PackedCode.Add gives for the code and the integer; the meaning of the
        /// result and any overflow behaviour belong to PackedCode.Add.
        /// </summary>
        internal static uint ReadFlagBits(PackedCode value, int other) => PackedCode.Add(value, other);
    }
    internal sealed class ContractClauseArrayCounter
    {
        /// <summary>
        /// Follows the same length-to-nuint rule as the other counters: the result always equals
        /// the clause count, and a null array throws NullReferenceException.
        /// </summary>
        internal static nuint CountContractClauses(FMRTEService.ServiceContractClausule[] value) => (nuint)value.Length;
    }
    internal sealed class KitArrayFactory
    {
        internal static FMRTE_Framework.GameObjects.KitAndColours[] CreateKitArray(int value) => new FMRTE_Framework.GameObjects.KitAndColours[value];
    }
    internal sealed class ObservableCollectionCaster
    {
        /// <summary>
        /// The cast checks the full generic type, so an ObservableCollection of another element
        /// type, or a plain List&lt;ClubRecord&gt;, throws InvalidCastException.
        /// </summary>
        internal static System.Collections.ObjectModel.ObservableCollection<ClubRecord> CastToObservableCollection(object value) => (System.Collections.ObjectModel.ObservableCollection<ClubRecord>)value;
    }
    internal sealed class TertiaryTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(NameChangePage).TypeHandle;
    }
    internal sealed class TechnicalAttributesTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(FMRTE_Framework.GameObjects.TechnicalAttributes).TypeHandle;
    }
    internal sealed class QuaternaryTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(PlayerPage).TypeHandle;
    }
    internal sealed class SubscribedEventTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(FMRTE_GUI.Pages.NotificationManager.SubscrivedEventType).TypeHandle;
    }
    internal sealed class QuinaryTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(ScoutReportWindow).TypeHandle;
    }
    internal sealed class RetiredRelationAs
    {
        internal static FMRTE_Framework.GameObjects.RetiredFromInternationalFootballRelation AsRetiredRelation(object value) => value as FMRTE_Framework.GameObjects.RetiredFromInternationalFootballRelation;
    }
    internal sealed class UIntToNUIntConverter
    {
        /// <summary>
        /// Every uint fits in nuint on both 32-bit and 64-bit processes, so this widening never
        /// loses bits; for example, 4294967295 stays 4294967295.
        /// </summary>
        internal static nuint WidenToNUInt(uint value) => (System.UIntPtr)value;
    }
    internal sealed class TimeSpanTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(System.TimeSpan).TypeHandle;
    }
    internal sealed class TeamRecordCaster
    {
        /// <summary>
        /// Casts to TransferRow; an object of another type throws InvalidCastException.
        /// </summary>
        internal static TransferRow CastToTeamRecord(object value) => (TransferRow)value;
    }
    internal sealed class PlayerListWindowCast
    {
        internal static PlayerListWindow CastToSquadRecord(object value) => (PlayerListWindow)value;
    }
    internal sealed class ButtonCaster
    {
        internal static System.Windows.Controls.Button CastToButton(object value) => (System.Windows.Controls.Button)value;
    }
    internal sealed class StyleAs
    {
        internal static System.Windows.Style AsStyle(object value) => value as System.Windows.Style;
    }
    internal sealed class NullableBoolResetter
    {
        /// <summary>
        /// After the reset, HasValue is false; the variable holds no value rather than the value
        /// false, so a test such as value == false no longer matches.
        /// </summary>
        internal static void ResetToDefault(ref System.Nullable<bool> value)
        {
            value = default(System.Nullable<bool>);
        }
    }
    internal sealed class SenaryTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(ContractPage).TypeHandle;
    }
    internal sealed class KeyTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(System.Windows.Input.Key).TypeHandle;
    }
    internal sealed class BoolArrayCounter
    {
        /// <summary>
        /// Gives the number of flags, never a negative count; an empty array gives 0.
        /// </summary>
        internal static nuint CountFlags(bool[] value) => (nuint)value.Length;
    }
    internal sealed class ServicePlayerTechnicalAttributesTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(FMRTEService.ServicePlayerTechnicalAttributes).TypeHandle;
    }
    internal sealed class UShortTypeHandleProvider
    {
        /// <summary>
        /// The handle for ushort is the same on every call, so callers can compare it against
        /// handles obtained elsewhere.
        /// </summary>
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(ushort).TypeHandle;
    }
    internal sealed class DecimalResetter
    {
        internal static void ResetToDefault(ref decimal value)
        {
            // Sets the caller's variable to decimal zero, 0m, through the ref parameter.
            value = default(decimal);
        }
    }
    internal sealed class OctonaryTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(ProgressSink).TypeHandle;
    }
    internal sealed class HttpWebRequestAs
    {
        /// <summary>
        /// Gives callers HTTP-specific properties only when a WebRequest really is an
        /// HttpWebRequest; other request kinds, such as file requests, give null.
        /// </summary>
        internal static System.Net.HttpWebRequest AsHttpWebRequest(object value) => value as System.Net.HttpWebRequest;
    }
    internal sealed class ExceptionCaster
    {
        /// <summary>
        /// Unlike an as conversion, a non-exception object here throws InvalidCastException, so it
        /// must only receive values already known to be exceptions.
        /// </summary>
        internal static System.Exception CastToException(object value) => (System.Exception)value;
    }
    internal sealed class SummaryRecordCaster
    {
        internal static KeyCaptureDialog CastToSummaryRecord(object value) => (KeyCaptureDialog)value;
    }
    internal sealed class ValueChangeTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(FMRTE_GUI.Pages.NotificationManager.ValueChangeType).TypeHandle;
    }
    internal sealed class NonaryTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(DynamicJson).TypeHandle;
    }
    internal sealed class FlagSetReader
    {
        /// <summary>
        /// Hands the code to PackedCode.ToUInt32 unchanged, with no masking or shifting applied
        /// here.
        /// </summary>
        internal static uint ReadFlagSetValue(PackedCode value) => PackedCode.ToUInt32(value);
    }
    internal sealed class StringEqualityComparer
    {
        /// <summary>
        /// String == compares characters ordinally and is case-sensitive, and treats two nulls as
        /// equal; for example, "Club" and "club" give false, while null and null give true.
        /// </summary>
        internal static bool AreStringsEqual(string value, string other) => value == other;
    }
    internal sealed class ContextMenuCaster
    {
        internal static System.Windows.Controls.ContextMenu CastToContextMenu(object value) => (System.Windows.Controls.ContextMenu)value;
    }
    internal sealed class NUIntToUInt64Converter
    {
        /// <summary>
        /// nuint is at most 64 bits wide, so converting it to ulong is lossless on any process
        /// width.
        /// </summary>
        internal static ulong WidenNUIntToUInt64(nuint value) => (ulong)(System.UIntPtr)value;
    }
    internal sealed class FlagSetEqualityComparer
    {
        /// <summary>
        /// Equality is decided by PackedCode.AreEqual alone.
        /// </summary>
        internal static bool AreFlagSetsEqual(PackedCode value, PackedCode other) => PackedCode.AreEqual(value, other);
    }
    internal sealed class StringArrayFactory
    {
        /// <summary>
        /// Slots start as null, not as empty strings, so callers must assign every element before
        /// using it as text.
        /// </summary>
        internal static string[] CreateStringArray(int value) => new string[value];
    }
    internal sealed class FlagSetFactory
    {
        /// <summary>
        /// Together with FlagSetReader and FlagSetEqualityComparer, this lets callers move between
        /// raw uint values and PackedCode without using PackedCode directly.
        /// </summary>
        internal static PackedCode CreateFlagSetFromUInt(uint value) => PackedCode.FromUInt32(value);
    }
    internal sealed class FreezerConfigCaster
    {
        internal static FMRTE_Framework.Freezer.FreezerConfig CastToFreezerConfig(object value) => (FMRTE_Framework.Freezer.FreezerConfig)value;
    }
    internal sealed class ModelRecordCaster
    {
        internal static ColorSettingsPage CastToModelRecord(object value) => (ColorSettingsPage)value;
    }
    internal sealed class FieldBuilderArrayFactory
    {
        internal static System.Reflection.Emit.FieldBuilder[] CreateFieldBuilderArray(int value) => new System.Reflection.Emit.FieldBuilder[value];
    }
    internal sealed class SkinInfoCaster
    {
        internal static FMRTE_GUI.Pages.SkinInfo CastToSkinInfo(object value) => (FMRTE_GUI.Pages.SkinInfo)value;
    }
    internal sealed class ObjectArrayFactory
    {
        /// <summary>
        /// Each slot starts as null; a negative length throws OverflowException.
        /// </summary>
        internal static object[] CreateObjectArray(int value) => new object[value];
    }
    internal sealed class TypeCaster
    {
        /// <summary>
        /// Succeeds only when the object is a System.Type instance; anything else throws
        /// InvalidCastException.
        /// </summary>
        internal static System.Type CastToType(object value) => (System.Type)value;
    }
    internal sealed class XmlAttributeCaster
    {
        internal static System.Xml.XmlAttribute CastToXmlAttribute(object value) => (System.Xml.XmlAttribute)value;
    }
    internal sealed class DetailRecordResetter
    {
        internal static void ResetToDefault(ref DetailRecord value)
        {
            // Replaces the caller's DetailRecord variable with default(DetailRecord) through the
            // ref parameter.
            value = default(DetailRecord);
        }
    }
    internal sealed class TeamArrayFactory
    {
        internal static FMRTE_Framework.GameObjects.Team[] CreateTeamArray(int value) => new FMRTE_Framework.GameObjects.Team[value];
    }
    internal sealed class WeatherListAs
    {
        /// <summary>
        /// The as check matches only List&lt;Weather&gt; or a subclass of it, so an array or
        /// another IList of Weather gives null.
        /// </summary>
        internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.Weather> AsWeatherList(object value) => value as System.Collections.Generic.List<FMRTE_Framework.GameObjects.Weather>;
    }
    internal sealed class RelationRivalClubsReasonsTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(FMRTE_Framework.GameObjects.RelationRivalClubsReasons).TypeHandle;
    }
    internal sealed class LineupCaster
    {
        internal static MainWindow3 CastToLineup(object value) => (MainWindow3)value;
    }
    internal sealed class RecordArrayFactory
    {
        /// <summary>
        /// Allocates MemoryRegion slots that all start at their default; a negative count throws
        /// OverflowException.
        /// </summary>
        internal static MemoryRegion[] CreateRecordArray(int value) => new MemoryRegion[value];
    }
    internal sealed class PlayerCaster
    {
        internal static FMRTE_Framework.GameObjects.Player CastToPlayer(object value) => (FMRTE_Framework.GameObjects.Player)value;
    }
    internal sealed class FormationCaster
    {
        internal static FMRTE_Framework.Scouting.Formation CastToFormation(object value) => (FMRTE_Framework.Scouting.Formation)value;
    }
    internal sealed class UnknownTypeRelationAs
    {
        internal static FMRTE_Framework.GameObjects.UnknownTypeRelation AsUnknownTypeRelation(object value) => value as FMRTE_Framework.GameObjects.UnknownTypeRelation;
    }
    internal sealed class CheckBoxCaster
    {
        internal static System.Windows.Controls.CheckBox CastToCheckBox(object value) => (System.Windows.Controls.CheckBox)value;
    }
    internal sealed class UriArrayFactory
    {
        internal static System.Uri[] CreateUriArray(int value) => new System.Uri[value];
    }
    internal sealed class BaseObjectCaster
    {
        internal static FMRTE_Framework.GameObjects.BaseObject CastToBaseObject(object value) => (FMRTE_Framework.GameObjects.BaseObject)value;
    }
    internal sealed class LanguageCaster
    {
        internal static FMRTE_Framework.GameObjects.Language CastToLanguage(object value) => (FMRTE_Framework.GameObjects.Language)value;
    }
    internal sealed class LayoutElementAs
    {
        /// <summary>
        /// This is the non-throwing counterpart of LayoutElementCaster: a mismatch gives null here
        /// but throws InvalidCastException there.
        /// </summary>
        internal static ManagerException AsLayoutElement(object value) => value as ManagerException;
    }
    internal sealed class UIElementCast
    {
        internal static System.Windows.UIElement CastToUIElement(object value) => (System.Windows.UIElement)value;
    }
    internal sealed class ImageSourceTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(System.Windows.Media.ImageSource).TypeHandle;
    }
    internal sealed class ConfigTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(FMRTE_Framework.Settings.Config).TypeHandle;
    }
    internal sealed class FinalTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(ApiClient).TypeHandle;
    }
    internal sealed class LayoutElementCaster
    {
        internal static ManagerException CastToLayoutElement(object value) => (ManagerException)value;
    }
    internal sealed class NullableIntResetter
    {
        internal static void ResetToDefault(ref System.Nullable<int> value)
        {
            // HasValue becomes false, so the variable no longer holds 0 or any other number.
            value = default(System.Nullable<int>);
        }
    }
    internal sealed class UShortArrayCounter
    {
        /// <summary>
        /// Converts the length of the ushort array to nuint without loss; an empty array gives 0.
        /// </summary>
        internal static nuint CountWords(ushort[] value) => (nuint)value.Length;
    }
    internal sealed class MediaSourceAs
    {
        internal static FMRTE_Framework.GameObjects.MediaSource AsMediaSource(object value) => value as FMRTE_Framework.GameObjects.MediaSource;
    }
    internal sealed class NIntToInt32Converter
    {
        /// <summary>
        /// Values inside the int range, from -2147483648 to 2147483647, come through unchanged; for
        /// example, 1024 stays 1024.
        /// </summary>
        internal static int NarrowNIntToInt32(nint value) => (int)(System.IntPtr)value;
    }
}
