/*
 * Keeps the shortcut list in one static store shared by the whole app. It writes the list to
 * Default.xml in the PluginLoading folder under AppPaths.SafeBaseDirectory, and hooks each
 * shortcut to OnHotKeyPressed before activating it. SaveHotKeys replaces the list and then
 * persists it. SaveAllHotKeys instead passes the list and the same path to
 * HotKeyFileWriter.Deserialize and then registers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using FMRTE_GUI.Pages;

namespace App2
{
    public static partial class HotKeyStorage
    {
        private static List<HotKey> hotKeys = new List<HotKey>();

        public static List<HotKey> HotKeys
        {
            get { return hotKeys; }
            set { hotKeys = value; }
        }

        private static void RegisterHotKeys()
        {
            foreach (var hotKey in HotKeys)
            {
                // The callback is attached before Register, so each shortcut is already wired to
                // OnHotKeyPressed when it becomes active.
                hotKey.SetCallback(new Action<HotKey>(OnHotKeyPressed));
                hotKey.Register();
            }
        }

        public static void SaveAllHotKeys()
        {
            string path = System.IO.Path.Combine(AppPaths.SafeBaseDirectory, "PluginLoading", "Default.xml");
            HotKeyFileWriter.Deserialize(HotKeys, path);
            RegisterHotKeys();
        }

        public static void SaveHotKeys(List<HotKey> newHotKeys)
        {
            // The whole list is replaced rather than merged, so any shortcut missing from
            // newHotKeys is dropped from the store.
            HotKeys = newHotKeys;
            SaveHotKeysToDefaultFile();
        }

        public static void SaveHotKeysToDefaultFile()
        {
            RegisterHotKeys();
            string path = Path.Combine(AppPaths.SafeBaseDirectory, "PluginLoading");

            // The folder is created when missing so the writer has somewhere to put Default.xml on
            // a first save.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = Path.Combine(path, "Default.xml");
            HotKeyFileWriter.Serialize(HotKeys, path);
        }
    }
}
