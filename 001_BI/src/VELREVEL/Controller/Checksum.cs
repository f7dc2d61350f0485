/*
 * Sums characters after enciphering each one with the high byte of a rolling key. Clear must run
 * first, because it sets the starting key and the constants.
 */
namespace BI.Controller
{
    internal class Checksum
    {
        private ushort key;
        private ushort multiplier;
        private ushort increment;
        private ulong sum;

        public void Clear()
        {
            sum = 0;
            key = 44554;
            multiplier = 41734;
            increment = 11609;
        }

        private void Add(char value)
        {
            char cipher = (char)(value ^ (key >> 8));
            key = (ushort)((cipher + key) * multiplier + increment);
            sum += cipher;
        }

        public void Add(byte[] b, int length)
        {
            for (int i = 0; i < length; i++)
            {
                // Takes only the low bytes at even indexes, so length counts characters.
                Add((char)b[i * 2]);
            }
        }

        public ulong Get()
        {
            return sum;
        }
    }
}
