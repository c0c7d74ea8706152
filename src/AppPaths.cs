/*
 * Resolves the application's standard locations from Environment special folders, the string table
 * and the current application domain, each through its own static property. SettingsFilePath
 * builds on SystemFolder, and SafeBaseDirectory wraps AppBaseDirectory. Folder properties swallow
 * failures and return an empty string, while SafeBaseDirectory and LogFilePath also show a message
 * box with the exception text.
 */
using System;
using System.Reflection;
using System.Text;
using FMRTE_Framework.Settings;

namespace App2
{
    internal sealed class AppPaths
    {

        public AppPaths() 
        { 
        }
        /// <summary>
        /// Loaded once per application domain by the static initializer; if LoadConfig throws, any
        /// static member access fails with a type initialization error.
        /// </summary>
        public static FMRTE_Framework.Settings.Config Configuration = ConfigFileLoader.LoadConfig();
        private static string _macmwz = "";
        internal static string SystemFolder
        {
            get
            {
                try
                {
                    // GetFolderPath throws for a value outside the SpecialFolder enum, and the
                    // catch turns that into an empty string.
                    string _a = Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.Get(21528));
                    return _a;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }
        internal static string SettingsFilePath
        {
            get
            {
                try
                {
                    // If SystemFolder returned an empty string, Path.Combine yields a relative
                    // path made of the two table segments alone.
                    string _a = System.IO.Path.Combine(SystemFolder, StringTable.GetString(16075), StringTable.GetString(16112));
                    return _a;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }
        internal static string UserFolder
        {
            get
            {
                try
                {
                    string _a = Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.Get(21532));
                    return _a;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }
        internal static string SafeBaseDirectory
        {
            get
            {
                try
                {
                    return AppBaseDirectory;
                }
                catch (Exception ex)
                {
                    // The caller still receives an empty string after the message and must check
                    // for it.
                    System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringConcatenation.Concatenate(StringTable.GetString(16155), ex.Message));
                    return "";
                }
            }
        }
        internal static string LogFilePath
        {
            get
            {
                try
                {
                    return System.IO.Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.Get(21536)), StringTable.GetString(16228));
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(StringConcatenation.Concatenate(StringTable.GetString(16155), ex.Message));
                    return "";
                }
            }
        }
        internal static string AppBaseDirectory
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
        internal static string AssemblyVersion
        {
            get
            {
                // Version.ToString gives the four-part assembly version, for example 1.2.0.0.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
    }
}
