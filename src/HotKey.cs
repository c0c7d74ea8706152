/*
 * A shortcut: a key and its modifiers, bound to the command of an action preset. Register asks
 * Windows for the key combination and routes the WM_HOTKEY messages of the UI thread to the
 * callback that SetCallback gave. HotKeyFileWriter keeps the shortcut list as XML; only the key,
 * the modifiers and the command are stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows.Interop;
using System.Xml.Serialization;
using FMRTE_GUI.Pages;

namespace App2
{
    public class HotKey
    {
        private const int WM_HOTKEY = 0x0312;

        private static Dictionary<int, HotKey> registered;

        private Action<HotKey> callback;

        public Key Key { get; set; }

        public KeyModifier KeyModifiers { get; set; }

        /// <summary>
        /// The command of the preset (ActionManager.AvailablePresets) that the shortcut runs.
        /// </summary>
        public string Command { get; set; }

        [XmlIgnore]
        public int Id { get; private set; }

        public void SetCallback(Action<HotKey> action)
        {
            callback = action;
        }

        /// <summary>
        /// A shortcut registered before is released first, so saving the list again does not
        /// fail on keys that are still held.
        /// </summary>
        public bool Register()
        {
            int virtualKey = KeyInterop.VirtualKeyFromKey(Key);
            if (registered == null)
            {
                registered = new Dictionary<int, HotKey>();
                ComponentDispatcher.ThreadFilterMessage += OnThreadFilterMessage;
            }
            if (Id != 0 && registered.Remove(Id))
                UnregisterHotKey(IntPtr.Zero, Id);
            Id = virtualKey + ((int)KeyModifiers * 0x10000);
            registered[Id] = this;
            return RegisterHotKey(IntPtr.Zero, Id, (uint)KeyModifiers, (uint)virtualKey);
        }

        private static void OnThreadFilterMessage(ref MSG msg, ref bool handled)
        {
            HotKey hotKey;
            if (handled || msg.message != WM_HOTKEY || !registered.TryGetValue((int)msg.wParam, out hotKey))
                return;
            if (hotKey.callback != null)
                hotKey.callback(hotKey);
            handled = true;
        }

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}

namespace FMRTE_GUI.Pages
{
    /// <summary>
    /// The modifier flags of RegisterHotKey.
    /// </summary>
    [Flags]
    public enum KeyModifier
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Win = 8
    }

    internal static class HotKeyFileWriter
    {
        public static void Serialize(List<App2.HotKey> hotKeys, string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(List<App2.HotKey>)).Serialize(writer, hotKeys);
        }

        /// <summary>
        /// Fills the list with the shortcuts kept in the file; a missing file leaves it as it is.
        /// </summary>
        public static void Deserialize(List<App2.HotKey> hotKeys, string path)
        {
            if (!File.Exists(path))
                return;
            using (StreamReader reader = new StreamReader(path))
            {
                hotKeys.Clear();
                hotKeys.AddRange((List<App2.HotKey>)new XmlSerializer(typeof(List<App2.HotKey>)).Deserialize(reader));
            }
        }
    }
}
