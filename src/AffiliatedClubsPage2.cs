using FMRTE_Framework.GameObjects;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace App2
{
	internal sealed partial class AffiliatedClubsPage2 : PageBase, System.Windows.Markup.IComponentConnector
	{
		private Club club;

		private List<TransferInfo> transfers;

		internal ListView ListAffClubs;

		internal GridView ClubsGridView;

		internal Button ActionButton;

		internal Label FirstLabel;

		internal Label SecondLabel;

		internal TextBox FirstTextBox;

		internal TextBox SecondTextBox;

		private bool isInitialized;

		internal override int TrackingId => IntConstants.Get(95844);

		public AffiliatedClubsPage2()
		{
			AffiliatedClubsPageInitializer.Invoke(this);
		}

		public override void load(uint ptr)
		{
			club = ClubAtAddress.Invoke(ptr);
			transfers = GameDatabase.Transfers.FindAll(IsClubInvolved);
			try
			{
				BuildColumns();
				if ((transfers == null ? IntConstants.Get(95852) : (transfers.Count > IntConstants.Get(95848) ? 1 : 0)) != 0)
				{
					ListAffClubs.ItemsSource = transfers;
					ListAffClubs.SelectedIndex = IntConstants.Get(95856);
				}
			}
			catch (Exception)
			{
			}
		}

		private void BuildColumns()
		{
			try
			{
				ClubsGridView.Columns.Clear();
				GridViewColumn gridViewColumn = new GridViewColumn();
				gridViewColumn.Header = TextFormatter.Normalize(StringTable.GetString(147396));
				GridViewColumn gridViewColumn2 = gridViewColumn;
				Binding binding = new Binding(StringTable.GetString(147532));
				binding.Converter = new TransferTypeConverter();
				gridViewColumn2.DisplayMemberBinding = binding;
				ClubsGridView.Columns.Add(gridViewColumn);
				gridViewColumn = new GridViewColumn();
				gridViewColumn.Header = TextFormatter.Normalize(StringTable.GetString(147557));
				gridViewColumn.DisplayMemberBinding = new Binding(StringTable.GetString(4881));
				ClubsGridView.Columns.Add(gridViewColumn);
				gridViewColumn = new GridViewColumn();
				gridViewColumn.Header = TextFormatter.Normalize(StringTable.GetString(147697));
				gridViewColumn.DisplayMemberBinding = new Binding(StringTable.GetString(147833));
				ClubsGridView.Columns.Add(gridViewColumn);
				gridViewColumn = new GridViewColumn();
				gridViewColumn.Header = TextFormatter.Normalize(StringTable.GetString(147854));
				gridViewColumn.DisplayMemberBinding = new Binding(StringTable.GetString(147986));
				ClubsGridView.Columns.Add(gridViewColumn);
				gridViewColumn = new GridViewColumn();
				gridViewColumn.Header = TextFormatter.Normalize(StringTable.GetString(148005));
				GridViewColumn gridViewColumn3 = gridViewColumn;
				Binding binding2 = new Binding(StringTable.GetString(3655));
				binding2.StringFormat = StringConcatenation.Concatenate(StringTable.GetString(120400), CurrencyHelper.FormatValue(IntConstants.Get(95860) != 0));
				gridViewColumn3.DisplayMemberBinding = binding2;
				ClubsGridView.Columns.Add(gridViewColumn);
			}
			catch (Exception e)
			{
				LoggingConfigurator.ReportLogger.Error(e);
			}
		}

		private void listAffClubs_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if ((ListAffClubs.SelectedIndex == IntConstants.Get(95872) ? 1 : 0) == IntConstants.Get(95876))
			{
				SelectTransfer(ListAffClubs.SelectedIndex);
			}
		}

		private void AddPlaceholderItem()
		{
			ListAffClubs.Items.Clear();
			ProposalView item = new ProposalView();
			SolidColorBrush solidColorBrush = SolidBrushCaster.Cast(Application.Current.FindResource(StringTable.GetString(148143)));
			item.Background = solidColorBrush;
			item.Icon.Visibility = (System.Windows.Visibility)IntConstants.Get(95896);
			int num = ListAffClubs.Items.Add(item);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!isInitialized)
			{
				isInitialized = (IntConstants.Get(95900) != 0);
				Application.LoadComponent(this, new Uri(StringTable.GetString(148194), (UriKind)IntConstants.Get(95904)));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		internal Delegate CreateEventDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
		{
			int num = connectionId;
			switch (num - IntConstants.Get(95908))
			{
			case 0:
				ListAffClubs = (ListView)target;
				ListAffClubs.SelectionChanged += listAffClubs_SelectionChanged;
				break;
			case 1:
				ClubsGridView = (GridView)target;
				break;
			case 2:
				ActionButton = (Button)target;
				break;
			case 3:
				FirstLabel = (Label)target;
				break;
			case 4:
				SecondLabel = (Label)target;
				break;
			case 5:
				FirstTextBox = (TextBox)target;
				break;
			case 6:
				SecondTextBox = (TextBox)target;
				break;
			default:
				isInitialized = (IntConstants.Get(95912) != 0);
				break;
			}
		}

		private bool IsClubInvolved(TransferInfo transfer)
		{
			return ((RecordIdAndUriEscaper.Resolve(TeamClubReader.Resolve(TransferFromTeamReader.Resolve(transfer))) == RecordIdAndUriEscaper.Resolve(club)) ? IntConstants.Get(95916) : ((RecordIdAndUriEscaper.Resolve(TeamClubReader.Resolve(TransferToTeamReader.Resolve(transfer))) == RecordIdAndUriEscaper.Resolve(club)) ? 1 : 0)) != 0;
		}
	}
}
