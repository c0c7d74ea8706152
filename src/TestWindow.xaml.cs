/*
 * Code-behind for the MainWindow2 page declared in TestWindow.xaml, whose grid holds a single rich
 * text box wired to RichTextBox_TextChanged. The constructor builds that markup, while the Load
 * override and the text handler have empty bodies, so edits change only the box's own content.
 */
using System;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Lifetime;
using System.IO;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Shapes;
using Path = System.Windows.Shapes.Path;
using System.Data.SqlClient;
using System.Windows.Controls;
using System.Net.Sockets;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Digests;
using System.Drawing.Imaging;
using System.Windows.Controls.Primitives;
using System.Management;
using System.Net.Mail;
using System.Drawing.Printing;
using System.ServiceModel;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.X509.Extension;
using log4net;

namespace App2
{
    /// <summary>
    /// TestWindow.xaml 的交互逻辑
    /// </summary>
    internal sealed partial class MainWindow2 : PageBase
    {
        public MainWindow2()
        {
            // Loads the XAML and attaches the TextChanged handler; without this call the grid and
            // rich text box would not exist.
            InitializeComponent();
        }
        /// <summary>
        /// Overrides PageBase.Load and ignores the ptr argument.
        /// </summary>
        public override void Load(UInt32 ptr)
        {

        }
        /// <summary>
        /// Raised after every edit of the box, as wired in the markup.
        /// </summary>
        private void RichTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
    }
}
