/*
 * Converts whole money amounts between stored values and the chosen currency, and builds the
 * matching currency label. The currency comes from ActiveCurrencyResolver and the display unit from
 * ConfigWageUnitReader on the configuration. ConvertToCurrency applies the unit factor and then the
 * rate. ConvertFromCurrency undoes them in reverse order, so the two methods mirror each other.
 */
namespace App2 {
    internal sealed class CurrencyHelper {
        public CurrencyHelper() {
        }
        public static double DefaultRate = IntConstants.GetDouble(61496);
        public static double Tolerance = IntConstants.GetDouble(61504);
        public static string FormatValue(bool useUnit = false) {
            if (useUnit) {
                string d = "";
                if ((object)AppPaths.Configuration == (object)NoConfig.Current) SettingsFileStore.Get(AppPaths.Configuration);
                // Each recognised unit code adds its own suffix. Any other code leaves the suffix
                // empty, so the label is just the currency tag followed by the separator string.
                if ((int)ConfigWageUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61424)) d = TextFormatter.Normalize(StringTable.Get(42129), StringTable.Get(42226)); else if ((int)ConfigWageUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61428)) d = TextFormatter.Normalize(StringTable.Get(42241), StringTable.Get(42340)); else if ((int)ConfigWageUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61432)) d = TextFormatter.Normalize(StringTable.Get(42357), StringTable.Get(42456));
                return StringJoiner.JoinThreeStrings(CurrencySymbolReader.Get(ActiveCurrencyResolver.Get(AppPaths.Configuration)), StringTable.Get(16705), d);
            } else return CurrencySymbolReader.Get(ActiveCurrencyResolver.Get(AppPaths.Configuration));
        }
        public static int ConvertToCurrency(int value, bool useUnit = false) {
            double a = value;
            if (useUnit) {
                if ((int)ConfigWageUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61436)) a *= IntConstants.GetDouble(61440); else if ((int)ConfigWageUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61448)) a *= IntConstants.GetDouble(61452);
            }
            // Rounding happens only once, after both the unit factor and the rate are applied, so
            // no error builds up between the two steps.
            return (int)System.Math.Round(FMRTE_Core.Managers.Currency.ScaleByRate(a, ActiveCurrencyResolver.Get(AppPaths.Configuration)));
        }
        public static int ConvertFromCurrency(int value, bool useUnit = false) {
            try {
                double a = FMRTE_Core.Managers.Currency.DivideByRateRounded(value, ActiveCurrencyResolver.Get(AppPaths.Configuration));
                if (useUnit) {
                    if ((int)ConfigWageUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61460)) a /= IntConstants.GetDouble(61464); else if ((int)ConfigWageUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61472)) a /= IntConstants.GetDouble(61476);
                }
                return (int)System.Math.Round(a);
            } catch (System.Exception r) {
                // If the rate division or the unit step fails, the user sees a message box and the
                // exception is logged. The method then returns a fixed constant instead of
                // throwing.
                System.Windows.MessageBox.Show(StringTable.Get(42473), StringTable.Get(4003), (System.Windows.MessageBoxButton)IntConstants.Get(61484), (System.Windows.MessageBoxImage)IntConstants.Get(61488));
                LoggingConfigurator.ReportLogger.Error((object)r);
                return IntConstants.Get(61492);
            }
        }
    }
}
