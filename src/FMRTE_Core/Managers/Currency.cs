/*
 * Describes a currency by name, symbol and the worth of one unit, and converts amounts at that
 * rate, rounding results to whole numbers.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Diagnostics;

namespace FMRTE_Core.Managers
{
    /// <summary>
    /// Contains information about a currency. Such information as true value & shorthand symbol used.
    /// </summary>
    public class Currency
    {
        /// <summary>
        /// Common name for the currency. Ex: Quatloos
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        public string Name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// True value for 1 of this currency.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _value;
        public double Value { get { return _value; } set { _value = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        /// <summary>
        /// Short-hand/common symbol used: Ex: Q
        /// </summary>
        private string _symbol;
        public string Symbol { get { return _symbol; } set { _symbol = value; } }

        /// <summary>
        /// Multiplies the amount by Value and rounds ties to even: 10 at a rate of 1.25 gives 12.5,
        /// which rounds to 12.
        /// </summary>
        internal static double ScaleByRate(double targetCol, Currency shortval)
        {
            double a1 = targetCol * shortval.Value;
            return Math.Round(a1);
        }

        internal static int DivideByRate(int targetCol, Currency shortval)
        {
            // The int is widened to double before dividing, so no fraction is lost early: 10 at
            // rate 4 gives 2.5, rounded to 2 before the cast.
            double a1 = targetCol / shortval.Value;
            return (int)Math.Round(a1);
        }

        internal static double DivideByRateRounded(int targetCol, Currency shortval)
        {
            // Same quotient as DivideByRate but kept as double; a zero Value makes it infinite, or
            // NaN for a zero amount.
            double a1 = targetCol / shortval.Value;
            return Math.Round(a1);
        }

        public override string ToString()
        {
            return App2.StringJoiner.JoinThreeStrings(this.Name, App2.StringTable.GetString(16705), this.Symbol);
        }
    }
}
