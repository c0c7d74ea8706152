/*
 * Loads three bytes once, from keys 0x7cd8 to 0x7ce0, just past the short block. In an unchecked
 * context each cast keeps only the low eight bits.
 */
namespace App2
{
    internal sealed class ByteConstants
    {
        internal static byte ByteValue01;
        internal static byte ByteValue02;
        internal static byte ByteValue03;

        // Methods
        static ByteConstants()
        {
            ByteValue01 = (byte) IntConstants.Get(0x7cd8);
            ByteValue02 = (byte) IntConstants.Get(0x7cdc);
            ByteValue03 = (byte) IntConstants.Get(0x7ce0);
        }
    }
}
