/*
 * Divides a signed byte by a configured factor and rounds it; any result not above one constant is
 * replaced by another. Scale multiplies by the same factor.
 */
namespace App2 {
    internal sealed class SignedByteMath {
        public SignedByteMath() {
        }
        public static sbyte RoundToQuantum(sbyte value) {
            sbyte a = (sbyte)System.Math.Round((double)value / (double)AttributeFactorReader.Get(AppPaths.Configuration));
            if (a > IntConstants.Get(61416)) return a; else return (sbyte)IntConstants.Get(61420);
        }
        public static sbyte Scale(sbyte value) {
            return (sbyte)(value * AttributeFactorReader.Get(AppPaths.Configuration));
        }
    }
}
