/*
 * Clears the bits in flags from an enum value by unboxing both as int. Casting failures are
 * wrapped in an ArgumentException.
 */
namespace App2 {
    internal static class EnumExtensions {
        public static T ClearFlags<T>(this System.Enum value, T flags) {
            try {
                return (T)(object)((int)(object)value & ~(int)(object)flags);
            } catch (System.Exception d) {
                throw new System.ArgumentException(string.Format(StringTable.Get(42745), (object)typeof(T).Name), d);
            }
        }
    }
}
