/*
 * Keeps, in static fields shared by the whole program, the current channel number and index and,
 * for each of two channels, an output flag, a wave type and a parameter text. All members are
 * plain static properties with no checks, so values are read back exactly as written.
 */
using System;

namespace alrera
{
   /// <summary>
    /// Chanel toggle state and wave settings.
   /// </summary>
    public class TekChanState
    {
        #region Field Properties     
        /// <summary>
        /// Chanel Number
        /// </summary>
        private static int mCurrChxNum = 2;
        /// <summary>
        /// Defaults to 2 and accepts any int; setting it does not update MCurrChxIndex.
        /// </summary>
        public static int MCurrChxNum
        {
            get { return TekChanState.mCurrChxNum; }
            set { TekChanState.mCurrChxNum = value; }
        }
        /// <summary>
        /// Chanel Index
        /// </summary>
        private static int mCurrChxIndex = MCurrChxNum - 1;
        /// <summary>
        /// Starts at 1 because static field initializers run in text order, after the number field
        /// already holds 2; from then on it is a separate field, so changing MCurrChxNum leaves it
        /// as it was unless it is set too.
        /// </summary>
        public static int MCurrChxIndex
        {
            get { return TekChanState.mCurrChxIndex; }
            set { TekChanState.mCurrChxIndex = value; }
        }

        /// <summary>
        /// Chanel 1 state  and text
        /// </summary>
        private static bool mCh1OutState = false;
        /// <summary>
        /// These channel settings are separate from the identically named ones in TekAFGPageState;
        /// writing one class's value leaves the other's unchanged.
        /// </summary>
        public static bool MCh1OutState
        {
            get { return TekChanState.mCh1OutState; }
            set { TekChanState.mCh1OutState = value; }
        }		
        private static string mCh1WaveType = "Sine";
        public static string MCh1WaveType
        {
            get { return TekChanState.mCh1WaveType; }
            set { TekChanState.mCh1WaveType = value; }
        }		
        private static string  mCh1WavePara = "50";
        public static string MCh1WavePara
        {
            get { return TekChanState.mCh1WavePara; }
            set { TekChanState.mCh1WavePara = value; }
        }		

        /// <summary>
        /// Chanel 2 state  and text
        /// </summary>
        private static bool mCh2OutState = false;
        public static bool MCh2OutState
        {
            get { return TekChanState.mCh2OutState; }
            set { TekChanState.mCh2OutState = value; }
        }		
        private static string mCh2WaveType = "Sine";
        public static string MCh2WaveType
        {
            get { return TekChanState.mCh2WaveType; }
            set { TekChanState.mCh2WaveType = value; }
        }		
        private static string mCh2WavePara = "50";
        public static string MCh2WavePara
        {
            get { return TekChanState.mCh2WavePara; }
            set { TekChanState.mCh2WavePara = value; }
        }
        #endregion Field Properties


    }
}
