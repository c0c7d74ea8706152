/*
 * Extension methods that apply XOR, NOT, AND and rotations to uint, ushort and byte values and
 * return a value of the same width. Results for ushort and byte are cast back down, so any bits
 * above that width are dropped.
 */
namespace App2 {
    internal static class BitOperations {
        internal static uint Xor(this uint value, uint operand) {
            return value ^ operand;
        }
        internal static ushort Xor(this ushort value, uint operand) {
            return (ushort)(value ^ operand);
        }
        internal static byte Xor(this byte value, uint operand) {
            return (byte)(value ^ operand);
        }
        internal static uint Not(this uint value) {
            return ~value;
        }
        internal static ushort Not(this ushort value) {
            return (ushort)~value;
        }
        internal static byte Not(this byte value) {
            return (byte)~value;
        }
        internal static uint And(this uint value, int operand) {
            // The value is widened through ulong to long, so the AND with a possibly negative int
            // operand happens in 64 bits. Casting back to uint keeps only the low 32 bits.
            return (uint)((long)(ulong)value & operand);
        }
        internal static ushort And(this ushort value, int operand) {
            return (ushort)(value & operand);
        }
        internal static byte And(this byte value, int operand) {
            return (byte)(value & operand);
        }
        internal static ushort RotateLeft(this ushort value, ushort count) {
            // The rotation joins two shifts: one by the count masked with a constant, and one the
            // other way by a second constant minus the count, also masked. Bits shifted out of one
            // end are ORed back in at the other.
            return (ushort)(value << (count & IntConstants.Get(61368)) | value >> (IntConstants.Get(61372) - count & IntConstants.Get(61376)));
        }
        internal static uint RotateLeft(this uint value, int count) {
            return value << (count & IntConstants.Get(61380)) | value >> (IntConstants.Get(61384) - count & IntConstants.Get(61388));
        }
        internal static uint RotateRight(this uint value, int count) {
            return value >> (count & IntConstants.Get(61392)) | value << (IntConstants.Get(61396) - count & IntConstants.Get(61400));
        }
        internal static ushort RotateRight(this ushort value, int count) {
            return (ushort)(value >> (count & IntConstants.Get(61404)) | value << (IntConstants.Get(61408) - count & IntConstants.Get(61412)));
        }
    }
}
