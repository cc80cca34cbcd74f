/*
 * Carries the screen window bounds (X and Y minimum and maximum as ints) and the grid line counts
 * as public fields. Each field is also wrapped by a plain property, and a derived data length is
 * exposed.
 */
namespace alrera
{
    public class DSScreenPara
    {
        public float SysDisLineNumX;
        public float SysDisLineNumY;
        /// <summary>
        /// The only constructor overwrites these initial values, so a constructed object never
        /// keeps 229, 26 or 0.
        /// </summary>
        public int SysDisXMaxValue = 229;
        public int SysDisXMinValue = 26;
        public int SysDisYMaxValue;
        public int SysDisYMinValue = 0;
        
        public DSScreenPara(int xmin, int xmax, int ymin, int ymax, float numX, float numY)
        {
            SysDisLineNumX = numX;
            SysDisLineNumY = numY;
            SysDisXMaxValue = xmax;
            SysDisXMinValue = xmin;
            SysDisYMaxValue = ymax;
            SysDisYMinValue = ymin;
        }

        public int DisDataLen
        {
            // Width of the X window: xmin 26 and xmax 229 give 203. The result goes negative if
            // xmin exceeds xmax.
            get { return SysDisXMaxValue - SysDisXMinValue; }
        }

        public float DisLineNumX
        {
            get { return SysDisLineNumX; }
            set { SysDisLineNumX = value; }
        }

        public float DisLineNumY
        {
            get { return SysDisLineNumY; }
            set { SysDisLineNumY = value; }
        }

        public int DisXMaxValue
        {
            get { return SysDisXMaxValue; }
            set { SysDisXMaxValue = value; }
        }

        public int DisXMinValue
        {
            get { return SysDisXMinValue; }
            set { SysDisXMinValue = value; }
        }

        public int DisYMaxValue
        {
            get { return SysDisYMaxValue; }
            set { SysDisYMaxValue = value; }
        }

        public int DisYMinValue
        {
            get { return SysDisYMinValue; }
            set { SysDisYMinValue = value; }
        }
    }
}
