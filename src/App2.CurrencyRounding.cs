/*
 * Multiplies or divides by the shared Factor and rounds to an int. The IfEnabled variants do this
 * only when a configuration setting matches a constant; otherwise they return the byte unchanged.
 */
namespace App2 {
    internal sealed class CurrencyRounding {
        public CurrencyRounding() {
        }
        public static double Factor = IntConstants.GetDouble(61520);
        public static int ToScaledInt(byte value) {
            double a = value * Factor;
            // Math.Round without a mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            return (int)System.Math.Round(a);
        }
        internal static int ToUnscaledInt(int value) {
            double a = value / Factor;
            return (int)System.Math.Round(a);
        }
        public static int ScaleIfEnabled(byte value) {
            if ((int)DistanceUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61512)) {
                return ToScaledInt(value);
            } else {
                return value;
            }
        }
        public static int UnscaleIfEnabled(byte value) {
            if ((int)DistanceUnitReader.Get(AppPaths.Configuration) == IntConstants.Get(61516)) {
                return ToUnscaledInt(value);
            } else {
                return value;
            }
        }
    }
}
