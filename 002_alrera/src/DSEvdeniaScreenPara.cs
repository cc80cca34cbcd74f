/*
 * Passes the six bounds and line counts to DSScreenPara, then assigns the same values to the same
 * fields again, giving identical state.
 */
namespace alrera
{
    public class DSEvdeniaScreenPara : DSScreenPara
    {
        public DSEvdeniaScreenPara(int xmin, int xmax, int ymin, int ymax, float numX, float numY)
            : base(xmin, xmax, ymin, ymax, numX, numY)
        {
            SysDisLineNumX = numX;
            SysDisLineNumY = numY;
            SysDisXMaxValue = xmax;
            SysDisXMinValue = xmin;
            SysDisYMaxValue = ymax;
            SysDisYMinValue = ymin;
        }
    }
}
