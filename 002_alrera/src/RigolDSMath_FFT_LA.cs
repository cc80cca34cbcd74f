/*
 * Holds RigolDSMathProperty values for six operations (FFT, ADD, SUB, MULT, DIV and LOGIC), with a
 * Scale and an Offset for each, plus two further LOGIC values, VPTA and VPTB. Each of the fourteen
 * fields has a matching public property that reads and writes it directly. There is no validation,
 * and no initial value beyond the field type's default.
 */
namespace alrera
{
    public class RigolDSMath_FFT_LA
    {
        private RigolDSMathProperty mFFT_Scale;     //单位/DIV
        /// <summary>
        /// The scale fields follow the same operation order as the offset fields below (FFT, ADD,
        /// SUB, MULT, DIV, LOGIC), so each Scale lines up with its Offset.
        /// </summary>
        private RigolDSMathProperty mADD_Scale;
        private RigolDSMathProperty mSUB_Scale;
        private RigolDSMathProperty mMULT_Scale;
        private RigolDSMathProperty mDIV_Scale;
        private RigolDSMathProperty mLOGIC_Scale;
        private RigolDSMathProperty mFFT_Offset;    //单位/DIV
        private RigolDSMathProperty mADD_Offset;
        private RigolDSMathProperty mSUB_Offset;
        private RigolDSMathProperty mMULT_Offset;
        private RigolDSMathProperty mDIV_Offset;
        private RigolDSMathProperty mLOGIC_Offset;
        /// <summary>
        /// Extra LOGIC values with no counterpart among the other operations.
        /// </summary>
        private RigolDSMathProperty mLOGIC_VPTA;
        private RigolDSMathProperty mLOGIC_VPTB;

        public RigolDSMathProperty MFFT_Scale
        {
            get { return mFFT_Scale; }
            set { mFFT_Scale = value; }
        }
        public RigolDSMathProperty MADD_Scale
        {
            get { return mADD_Scale; }
            set { mADD_Scale = value; }
        }
        public RigolDSMathProperty MSUB_Scale
        {
            get { return mSUB_Scale; }
            set { mSUB_Scale = value; }
        }
        public RigolDSMathProperty MMULT_Scale
        {
            get { return mMULT_Scale; }
            set { mMULT_Scale = value; }
        }
        public RigolDSMathProperty MDIV_Scale
        {
            get { return mDIV_Scale; }
            set { mDIV_Scale = value; }
        }
        public RigolDSMathProperty MFFT_Offset
        {
            get { return mFFT_Offset; }
            set { mFFT_Offset = value; }
        }
        public RigolDSMathProperty MADD_Offset
        {
            get { return mADD_Offset; }
            set { mADD_Offset = value; }
        }
        public RigolDSMathProperty MSUB_Offset
        {
            get { return mSUB_Offset; }
            set { mSUB_Offset = value; }
        }
        public RigolDSMathProperty MMULT_Offset
        {
            get { return mMULT_Offset; }
            set { mMULT_Offset = value; }
        }
        public RigolDSMathProperty MDIV_Offset
        {
            get { return mDIV_Offset; }
            set { mDIV_Offset = value; }
        }
        /// <summary>
        /// LOGIC's Offset property is listed before its Scale property, unlike the other
        /// operations; this affects only ordering, not behaviour.
        /// </summary>
        public RigolDSMathProperty MLOGIC_Offset
        {
            get { return mLOGIC_Offset; }
            set { mLOGIC_Offset = value; }
        }
        public RigolDSMathProperty MLOGIC_Scale
        {
            get { return mLOGIC_Scale; }
            set { mLOGIC_Scale = value; }
        }
        public RigolDSMathProperty MLOGIC_VPTA
        {
            get { return mLOGIC_VPTA; }
            set { mLOGIC_VPTA = value; }
        }
        public RigolDSMathProperty MLOGIC_VPTB
        {
            get { return mLOGIC_VPTB; }
            set { mLOGIC_VPTB = value; }
        }
        
    }
}
