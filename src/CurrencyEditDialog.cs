/*
 * Edits the currency list in AppPaths.Configuration through the shared currentCurrency. New
 * replaces it with a blank currency, and Save copies the three text boxes into it, or into a new
 * currency when it is one already stored, so a stored name is never overwritten. Save then
 * either appends it or updates the stored currency of the same name, passes the configuration to
 * StateHolderHundredSeven and reloads the list. Reload and Save log errors instead of throwing
 * them.
 */
using FMRTE_Core.Managers;
using FMRTE_GUI;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace App2
{
	internal sealed partial class CurrencyEditDialog : PopupWindow
	{
		/// <summary>
		/// Starts as CurrencyHolder.Value and is replaced by New; Save writes into whichever object
		/// it holds.
		/// </summary>
		private Currency currentCurrency = CurrencyHolder.Value;

		public CurrencyEditDialog()
		{
			CurrencyEditDialogInitializer.Create(this);
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			// Lets the window be dragged by pressing the left button anywhere on it.
			DragMove();
		}

		private void btnOk_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = IntConstants.Get(112839) != 0;
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = IntConstants.Get(112843) != 0;
		}

		public void Reload()
		{
			try
			{
				LoadCurrencies();
			}
			catch (Exception ex)
			{
				MainWindow4.LogError(ex);
			}
		}

		private void btnNew_Click(object sender, RoutedEventArgs e)
		{
			currentCurrency = CurrencyFactory.Create();
			NameTextBox.Text = "";
			SymbolTextBox.Text = "";
			RateTextBox.Text = StringTable.Get(179800);
		}

		private void btnSave_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (CurrencyListAccessor.Invoke(AppPaths.Configuration).Contains(currentCurrency))
					currentCurrency = CurrencyFactory.Create();
				CurrencyNameSetter.Invoke(currentCurrency, NameTextBox.Text);
				CurrencySymbolSetter.Invoke(currentCurrency, SymbolTextBox.Text);

				double rate = IntConstants.GetDouble(112879);
				// Text that fails to parse in the current culture, such as "abc" or an empty box,
				// stores the IntConstants fallback instead of throwing.
				if (double.TryParse(RateTextBox.Text, out rate))
				{
					CurrencyValueSetter.Invoke(currentCurrency, rate);
				}
				else
				{
					CurrencyValueSetter.Invoke(currentCurrency, IntConstants.GetDouble(112887));
				}

				Currency existing = CurrencyHolder.Value;
				// HasSameName matches on the name just typed. A save under an existing name
				// therefore updates that entry's rate and symbol, and only a new name appends
				// currentCurrency.
				existing = CurrencyListAccessor.Invoke(AppPaths.Configuration).Find(HasSameName);
				if (existing == null)
				{
					CurrencyListAccessor.Invoke(AppPaths.Configuration).Add(currentCurrency);
				}
				else
				{
					CurrencyValueSetter.Invoke(existing, CurrencyValueReader.Invoke(currentCurrency));
					CurrencySymbolSetter.Invoke(existing, CurrencySymbolReader.Invoke(currentCurrency));
				}

				StateHolderHundredSeven.Invoke(AppPaths.Configuration);
				LoadCurrencies();
			}
			catch (Exception ex)
			{
				// The message box is queued on the dispatcher, so it shows after this handler has
				// logged the error and returned.
				Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(112895), new DispatcherOperationCallback(delegate(object arg)
				{
					MessageBox.Show(StringTable.Get(106716), StringTable.Get(182906), (MessageBoxButton)IntConstants.Get(119439), (MessageBoxImage)IntConstants.Get(119443));
					return ObjectHolder.Value;
				}), ObjectHolder.Value);
				MainWindow4.LogError(ex);
			}
		}

		/// <summary>
		/// Lists the configuration's currencies and shows the first.
		/// </summary>
		private void LoadCurrencies()
		{
			CurrencyComboBox.Items.Clear();
			foreach (Currency currency in CurrencyListAccessor.Invoke(AppPaths.Configuration))
				CurrencyComboBox.Items.Add(currency);
			if (CurrencyComboBox.Items.Count > 0)
				CurrencyComboBox.SelectedIndex = 0;
		}

		private void cmbCurrency_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			if (CurrencyComboBox.SelectedItem is Currency currency)
			{
				currentCurrency = currency;
				ShowCurrency();
			}
		}

		/// <summary>
		/// Takes the shown currency out of the list, saves the configuration and lists the rest.
		/// </summary>
		private void btnRemove_Click(object sender, RoutedEventArgs e)
		{
			CurrencyListAccessor.Invoke(AppPaths.Configuration).Remove(currentCurrency);
			StateHolderHundredSeven.Invoke(AppPaths.Configuration);
			LoadCurrencies();
		}

		private void ShowCurrency()
		{
			NameTextBox.Text = CurrencyNameReader.Invoke(currentCurrency);
			SymbolTextBox.Text = CurrencySymbolReader.Invoke(currentCurrency);
			RateTextBox.Text = string.Concat(CurrencyValueReader.Invoke(currentCurrency));
		}

		private bool HasSameName(Currency currency)
		{
			return StringEqualityComparer.AreStringsEqual(CurrencyNameReader.Invoke(currency), NameTextBox.Text);
		}
	}
}
