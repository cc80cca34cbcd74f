/*
 * Concatenates byte arrays. ListToByte sums the lengths of all arrays in the list, allocates one
 * buffer and copies each array into it in list order. Merge joins two arrays into a new one.
 */
using System;
using System.Collections.Generic;

namespace eboxcore.util
{
    public class ArrayUtil
    {
        /// <summary>
        /// 将List<byte[]>转为byte[]
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static byte[] ListToByte(List<byte[]> list) 
        {   
            // The first pass sizes the result exactly. For example, arrays of 3, 0 and 5 bytes
            // give 8. An empty list yields an empty array.
            int len =0;// 合计长度
            foreach (var item in list)
            {
                len+= item.Length;
            }
            byte[] bytes=new byte[len];
            int index=0;
            byte[] temp = null;
            for (int i = 0; i < list.Count; i++)
            {
                temp = list[i];
                Array.Copy(temp, 0, bytes, index, temp.Length);
                index+= temp.Length;
            }
            return bytes;
        }

        /// <summary>   
        /// 数组合并   
        /// </summary>  
        /// <param name="d1">数组1</param>   
        /// <param name="d2">数组2</param>   
        /// <returns>合并数组</returns> 
        public static byte[] Merge(byte[] d1, byte[] d2)
        {
            // When one side is null the other array itself is returned, not a copy, and two nulls
            // give null.
            if (d1 == null) return d2;
            else if (d2 == null) return d1; 
            byte[] data = new byte[d1.Length + d2.Length];
            Array.Copy(d1, data, d1.Length);
            Array.Copy(d2, 0, data, d1.Length, d2.Length);
            return data;
        }
    }
}
