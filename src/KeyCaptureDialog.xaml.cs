/*
 * Holds a primary and a secondary key, each a number paired with a character, in public fields
 * that callers read and write.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace App2
{
    /// <summary>
    /// Interaction logic for KeyCaptureDialog.xaml
    /// </summary>
    internal sealed partial class KeyCaptureDialog : UserControl
    {
        public KeyValuePair<uint, char> PrimaryKey;
        public KeyValuePair<uint, char> SecondaryKey;

        public KeyCaptureDialog()
        {
            InitializeComponent();
        }
    }
}
