/*
 * Welcome dialog, run modally through IDismissible.QueryResult, which returns the DialogResult
 * that Next sets. The constructor stores a record kind and the LicenseManager instance, then
 * builds the XAML and hooks Closing. It then sets StatusTextBox visibility through Dismiss and
 * calls Sentinel118.Showup. Closing calls Showup again with a different flag. Pressing the left
 * button anywhere drags the window. The donate button opens a web address with the system's
 * default handler.
 */
using System.Windows.Controls;
using System.Windows;
using System.Diagnostics;

namespace App2
{
  /// <summary>
  /// Interaction logic for WelcomeWindow.xaml
  /// </summary>
  internal sealed partial class WelcomeWindow : System.Windows.Window, IPageLoader, IDismissible
  {
    #region Constructors

    private RecordKind _recordKind;
    private LicenseManager _licenseManager;

    public WelcomeWindow()
    {
      this._recordKind = (RecordKind)IntConstants.Get(74096);
      this._licenseManager = LicenseManager.GetInstance();
      this.InitializeComponent();
      this.Closing += new System.ComponentModel.CancelEventHandler(Window_Closing);
      // Must follow InitializeComponent, because Dismiss uses StatusTextBox, which is null until
      // the XAML is loaded.
      this.Dismiss(IntConstants.Get(74100) != 0);
      Sentinel118.Showup(this, IntConstants.Get(74104) != 0);
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      Sentinel118.Showup(this, IntConstants.Get(74064) != 0);
      // A closed window cannot be shown again, so a fresh one takes its place as the store.
      this.Activate();
    }

    #endregion Constructors

    #region Fields

    public bool WasClosed
    {
      get;
      set;
    }

    #endregion Fields
    #region Methods

    /// <summary>
    /// Chooses between two visibility constants for StatusTextBox; with no argument, show is true.
    /// </summary>
    public void Dismiss(bool show = true)
    {
      if (show)
        this.StatusTextBox.Visibility = (System.Windows.Visibility)IntConstants.Get(74068);
      else
        this.StatusTextBox.Visibility = (System.Windows.Visibility)IntConstants.Get(74072);
    }

    public void Activate()
    {
      this._licenseManager.SetLicenseStore(new WelcomeWindow());
    }

    public void Reset()
    {
    }

    public void Load(string path)
    {
    }

    /// <summary>
    /// Explicit interface member, so it can only be called through an IDismissible reference;
    /// ShowDialog blocks until DialogResult is set or the window closes.
    /// </summary>
    bool? IDismissible.QueryResult()
    {
      return this.ShowDialog();
    }

    protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
    {
      base.OnMouseLeftButtonDown(e);
      // DragMove only works while the left button is down, which this override ensures.
      this.DragMove();
    }

    private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
    }

    private void btnNext_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      // Setting DialogResult on a window opened with ShowDialog closes it, and ShowDialog returns
      // this value.
      this.DialogResult = IntConstants.Get(74076) != 0;
    }

    private void btnDonate_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      Process.Start("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID&lc=GB");
    }

    #endregion Methods
  }
}
