/*
 * Holds, in static fields shared across the whole program, the generator page's current page
 * number and the text of each wave setting for channel 1, channel 2 and the pulse output, plus
 * which text box is currently selected for editing. No instance is needed: every member is a
 * static property that reads or writes its backing field directly, with no validation, conversion
 * or change notification, so a value set by one form is exactly what any other code reads next.
 * Setting values are kept as strings, not numbers, and the channel number is the only derived
 * value, computed from the page number on each read.
 */
using System.Windows.Forms;

namespace alrera
{
    /// <summary>
    /// AFG page state and wave settings.
    /// </summary>
    public class TekAFGPageState
    {
        #region Field Properties
        /// <summary>
        /// Page Number
        /// </summary>
        private static int mCurrPageNum = 0;
        /// <summary>
        /// Zero-based page index with no range check, so any int is stored, including negatives,
        /// and MCurrChxNum follows whatever is stored here.
        /// </summary>
        public static int MCurrPageNum
        {
            get { return TekAFGPageState.mCurrPageNum; }
            set { TekAFGPageState.mCurrPageNum = value; }
        }
        private static int mCurrChxNum = mCurrPageNum + 1;
        /// <summary>
        /// Read-only and one-based: recomputed from the page number on every read, so page 0 gives
        /// channel 1 and page 1 gives channel 2; set MCurrPageNum to change it.
        /// </summary>
        public static int MCurrChxNum
        {
            get { return TekAFGPageState.mCurrPageNum + 1; }
        }

        /// <summary>
        /// Chanel 1 state  and text
        /// </summary>
        private static bool mCh1OutState = false;
        /// <summary>
        /// Channel 1 on/off flag, false until set; setting it only stores the flag, and nothing in
        /// this class acts on the change.
        /// </summary>
        public static bool MCh1OutState
        {
            get { return TekAFGPageState.mCh1OutState; }
            set { TekAFGPageState.mCh1OutState = value; }
        }
        /// <summary>
        /// Starts as "Sine"; any string is accepted, including null.
        /// </summary>
        private static string mCh1WaveType = "Sine";
        public static string MCh1WaveType
        {
            get { return TekAFGPageState.mCh1WaveType; }
            set { TekAFGPageState.mCh1WaveType = value; }
        }
        /// <summary>
        /// Starts as the text "50"; it is kept as a string, so callers that need a number must
        /// parse it themselves.
        /// </summary>
        private static string mCh1WavePara = "50";
        public static string MCh1WavePara
        {
            get { return TekAFGPageState.mCh1WavePara; }
            set { TekAFGPageState.mCh1WavePara = value; }
        }

        /// <summary>
        /// The frequency, phase, amplitude, offset and duty texts for channel 1 start as empty
        /// strings rather than null, so string methods can be called on them before any form writes
        /// a value.
        /// </summary>
        private static string mCh1WaveFreg = "";
        public static string MCh1WaveFreg
        {
            get { return TekAFGPageState.mCh1WaveFreg; }
            set { TekAFGPageState.mCh1WaveFreg = value; }
        }
        private static string mCh1WavePhase = "";
        public static string MCh1WavePhase
        {
            get { return TekAFGPageState.mCh1WavePhase; }
            set { TekAFGPageState.mCh1WavePhase = value; }
        }
        private static string mCh1WaveAmple = "";
        public static string MCh1WaveAmple
        {
            get { return TekAFGPageState.mCh1WaveAmple; }
            set { TekAFGPageState.mCh1WaveAmple = value; }
        }
        private static string mCh1WaveOffset = "";
        public static string MCh1WaveOffset
        {
            get { return TekAFGPageState.mCh1WaveOffset; }
            set { TekAFGPageState.mCh1WaveOffset = value; }
        }

        private static string mCh1WaveDuty = "";
        public static string MCh1WaveDuty
        {
            get { return TekAFGPageState.mCh1WaveDuty; }
            set { TekAFGPageState.mCh1WaveDuty = value; }
        }

        /// <summary>
        /// Chanel 2 state  and text
        /// </summary>
        private static bool mCh2OutState = false;
        /// <summary>
        /// Channel 2 has its own fields with the same defaults as channel 1; the two sets are
        /// independent, so updating one channel never touches the other.
        /// </summary>
        public static bool MCh2OutState
        {
            get { return TekAFGPageState.mCh2OutState; }
            set { TekAFGPageState.mCh2OutState = value; }
        }
        private static string mCh2WaveType = "Sine";
        public static string MCh2WaveType
        {
            get { return TekAFGPageState.mCh2WaveType; }
            set { TekAFGPageState.mCh2WaveType = value; }
        }
        private static string mCh2WavePara = "50";
        public static string MCh2WavePara
        {
            get { return TekAFGPageState.mCh2WavePara; }
            set { TekAFGPageState.mCh2WavePara = value; }
        }

        private static string mCh2WaveFreg = "";
        public static string MCh2WaveFreg
        {
            get { return TekAFGPageState.mCh2WaveFreg; }
            set { TekAFGPageState.mCh2WaveFreg = value; }
        }
        private static string mCh2WavePhase = "";
        public static string MCh2WavePhase
        {
            get { return TekAFGPageState.mCh2WavePhase; }
            set { TekAFGPageState.mCh2WavePhase = value; }
        }
        private static string mCh2WaveAmple = "";
        public static string MCh2WaveAmple
        {
            get { return TekAFGPageState.mCh2WaveAmple; }
            set { TekAFGPageState.mCh2WaveAmple = value; }
        }
        private static string mCh2WaveOffset = "";
        public static string MCh2WaveOffset
        {
            get { return TekAFGPageState.mCh2WaveOffset; }
            set { TekAFGPageState.mCh2WaveOffset = value; }
        }

        private static string mCh2WaveDuty = "";
        public static string MCh2WaveDuty
        {
            get { return TekAFGPageState.mCh2WaveDuty; }
            set { TekAFGPageState.mCh2WaveDuty = value; }
        }

        /// <summary>
        /// pulse state  and text
        /// </summary>
        private static bool mPulseOutState = false;
        /// <summary>
        /// The pulse output uses the same layout and defaults as the channels, including a wave
        /// type that starts as "Sine".
        /// </summary>
        public static bool MPulseOutState
        {
            get { return TekAFGPageState.mPulseOutState; }
            set { TekAFGPageState.mPulseOutState = value; }
        }
        private static string mPulseWaveType = "Sine";
        public static string MPulseWaveType
        {
            get { return TekAFGPageState.mPulseWaveType; }
            set { TekAFGPageState.mPulseWaveType = value; }
        }
        private static string mPulseWavePara = "50";
        public static string MPulseWavePara
        {
            get { return TekAFGPageState.mPulseWavePara; }
            set { TekAFGPageState.mPulseWavePara = value; }
        }

        private static string mPulseWaveFreg = "";
        public static string MPulseWaveFreg
        {
            get { return TekAFGPageState.mPulseWaveFreg; }
            set { TekAFGPageState.mPulseWaveFreg = value; }
        }
        private static string mPulseWavePhase = "";
        public static string MPulseWavePhase
        {
            get { return TekAFGPageState.mPulseWavePhase; }
            set { TekAFGPageState.mPulseWavePhase = value; }
        }
        private static string mPulseWaveAmple = "";
        public static string MPulseWaveAmple
        {
            get { return TekAFGPageState.mPulseWaveAmple; }
            set { TekAFGPageState.mPulseWaveAmple = value; }
        }
        private static string mPulseWaveOffset = "";
        public static string MPulseWaveOffset
        {
            get
            {
                return TekAFGPageState.mPulseWaveOffset;
            }
            set
            {
                TekAFGPageState.mPulseWaveOffset = value;
            }
        }

        private static string mPulseWaveDuty = "";
        public static string MPulseWaveDuty
        {
            get
            {
                return TekAFGPageState.mPulseWaveDuty;
            }
            set
            {
                TekAFGPageState.mPulseWaveDuty = value;
            }
        }

        /// <summary>
        /// Reference to the text box currently chosen for editing, null until first set; holding it
        /// keeps that control object reachable until this is replaced or set to null.
        /// </summary>
        private static TextBox mCurrSelectTextBox;
        public static TextBox MCurrSelectTextBox
        {
            get
            {

                return TekAFGPageState.mCurrSelectTextBox;
            }
            set
            {

                TekAFGPageState.mCurrSelectTextBox = value;
            }
        }

        /// <summary>
        /// Unit text for the selected box; it starts as null, not as an empty string, unlike the
        /// setting strings above.
        /// </summary>
        private static string mCurrSelectTextBoxUnit;
        public static string MCurrSelectTextBoxUnit
        {
            get
            {
                return TekAFGPageState.mCurrSelectTextBoxUnit;
            }
            set
            {
                TekAFGPageState.mCurrSelectTextBoxUnit = value;
            }
        }

        /// <summary>
        /// Flag paired with the selected box, false by default; this class does not clear it when
        /// the selected box changes, so the flag and the box are set separately.
        /// </summary>
        private static bool mCurrSelectTextBoxIsUpdata;
        public static bool MCurrSelectTextBoxIsUpdata
        {
            get
            {
                return TekAFGPageState.mCurrSelectTextBoxIsUpdata;
            }
            set
            {
                TekAFGPageState.mCurrSelectTextBoxIsUpdata = value;
            }
        }

        /// <summary>
        /// Channel label for the selected box, stored as a string and null until set; it is not
        /// tied to MCurrChxNum, so the two can disagree if only one is updated.
        /// </summary>
        private static string mCurrSelectTextBoxChan;
        public static string MCurrSelectTextBoxChan
        {
            get
            {
                return TekAFGPageState.mCurrSelectTextBoxChan;
            }
            set
            {
                TekAFGPageState.mCurrSelectTextBoxChan = value;
            }
        }
        #endregion Field Properties
    }
}
