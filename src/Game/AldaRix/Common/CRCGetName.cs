/*
 * Computes a table-driven checksum over byte arrays. A 256-entry table is built once into the
 * static crcTable and shared by every instance. Each update call folds bytes into that instance's
 * crc field, so successive calls accumulate until reset sets it back to zero, and getValue reads
 * the result.
 */
namespace Game.AldaRix.Common
{
    public class CRCGetName
    {
        public static int[] crcTable = CRCGetName.makeCrcTable();
        public int crc = 0;

        public static int[] makeCrcTable()
        {
            int[] table = new int[256];
            for (int i = 0; i < 256; i++)
            {
                // Each entry shifts its index right eight times, XOR-ing in the constant whenever
                // the low bit is 1 before the shift; index 0 gives 0.
                int value = i;
                int bitsLeft = 8;
                while (--bitsLeft >= 0)
                {
                    if ((value & 1) != 0)
                    {
                        value = (0x0ACE6588 ^ value >> 1);
                    }
                    else
                    {
                        value >>= 1;
                    }
                }
                table[i] = value;
            }
            return table;
        }

        public int getValue()
        {
            // The mask is 2^28 - 1, so only the low 28 bits are returned.
            return this.crc & 268435455;
        }

        public void reset()
        {
            this.crc = 0;
        }

        public void update(byte[] buf)
        {
            uint index = 0u;
            int remaining = buf.Length;
            // The running value is inverted on entry and inverted back on exit, so a later update
            // call continues the same checksum.
            int value = ~this.crc;
            while (--remaining >= 0)
            {
                value = (CRCGetName.crcTable[(value ^ buf[(int)index++]) & 255] ^ value >> 8);
            }
            this.crc = ~value;
        }

        public void update(byte[] buf, int off, int len)
        {
            int value = ~this.crc;
            while (--len >= 0)
            {
                value = (CRCGetName.crcTable[(value ^ buf[off++]) & 255] ^ value >> 8);
            }
            this.crc = ~value;
        }
    }
}
