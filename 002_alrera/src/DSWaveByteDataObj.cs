/*
 * Holds one byte buffer per trace source (four channels, MATH, FFT, LA), an update flag and the
 * length used to size the buffers. All of them are exposed through plain get/set properties with
 * no checks.
 */
namespace alrera
{
    public class DSWaveByteDataObj
    {
        byte[] mCH1ScreenData;
        byte[] mCH2ScreenData;
        byte[] mCH3ScreenData;
        byte[] mCH4ScreenData;
        byte[] mMATHScreenData;
        byte[] mFFTScreenData;
        byte[] mLAScreenData;
        bool mUpdataRun;
        int mDataLenth;

        public DSWaveByteDataObj(int len)
        {
            // Each buffer is allocated zero-filled with len bytes; a negative len makes array
            // creation throw OverflowException.
            mDataLenth = len;
            MCH1ScreenData = new byte[mDataLenth];
            MCH2ScreenData = new byte[mDataLenth];
            MCH3ScreenData = new byte[mDataLenth];
            MCH4ScreenData = new byte[mDataLenth];
            MMATHScreenData = new byte[mDataLenth];
            MFFTScreenData = new byte[mDataLenth];
            MLAScreenData = new byte[mDataLenth];

        }

        /// <summary>
        /// Returns the stored array itself, so a caller that writes into it changes this object's
        /// data.
        /// </summary>
        public byte[] MCH1ScreenData
        {
            get { return mCH1ScreenData; }
            set { mCH1ScreenData = value; }
        }
        public byte[] MCH2ScreenData
        {
            get { return mCH2ScreenData; }
            set { mCH2ScreenData = value; }
        }
        public byte[] MCH3ScreenData
        {
            get { return mCH3ScreenData; }
            set { mCH3ScreenData = value; }
        }
        public byte[] MCH4ScreenData
        {
            get { return mCH4ScreenData; }
            set { mCH4ScreenData = value; }
        }
        public byte[] MMATHScreenData
        {
            get { return mMATHScreenData; }
            set { mMATHScreenData = value; }
        }
        public byte[] MFFTScreenData
        {
            get { return mFFTScreenData; }
            set { mFFTScreenData = value; }
        }
        public byte[] MLAScreenData
        {
            get { return mLAScreenData; }
            set { mLAScreenData = value; }
        }
        public bool MUpdataRun
        {
            get { return mUpdataRun; }
            set { mUpdataRun = value; }
        }
        /// <summary>
        /// Changing this later does not resize the buffers. The buffer setters also accept arrays
        /// of any length, so the stored length and the actual buffer sizes can drift apart.
        /// </summary>
        public int MDataLenth
        {
            get { return mDataLenth; }
            set { mDataLenth = value; }
        }


    }
}
