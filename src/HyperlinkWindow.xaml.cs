/*
 * Code-behind for HyperlinkWindow, whose rich text box richTextEditor is wired to a left-button
 * handler that shows an empty message box and to an empty TextChanged handler. The other handlers
 * are not hooked up by this markup. One shows the page's visual parent. One shows the type of the
 * application resource keyed "Ok". A static one opens a navigated link's URI.
 */
using System;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Lifetime;
using System.IO;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shapes;
using Path = System.Windows.Shapes.Path;
using System.Data.SqlClient;
using System.Windows.Controls;
using System.Diagnostics;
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
using System.Runtime.CompilerServices;

namespace App2
{
    /// <summary>
    /// TestWindow.xaml 的交互逻辑
    /// </summary>
    internal sealed partial class HyperlinkWindow : PageBase
    {
        public HyperlinkWindow()
        {
            InitializeComponent();
        }


        public override void Load(UInt32 ptr)
        {
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {

            // Concatenating with an empty string turns a null VisualParent into an empty message
            // rather than a null argument.
            MessageBoxResult dr=  MessageBox.Show(""+VisualParent);
        }

        private static void HandleRequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs args)
        {
            // Process.Start passes the URI text to the shell, so an http link opens in the default
            // browser.
            Process.Start(args.Uri.ToString());
        }

        private void button1_Click_1(object sender, RoutedEventArgs e)
        {
            // The resource dictionary indexer returns null when no resource has the key "Ok".
            object obj = Application.Current.Resources["Ok"];
            // Type.Missing is compared by reference, so only that exact sentinel object takes this
            // branch.
            if (obj == null || obj == Type.Missing)
                MessageBox.Show("object is null");
            else
            {
                // Shows the runtime type name, for example System.String for a string resource.
                MessageBoxResult d = MessageBox.Show(obj.GetType()+"");
            }
                

        
        }

        private void RichTextBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MessageBox.Show("");
        }

        private void richText_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
    }
}
