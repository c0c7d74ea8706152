/*
 * The notes page the settings window shows in its own tab; its markup is the plainest, as no code
 * names an element of it. A shared slot (XCalendar.cs) can hold one.
 */
namespace App2
{
    internal sealed partial class ContractRecord : System.Windows.Controls.UserControl
    {
        public ContractRecord()
        {
            InitializeComponent();
        }
    }
}
