/*
 * Groups public RigolDGProperty fields into two sets of six, suffixed 0 and 1, and two sweep
 * setups of eight fields each. The class has no behaviour, and nothing here assigns the fields.
 */
namespace alrera
{
    public class RigolDGSweep
    {
        /// <summary>
        /// The 0 and 1 sets use the same six names, so handling one set can mirror the other by
        /// swapping the suffix.
        /// </summary>
        public RigolDGProperty spFrq0;
        public RigolDGProperty spPhse0;
        public RigolDGProperty spAmp0;
        public RigolDGProperty spOfst0;
        public RigolDGProperty spDuty0;
        public RigolDGProperty spSymmetry0;

        public RigolDGProperty spFrq1;
        public RigolDGProperty spPhse1;
        public RigolDGProperty spAmp1;
        public RigolDGProperty spOfst1;
        public RigolDGProperty spDuty1;
        public RigolDGProperty spSymmetry1;

        /// <summary>
        /// Sweep1 and Sweep2 share the same eight field names, so code for one can mirror the other
        /// by swapping the prefix.
        /// </summary>
        public RigolDGProperty Sweep1ScanTime;
        public RigolDGProperty Sweep1ReturnTime;
        public RigolDGProperty Sweep1StartKeepTime;
        public RigolDGProperty Sweep1StopKeepTime;
        public RigolDGProperty Sweep1StepNum;
        public RigolDGProperty Sweep1MarkFreq;
        public RigolDGProperty Sweep1StartFreq;
        public RigolDGProperty Sweep1StopFreq;

        public RigolDGProperty Sweep2ScanTime;
        public RigolDGProperty Sweep2ReturnTime;
        public RigolDGProperty Sweep2StartKeepTime;
        public RigolDGProperty Sweep2StopKeepTime;
        public RigolDGProperty Sweep2StepNum;
        public RigolDGProperty Sweep2MarkFreq;
        public RigolDGProperty Sweep2StartFreq;
        public RigolDGProperty Sweep2StopFreq;
    }
}
