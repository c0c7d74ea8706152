/*
 * Backs the stadium details page. OnLoaded takes the stadium being edited from Runtime before
 * running the base load. UpdateTable highlights one stand editor by its index. The building-type
 * helpers map between the eight layout toggles and PackedCode values, with _finalBuildingType as
 * the shared state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
// The stadium the page edits.
using StadiumDetails = FMRTE_Framework.GameObjects.Stadium;

namespace App2
{
	/// <summary>
	/// Interaction logic for PageStadiumsDetails.xaml
	/// </summary>
	internal sealed partial class StadiumPage : PageBase
	{
		#region Fields
		StadiumDetails _stadiumDetails;
		static SolidColorBrush BackgroundColorOver = (SolidColorBrush)Application.Current.TryFindResource("SystemAltLowColor");
		#endregion
		
		#region Properties
		/// <summary>
		/// Starts at End, so InitBuildingType checks StandToggle8 until another code is stored.
		/// </summary>
		PackedCode _finalBuildingType = PackedCode.End;
		#endregion
		
		#region Ctor
		public StadiumPage()
		{
			InitializeComponent();
		}
		#endregion
		
		#region Events
		public override void LoadDetails()
		{
			// Assigned before the base load so the stadium is in place when that load runs.
			_stadiumDetails = Runtime.CurrentEdit;

			base.LoadDetails();
		}

		/// <summary>
		/// Takes the stadium at ptr as the one being edited and puts one editor per stand, indexed
		/// in the stadium's order, into StandButtonsPanel.
		/// </summary>
		public override void load(uint ptr)
		{
			_stadiumDetails = new Stadium(ptr);
			StandButtonsPanel.Children.Clear();
			StadiumStand[] stands = _stadiumDetails.Stands;
			for (int i = 0; i < stands.Length; i++)
			{
				StadiumStandEditor editor = new StadiumStandEditor { Stand = stands[i], Index = i };
				editor.BindStandData();
				StandButtonsPanel.Children.Add(editor);
			}
		}

		private void Page_Unloaded(object sender, RoutedEventArgs e)
		{

		}

		/// <summary>
		/// An index of -1 only clears the highlights. An index that no editor has leaves every
		/// editor transparent. The foreach casts each child, so the panel must hold only
		/// StadiumStandEditor items.
		/// </summary>
		private void UpdateTable(int index = -1)
		{
			foreach (StadiumStandEditor item in this.StandButtonsPanel.Children)
			{
				item.Background = Brushes.Transparent;
			}

			if (index == -1)
			{
				return;
			}

			foreach (StadiumStandEditor item in this.StandButtonsPanel.Children)
			{
				if (item.Index == index)
				{
					item.Background = BackgroundColorOver;
				}
			}
		}

		/// <summary>
		/// Sets IsChecked to true only on toggles whose code equals _finalBuildingType and to false
		/// on the rest.
		/// </summary>
		private void InitBuildingType()
		{
			this.StandToggle7.IsChecked = (_finalBuildingType == PackedCode.EastSection);
			this.StandToggle6.IsChecked = (_finalBuildingType == PackedCode.SouthSection);
			this.StandToggle4.IsChecked = (_finalBuildingType == PackedCode.NorthSection);
			this.StandToggle1.IsChecked = (_finalBuildingType == PackedCode.NorthSouth);
			this.StandToggle2.IsChecked = (_finalBuildingType == PackedCode.NorthEast);
			this.StandToggle3.IsChecked = (_finalBuildingType == PackedCode.SouthEast);
			this.StandToggle5.IsChecked = (_finalBuildingType == PackedCode.NorthSouthEast);
			this.StandToggle8.IsChecked = (_finalBuildingType == PackedCode.End);
		}

		/// <summary>
		/// The reverse of InitBuildingType's mapping. Any toggle outside the eight yields End, the
		/// same code as StandToggle8.
		/// </summary>
		private int SectionsToInt32(ToggleButton toggle)
		{
			if (toggle == this.StandToggle7)
				return (int)PackedCode.EastSection;
			else if (toggle == this.StandToggle6)
				return (int)PackedCode.SouthSection;
			else if (toggle == this.StandToggle4)
				return (int)PackedCode.NorthSection;
			else if (toggle == this.StandToggle1)
				return (int)PackedCode.NorthSouth;
			else if (toggle == this.StandToggle2)
				return (int)PackedCode.NorthEast;
			else if (toggle == this.StandToggle3)
				return (int)PackedCode.SouthEast;
			else if (toggle == this.StandToggle5)
				return (int)PackedCode.NorthSouthEast;
			else if (toggle == this.StandToggle8)
				return (int)PackedCode.End;
			else
				return (int)PackedCode.End;
		}
		#endregion

		/// <summary>
		/// Shows the stored layout on the toggles.
		/// </summary>
		private void btnChangeBuildingType_Click(object sender, RoutedEventArgs e)
		{
			InitBuildingType();
		}

		/// <summary>
		/// Stores the layout of the toggle clicked and shows it, so only that toggle stays checked.
		/// </summary>
		private void BtnStand_Clicked(object sender, RoutedEventArgs e)
		{
			_finalBuildingType = (PackedCode)SectionsToInt32((ToggleButton)sender);
			InitBuildingType();
		}
	}
}
