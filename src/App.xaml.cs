/*
 * Application class; App.xaml opens the miniNORVATEC window on startup, and the startup handler
 * shows the main window.
 */
using System.Windows;

namespace App2
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    internal sealed partial class App3 : Application
    {
        internal void InitializeApplication()
        {
            InitializeComponent();
        }

        void Application_Startup(object sender, StartupEventArgs e)
        {
            MainWindow4.GetInstance().Show();
        }
    }
}
