using FMRTE_Framework.GameObjects;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace App2
{
  internal sealed partial class LanguagePage3 : PageBase, IComponentConnector
  {
    private LocalRegion currentLocalRegion;
    internal GroupBox regionGroupBox;
    internal Label regionLabel;
    internal TextBox codeTextBox;
    internal TextBox populationTextBox;
    internal TextBox areaTextBox;
    internal TextBox descriptionTextBox;
    internal ComboBox nationComboBox;
    internal TextBox valueTextBox;
    internal Button languageButton;
    internal Button changeLanguageButton;
    internal TextBox nameTextBox;
    private bool isInitialized;
    private uint storedSelectedRowCellsValue = (uint) IntConstants.Get(94564);

    public LanguagePage3()
    {
      this.InitializeComponent();
    }

    internal override int TrackId
    {
      get
      {
        return IntConstants.Get(94504);
      }
    }

    public override void Load(uint ptr)
    {
      this.loadNations();
      this.currentLocalRegion = LocalRegionAtAddress.Invoke(ptr);
      try
      {
        this.storedSelectedRowCellsValue = (uint) IntConstants.Get(94508);
        this.valueTextBox.Text = string.Concat((object) RecordIdAndUriEscaper.Get(this.currentLocalRegion));
        this.nameTextBox.Text = LocalRegionNameReader.Get(this.currentLocalRegion);
        if (BaseObjectEqualityComparer.AreDifferentBaseObjects(LocalRegionLanguageReader.Get(this.currentLocalRegion), NoBaseObject.Value))
        {
          this.languageButton.Content = (object) GameLanguageNameReader.Get(LocalRegionLanguageReader.Get(this.currentLocalRegion));
          this.languageButton.Tag = (object) LocalRegionLanguageReader.Get(this.currentLocalRegion);
        }
        this.descriptionTextBox.DataContext = (object) this.currentLocalRegion;
        this.descriptionTextBox.SetBinding(TextBox.TextProperty, (BindingBase) new Binding("RegionName")
        {
          UpdateSourceTrigger = UpdateSourceTrigger.Explicit
        });
        if (BaseObjectEqualityComparer.AreDifferentBaseObjects(LocalRegionNationReader.Get(this.currentLocalRegion), NoBaseObject.Value))
        {
          this.nationComboBox.SelectedValue = (object) RecordIdAndUriEscaper.Get(LocalRegionNationReader.Get(this.currentLocalRegion));
        }
        else
        {
          this.nationComboBox.SelectedValue = ObjectHolder.Value;
        }
      }
      catch (Exception ex)
      {
      }
    }

    private void loadNations()
    {
      this.nationComboBox.ItemsSource = NoItemsSource.Items;
      this.nationComboBox.Items.Clear();
      this.nationComboBox.ItemsSource = (IEnumerable) GameDatabase.Nations.OrderBy<Nation, string>(x => NationAndClubNameReader.Get(x)).ToList<Nation>();
      this.nationComboBox.DisplayMemberPath = "Name";
      this.nationComboBox.SelectedValuePath = "ID";
    }

    /// <summary>
    /// The language button shows the region's language and keeps it in its Tag; nothing in the
    /// project says where a click on it leads.
    /// </summary>
    private void clkLbl_Language_Click(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Nothing in the project offers a language to change the region's to.
    /// </summary>
    private void btnChange_Language_Click(object sender, RoutedEventArgs e)
    {
    }

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    public void InitializeComponent()
    {
      if (this.isInitialized)
        return;
      this.isInitialized = true;
      Application.LoadComponent((object) this, new Uri("/FMRTE;component/interface/overviews/overview.xaml", UriKind.Relative));
    }

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal Delegate CreateEventHandler(Type delegateType, string handler)
    {
      return Delegate.CreateDelegate(delegateType, (object) this, handler);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    void IComponentConnector.Connect(int connectionId, object target)
    {
      switch (connectionId)
      {
        case 1:
          this.regionGroupBox = (GroupBox) target;
          break;
        case 2:
          this.regionLabel = (Label) target;
          break;
        case 3:
          this.codeTextBox = (TextBox) target;
          break;
        case 4:
          this.populationTextBox = (TextBox) target;
          break;
        case 5:
          this.areaTextBox = (TextBox) target;
          break;
        case 6:
          this.descriptionTextBox = (TextBox) target;
          break;
        case 7:
          this.nationComboBox = (ComboBox) target;
          break;
        case 8:
          this.valueTextBox = (TextBox) target;
          break;
        case 9:
          this.languageButton = (Button) target;
          this.languageButton.Click += new RoutedEventHandler(this.clkLbl_Language_Click);
          break;
        case 10:
          this.changeLanguageButton = (Button) target;
          this.changeLanguageButton.Click += new RoutedEventHandler(this.btnChange_Language_Click);
          break;
        case 11:
          this.nameTextBox = (TextBox) target;
          break;
        default:
          this.isInitialized = true;
          break;
      }
    }
  }
}
