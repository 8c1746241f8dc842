namespace Game.AldaRix.Common
{
    public class CRCGetName
    {
        /// <summary>
        /// Built once, when the class is first used.
        /// </summary>
        public static int[] crcTable = CRCGetName.makeCrcTable();
        public int crc = 0;

        public static int[] makeCrcTable()
        {
            int[] array = new int[256];
            for (int i = 0; i < 256; i++)
            {
                int num = i;
                int num2 = 8;
                // Processes the 8 bits of each table index.
                while (--num2 >= 0)
                {
                    if ((num & 1) != 0)
                    {
                        num = (0x0ACE6588 ^ num >> 1);
                    }
                    else
                    {
                        num >>= 1;
                    }
                }
                array[i] = num;
            }
            return array;
        }

        public int getValue()
        {
            // Clears the top four bits, so the value is never negative.
            return this.crc & 268435455;
        }

        public void reset()
        {
            this.crc = 0;
        }

        public void update(byte[] buf)
        {
            uint num = 0u;
            int num2 = buf.Length;
            // The running value is kept inverted between calls, so update can be called again to
            // continue over more data.
            int num3 = ~this.crc;
            while (--num2 >= 0)
            {
                num3 = (CRCGetName.crcTable[(num3 ^ buf[(int)num++]) & 255] ^ num3 >> 8);
            }
            this.crc = ~num3;
        }

        /// <summary>
        /// Same as update(buf), but only over len bytes starting at off.
        /// </summary>
        public void update(byte[] buf, int off, int len)
        {
            int num = ~this.crc;
            while (--len >= 0)
            {
                num = (CRCGetName.crcTable[(num ^ buf[off++]) & 255] ^ num >> 8);
            }
            this.crc = ~num;
        }
    }
}
