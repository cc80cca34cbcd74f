/*
 * Keeps application-wide UI state in static properties: the current page number and the selected
 * text box with its unit, channel and update flag. It also holds the output state and waveform
 * settings for channel 1, channel 2 and the pulse output. Because every field is static, all forms
 * in the process read and change the same values. Each property is a plain get/set with no checks,
 * except MCurrChxNum, which is derived from the page number.
 */
using System;
using System.Windows.Forms;


namespace alrera
{
    public class EvdeniaMfgPageState
    {
        /// <summary>
        /// Zero-based page index; MCurrChxNum reports it plus one, so page 0 maps to channel 1.
        /// </summary>
        public static int MCurrPageNum
        {
            get { return mCurrPageNum; }
            set { mCurrPageNum = value; }
        }
        static int mCurrPageNum = 0;
        /// <summary>
        /// Holds a reference to a live control, not a copy. It is null until set and keeps that
        /// control reachable while stored.
        /// </summary>
        static TextBox mCurrSelectTextBox;
        public static TextBox MCurrSelectTextBox
        {
            get { return mCurrSelectTextBox; }
            set { mCurrSelectTextBox = value; }
        }
        /// <summary>
        /// Unit text for the selected box. It is null until assigned, unlike the channel strings
        /// below, which start empty.
        /// </summary>
        static String mCurrSelectTextBoxUnit;
        public static String MCurrSelectTextBoxUnit
        {
            get { return mCurrSelectTextBoxUnit; }
            set { mCurrSelectTextBoxUnit = value; }
        }
        static bool mCurrSelectTextBoxIsUpdata;
        public static bool MCurrSelectTextBoxIsUpdata
        {
            get { return mCurrSelectTextBoxIsUpdata; }
            set { mCurrSelectTextBoxIsUpdata = value; }
        }
        /// <summary>
        /// Channel text for the selected box; it is null until assigned.
        /// </summary>
        static string mCurrSelectTextBoxChan;
        public static string MCurrSelectTextBoxChan
        {
            get { return mCurrSelectTextBoxChan; }
            set { mCurrSelectTextBoxChan = value; }
        }
        /// <summary>
        /// Channel 1 starts with output off, wave type "Sine" and "50" in WavePara. Frequency,
        /// phase, amplitude, offset and duty hold empty strings until something writes them.
        /// </summary>
        static bool mCh1OutState = false;
        public static bool MCh1OutState
        {
            get { return mCh1OutState; }
            set { mCh1OutState = value; }
        }
        static string mCh1WaveType = "Sine";
        public static string MCh1WaveType
        {
            get { return mCh1WaveType; }
            set { mCh1WaveType = value; }
        }
        static string mCh1WavePara = "50";
        public static string MCh1WavePara
        {
            get { return mCh1WavePara; }
            set { mCh1WavePara = value; }
        }
        static string mCh1WaveFreg = "";
        public static string MCh1WaveFreg
        {
            get { return mCh1WaveFreg; }
            set { mCh1WaveFreg = value; }
        }
        static string mCh1WavePhase = "";
        public static string MCh1WavePhase
        {
            get { return mCh1WavePhase; }
            set { mCh1WavePhase = value; }
        }
        static string mCh1WaveAmple = "";
        public static string MCh1WaveAmple
        {
            get { return mCh1WaveAmple; }
            set { mCh1WaveAmple = value; }
        }
        static string mCh1WaveOffset = "";
        public static string MCh1WaveOffset
        {
            get { return mCh1WaveOffset; }
            set { mCh1WaveOffset = value; }
        }
        static string mCh1WaveDuty = "";
        public static string MCh1WaveDuty
        {
            get { return mCh1WaveDuty; }
            set { mCh1WaveDuty = value; }
        }
        /// <summary>
        /// Channel 2 starts with exactly the same defaults as channel 1 but in separate fields, so
        /// changing one channel leaves the other alone.
        /// </summary>
        static bool mCh2OutState = false;
        public static bool MCh2OutState
        {
            get { return mCh2OutState; }
            set { mCh2OutState = value; }
        }
        static string mCh2WaveType = "Sine";
        public static string MCh2WaveType
        {
            get { return mCh2WaveType; }
            set { mCh2WaveType = value; }
        }
        static string mCh2WavePara = "50";
        public static string MCh2WavePara
        {
            get { return mCh2WavePara; }
            set { mCh2WavePara = value; }
        }
        static string mCh2WaveFreg = "";
        public static string MCh2WaveFreg
        {
            get { return mCh2WaveFreg; }
            set { mCh2WaveFreg = value; }
        }
        static string mCh2WavePhase = "";
        public static string MCh2WavePhase
        {
            get { return mCh2WavePhase; }
            set { mCh2WavePhase = value; }
        }
        static string mCh2WaveAmple = "";
        public static string MCh2WaveAmple
        {
            get { return mCh2WaveAmple; }
            set { mCh2WaveAmple = value; }
        }
        static string mCh2WaveOffset = "";
        public static string MCh2WaveOffset
        {
            get { return mCh2WaveOffset; }
            set { mCh2WaveOffset = value; }
        }
        static string mCh2WaveDuty = "";
        public static string MCh2WaveDuty
        {
            get { return mCh2WaveDuty; }
            set { mCh2WaveDuty = value; }
        }
        /// <summary>
        /// The pulse group uses the same defaults, including "Sine" as its wave type; its duty
        /// field is declared further down, after MCurrChxNum.
        /// </summary>
        static bool mPulseOutState = false;
        public static bool MPulseOutState
        {
            get { return mPulseOutState; }
            set { mPulseOutState = value; }
        }
        static string mPulseWaveType = "Sine";
        public static string MPulseWaveType
        {
            get { return mPulseWaveType; }
            set { mPulseWaveType = value; }
        }
        static string mPulseWavePara = "50";
        public static string MPulseWavePara
        {
            get { return mPulseWavePara; }
            set { mPulseWavePara = value; }
        }
        static string mPulseWaveFreg = "";
        public static string MPulseWaveFreg
        {
            get { return mPulseWaveFreg; }
            set { mPulseWaveFreg = value; }
        }
        static string mPulseWavePhase = "";
        public static string MPulseWavePhase
        {
            get { return mPulseWavePhase; }
            set { mPulseWavePhase = value; }
        }
        static string mPulseWaveAmple = "";
        public static string MPulseWaveAmple
        {
            get { return mPulseWaveAmple; }
            set { mPulseWaveAmple = value; }
        }
        static string mPulseWaveOffset = "";
        public static string MPulseWaveOffset
        {
            get { return mPulseWaveOffset; }
            set { mPulseWaveOffset = value; }
        }

        /// <summary>
        /// 当前通道处理
        /// </summary>
        public static int MCurrChxNum
        {
            // Computed on each read, so it tracks MCurrPageNum: setting the page to 2 makes this
            // return 3.
            get { return mCurrPageNum+1; }
            
        }
        static int mCurrChxNum = mCurrPageNum + 1;

        static string mPulseWaveDuty = "";
        public static string MPulseWaveDuty
        {
            get { return mPulseWaveDuty; }
            set { mPulseWaveDuty = value; }
        }
    }
}
