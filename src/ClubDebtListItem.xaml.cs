/*
 * Shows one club loan in a row of controls and keeps the amount bound to it. RefreshView does all
 * the work: it refills the lender list, binds the amount box to the loan, selects the loan's
 * lender kind and writes the due date as text. The ClubDebt field must be set before RefreshView
 * is called, and the list must be refilled before the selection is set, because selection looks up
 * an item by its enum key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using FMRTE_Framework.GameObjects;
using System.Globalization;
using FMRTE_Framework.Interfaces;

namespace App2
{
    internal sealed partial class ClubDebtEditor : UserControl
    {
        public Boolean DebugEnabled;

        /// <summary>
        /// When this is null, RefreshView leaves every control as it was.
        /// </summary>
        public ClubDebt ClubDebt;

        public ClubDebtEditor()
        {
            this.InitializeComponent();
        }

        public void RefreshView()
        {
            try
            {
                if (this.ClubDebt != null)
                {
                    // The list must hold its items and key path before SelectedValue is assigned,
                    // or no item can match the loan type.
                    this.PopulateControlData();
                    this.textBoxAmount.DataContext = ClubDebt;
                    // PropertyChanged pushes each edit into DebtAmount as the user types. The
                    // custom format "0,0" adds group separators and always shows at least two
                    // digits: 1234567 appears as 1,234,567 and 5 appears as 05.
                    this.textBoxAmount.SetBinding(TextBox.TextProperty, (new Binding("DebtAmount") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, StringFormat = "{0:0,0}" }));
                    // A LoanType with no matching key leaves the box with no selection.
                    this.loanSourceBox.SelectedValue = ClubDebt.LoanType;
                    this.labelFlag.Content = CurrencyHelper.FormatValue(false);
                    // The date is copied as day-month-year text with two-digit day and month and a
                    // four-digit year. The en-GB culture is fixed, so the user's culture has no
                    // effect.
                    this.textBoxDate.Text = this.ClubDebt.DebtDueDate.ToString("dd-MM-yyyy", CultureInfo.CreateSpecificCulture("en-GB"));
                }
            }
            catch (Exception e)
            {
                // Any failure during the refresh shows this message and then logs the exception,
                // so a broken row does not crash the list.
                MessageBoxResult result = MessageBox.Show("Something went wrong in Debts List Item Interface", "Oops!", MessageBoxButton.OK, MessageBoxImage.Error);
                MainWindow4.LogError(e);
            }
        }
        private void PopulateControlData()
        {
            // Clearing first stops repeated refreshes from adding the same entries twice.
            this.loanSourceBox.Items.Clear();
            this.loanSourceBox.Items.Add(new KeyValuePair<MoneyLoanedFrom, string>(MoneyLoanedFrom.Unknown, StringsLocalization.GetString("Internal")));
            this.loanSourceBox.Items.Add(new KeyValuePair<MoneyLoanedFrom, string>(MoneyLoanedFrom.Bank, StringsLocalization.GetString("Bank")));
            this.loanSourceBox.Items.Add(new KeyValuePair<MoneyLoanedFrom, string>(MoneyLoanedFrom.FinancialInstitute, StringsLocalization.GetString("Investment")));
            this.loanSourceBox.Items.Add(new KeyValuePair<MoneyLoanedFrom, string>(MoneyLoanedFrom.PrivateInvestor, StringsLocalization.GetString("Investor")));
            this.loanSourceBox.Items.Add(new KeyValuePair<MoneyLoanedFrom, string>(MoneyLoanedFrom.Bond, StringsLocalization.GetString("Bond")));
            this.loanSourceBox.Items.Add(new KeyValuePair<MoneyLoanedFrom, string>(MoneyLoanedFrom.BondInvestor, StringsLocalization.GetString("BondInvestor")));
            this.loanSourceBox.Items.Add(new KeyValuePair<MoneyLoanedFrom, string>(MoneyLoanedFrom.Owner, StringsLocalization.GetString("Owner")));
            this.loanSourceBox.Items.Add(new KeyValuePair<MoneyLoanedFrom, string>(MoneyLoanedFrom.Other, StringsLocalization.GetString("Other")));
            // Each item pairs a lender enum with its localized label. SelectedValue reads and
            // writes the enum key, while the box shows the label.
            this.loanSourceBox.SelectedValuePath = "Key";
            this.loanSourceBox.DisplayMemberPath = "Value";
        }
    }
}
