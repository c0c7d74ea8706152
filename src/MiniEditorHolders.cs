/*
 * Small static members the mini editor's window calls by name: the slots it keeps, the casts and
 * type checks of its start, and the steps that make, fill and read its attribute items and their
 * saved positions.
 */
using System;
using System.Reflection;
using FMRTE_Framework.GameObjects;
using Mini_FMRTE;

namespace App2
{
    internal sealed class MiniEditorWindowStore
    {
        // The mini editor's window, kept when it is made.
        internal static System.Windows.Window Value;

        internal static void Create(System.Windows.Window window) => Value = window;
    }
    internal sealed class SettingsFileStore
    {
        // Writes the settings out, so the settings file exists before they are read back.
        internal static void Invoke(FMRTE_Framework.Settings.Config config) => config.Save();

        // Loads the settings when there are none yet (the currency label asks with none).
        internal static void Get(FMRTE_Framework.Settings.Config config) => AppPaths.Configuration = ConfigFileLoader.LoadConfig();
    }
    internal sealed class ObjectArrayLength
    {
        internal static int GetLength(object[] values) => values.Length;
    }
    internal sealed class AssemblyFileVersionAttributeCaster
    {
        internal static AssemblyFileVersionAttribute CastTo(object value) => (AssemblyFileVersionAttribute)value;
    }
    internal sealed class NoGameEnvironment
    {
        // The game environment before the first load makes one; never set.
        internal static GameEnvironment Value;
    }
    internal sealed class UserAttributeItemCaster
    {
        internal static userAttributeItem Cast(object value) => (userAttributeItem)value;
    }
    internal sealed class AttributeItemFactory
    {
        internal static userAttributeItem Create(AttributeObjectType type) => new userAttributeItem(type);
    }
    internal sealed class SingletonThirtyThree
    {
        internal static void Invoke(userAttributeItem item, bool editMode) => item.EditMode = editMode;
    }
    internal sealed class AttributeItemAttributeSetter
    {
        internal static void Invoke(userAttributeItem item, string attribute) => item.Attribute = attribute;
    }
    internal sealed class ItemPositionRowReader
    {
        internal static int Invoke(ItemPosition position) => position.Row;
    }
    internal sealed class ItemPositionColumnReader
    {
        internal static int Invoke(ItemPosition position) => position.Column;
    }
    internal sealed class ItemPositionAttributeReader
    {
        internal static string Invoke(ItemPosition position) => position.Attribute;
    }
}
