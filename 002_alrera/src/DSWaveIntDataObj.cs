/*
 * Turns raw waveform bytes into signed 16-bit sample values and keeps one int array per trace
 * source, along with four per-channel name/value parameter dictionaries. MergeTweByteToIntData
 * merges byte pairs. GetDisplayData then clamps the merged values inside the screen's Y limits and
 * leaves the result in channel 1's array. SetChanCalParas parses a channel's parameter text from a
 * wave dictionary into the channel 1 map and reads its vertical scale and position.
 */
using System;
using System.Collections.Generic;
using System.Text;

using eboxcore.util;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace alrera
{
    public class DSWaveIntDataObj
    {
        private int[] mCH1ScreenData;
        private int[] mCH2ScreenData;
        private int[] mCH3ScreenData;
        private int[] mCH4ScreenData;
        private int[] mMATHScreenData;
        private int[] mFFTScreenData;
        private int[] mLAScreenData;
        private bool mUpdataRun;
        private int mDataLenth;
        /// <summary>
        /// Maps from parameter name to value text, one per channel. Only SetChanCalParas fills
        /// mCh1Para; its entries persist across calls, and a later value for the same name
        /// overwrites the earlier one.
        /// </summary>
        Dictionary<string, string> mCh1Para = new Dictionary<string, string>();
        Dictionary<string, string> mCh2Para = new Dictionary<string, string>();
        Dictionary<string, string> mCh3Para = new Dictionary<string, string>();
        Dictionary<string, string> mCh4Para = new Dictionary<string, string>();
        public DSWaveIntDataObj(int len)
        {
            // Arrays start zero-filled at len, and a negative len throws OverflowException.
            // GetDisplayData later replaces the channel 1 array with one whose length follows its
            // own input.
            mDataLenth = len;
            MCH1ScreenData = new int[mDataLenth];
            MCH2ScreenData = new int[mDataLenth];
            MCH3ScreenData = new int[mDataLenth];
            MCH4ScreenData = new int[mDataLenth];
            MMATHScreenData = new int[mDataLenth];
            MFFTScreenData = new int[mDataLenth];
            MLAScreenData = new int[mDataLenth];
        }


        private short BytesToInt(byte data1, byte data2)
        {            
            // BitConverter.ToInt16 follows the machine's byte order. On little-endian hardware
            // data1 is the low byte, so 0x34, 0x12 gives 0x1234 = 4660, and 0xFF, 0xFF gives -1
            // because the result is signed.
            byte[] lsByte = new byte[2];
            lsByte[0] = data1;
            lsByte[1] = data2;
            return BitConverter.ToInt16(lsByte, 0);            
        }


        /// <summary>
        /// 合并byte数据为int
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int[] MergeTweByteToIntData(byte[] data)
        {
            List<int> lsInt = new List<int>();
            // Reads two bytes per step, so a 10-byte input yields 5 values. An odd length makes
            // data[i+1] run past the end and throw IndexOutOfRangeException.
            for (int i = 0; i < data.Length; i=i + 2)
            {                
                int tWord = BytesToInt(data[i],data[i+1]);
                lsInt.Add(tWord);
            }
            return lsInt.ToArray();
        }


        /// <summary>
        /// 获取原始数据
        /// </summary>
        /// <param name="Sp"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private int[] GetScreenData(DSScreenPara Sp, byte[] data)
        {

            // Returns the merged values without the Y clamping that GetDisplayData applies.
            return MergeTweByteToIntData(data);
        }


        /// <summary>
        /// 获取显示用数据，并限制在屏幕显示范围内
        /// </summary>
        /// <param name="Sp"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private int[] GetDisplayData(DSScreenPara Sp, byte[] data)
        {           
            // The merged array is also stored as channel 1's data, so the clamping below changes
            // MCH1ScreenData as well.
            int[] lsInt = mCH1ScreenData = MergeTweByteToIntData(data);            
            for (int j = 0; j < lsInt.Length; j++)
            {
                // A value at or beyond a limit is pulled two units inside it: with YMin 0 and YMax
                // 200, 250 becomes 198 and -5 becomes 2. The checks run in order, so if YMax - 2
                // <= YMin, a high value ends at YMin + 2.
                if (lsInt[j] >= Sp.DisYMaxValue)
                    lsInt[j] = Sp.DisYMaxValue - 2;
                if (lsInt[j] <= Sp.DisYMinValue)
                    lsInt[j] = Sp.DisYMinValue + 2;
            }
            return lsInt;
        }

        public int[] MCH1ScreenData
        {
            get { return mCH1ScreenData; }
            set { mCH1ScreenData = value; }
        }
        public int[] MCH2ScreenData
        {
            get { return mCH2ScreenData; }
            set { mCH2ScreenData = value; }
        }
        public int[] MCH3ScreenData
        {
            get { return mCH3ScreenData; }
            set { mCH3ScreenData = value; }
        }
        public int[] MCH4ScreenData
        {
            get { return mCH4ScreenData; }
            set { mCH4ScreenData = value; }
        }
        public int[] MMATHScreenData
        {
            get { return mMATHScreenData; }
            set { mMATHScreenData = value; }
        }
        public int[] MFFTScreenData
        {
            get { return mFFTScreenData; }
            set { mFFTScreenData = value; }
        }
        public int[] MLAScreenData
        {
            get { return mLAScreenData; }
            set { mLAScreenData = value; }
        }
        public bool MUpdataRun
        {
            get { return mUpdataRun; }
            set { mUpdataRun = value; }
        }
        public int MDataLenth
        {
            get { return mDataLenth; }
            set { mDataLenth = value; }
        }


        /// <summary>
        /// 通道1显示参数集合
        /// </summary>
        public Dictionary<string, string> MCh1Para
        {
            get { return mCh1Para; }
            set { mCh1Para = value; }
        }
        /// <summary>
        /// 通道2显示参数集合
        /// </summary>
        public Dictionary<string, string> MCh2Para
        {
            get { return mCh2Para; }
            set { mCh2Para = value; }
        }
        /// <summary>
        /// 通道3显示参数集合
        /// </summary>
        public Dictionary<string, string> MCh3Para
        {
            get { return mCh3Para; }
            set { mCh3Para = value; }
        }
        /// <summary>
        /// 通道4显示参数集合
        /// </summary>
        public Dictionary<string, string> MCh4Para
        {
            get { return mCh4Para; }
            set { mCh4Para = value; }
        }

        public void SetChanCalParas(Dictionary<string,byte[]> wave)
        {
            Dictionary<string, string> lsTempDic = new Dictionary<string, string>();
            // The header is decoded as UTF-8. A dictionary without the WaveCmd key, or without
            // WavePara for CHAN1, throws KeyNotFoundException.
            string lsHead = Encoding.GetEncoding("utf-8").GetString(wave["WaveCmd"]);
            //通道1处理
            if(lsHead.Contains("CHAN1"))
            {
                string lsStr = Encoding.GetEncoding("utf-8").GetString(wave["WavePara"]);
                // Parameters arrive as name,value pairs separated by ';'. For example, "Vertical
                // Scale,1V;Vertical Position,0" stores two entries. Pieces with no comma are
                // skipped, and anything after a second comma is dropped.
                string [] lsArray = lsStr.Split(';');
                for (int i = 0; i < lsArray.Length; i++)
                {
                    string[] ls1Array = lsArray[i].Split(',');
                    if (ls1Array.Length < 2) continue;
                    mCh1Para[ls1Array[0]] = ls1Array[1];                    
                }
                double lsVScale = 1;double lsVOffset = 0;
                float lsHScale = 1;float lsHOffset = 0.1f; 
                // Both keys must already be in mCh1Para, from this call or an earlier one, or the
                // lookup throws KeyNotFoundException. If either conversion reports failure, the
                // method returns early.
                bool bl = InstrumentCovert.MeasDataToDouble(mCh1Para["Vertical Scale"],out lsVScale);
                bool bl1 = InstrumentCovert.MeasDataToDouble(mCh1Para["Vertical Position"], out lsVOffset);
                if (!bl || !bl1)
                    return;
                int tempBase = (int)(6553.5 * (lsVOffset / lsVScale * 1));
            }
            else if(lsHead.Contains("CHAN2"))
            {
                return;
            }
            else if (lsHead.Contains("CHAN3"))
            {
                return;
            }
            else if (lsHead.Contains("CHAN4"))
            {
                return;
            }
        }

        
    }
}
