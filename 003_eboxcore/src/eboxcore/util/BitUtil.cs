namespace eboxcore.util
{
    public class BitUtil
    {
        /// <summary>
        /// num 二进制1的个数
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static int countBit(int num)
        {
            int n = 0;
            // Each pass clears the lowest set bit, so the loop runs once per 1 bit. For 12 (1100)
            // it runs twice. Negative input returns 0 because the loop never starts.
            while (num > 0)
            {
                num &= (num - 1);
                n++;
            }
            return n;//返回n即为num二进制1的位数
        }

        /// <summary>
        /// 获得num在二进制第i位是1还是0
        /// </summary>
        /// <param name="num"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool getBit(int num, int i)
        {
            // C# uses only the low five bits of the shift count for int, so i = 32 acts as i = 0.
            // The same holds for setBit0 and setBit1.
            return (num & (1 << i)) != 0;
        }

        /// <summary>
        /// 将num二进制的第i位置位1
        /// </summary>
        /// <param name="num"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static int setBit1(int num, int i)
        {
            return num | (1 << i);
        }

        /// <summary>
        /// 将num二进制的第i位置位0
        /// </summary>
        /// <param name="num"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static int setBit0(int num, int i)
        {
            int flag = ~(1 << i);
            return num & flag;
        }

        /// <summary>
        /// 将num二进制的第i位赋值为flag
        /// </summary>
        /// <param name="num"></param>
        /// <param name="i"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static int setBit(int num, int i, int flag)
        {
            // Any nonzero flag sets the bit, not only 1.
            if (flag == 0)
                return setBit0(num, i);
            else
                return setBit1(num, i);
        }
    }
}
