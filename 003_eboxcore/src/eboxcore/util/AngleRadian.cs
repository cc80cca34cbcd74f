/*
 * Converts angles between radians and a packed degree form DD.MMSS, and formats either one as a
 * degree-minute-second string. In DD.MMSS the whole part is degrees, the first two decimals are
 * minutes and the next two are seconds. Methods that take degrees read them as this packed form.
 * Methods that take radians first compute true decimal degrees and then split them by 60.
 * ConvertRadiansToDegrees passes its packed result through ChinaRound.
 */
namespace eboxcore.util
{
    /// <summary>
    /// 弧度、角度互相转换
    /// </summary>
    public class AngleRadian
    {
        /// <summary>
        /// 角度转弧度
        /// </summary>
        /// <param name="degrees"></param>
        /// <returns></returns>
        public static double ConvertDegreesToRadians(double degrees)
        {
            // The input is read as packed DD.MMSS, not as decimal degrees: the two digits after
            // the point are minutes and the rest are seconds.
            double d1 = System.Math.Truncate(degrees);
            double m = System.Math.Truncate((degrees - d1) * 100);
            double s = ((degrees - d1) * 100 - m)*100;
            // Example: 30.3015 gives d1 = 30, m = 30 and s of about 15. That makes 30 + 0.5 +
            // 0.00417 = 30.50417 degrees, about 0.5324 radians.
            double radians = (d1 + m / 60 + s / 3600) / 180 * System.Math.PI;
            return radians;
        }

        /// <summary>
        /// 弧度转角度
        /// </summary>
        /// <param name="radians"></param>
        /// <returns></returns>
        public static double ConvertRadiansToDegrees(double radians, int decimals)
        {
            double d0 = radians / System.Math.PI * 180;
            double d = System.Math.Truncate(d0);
            double m = System.Math.Truncate((d0 - d) * 60);
            double s = System.Math.Round(((d0 - d) * 60 - m) * 60, 4); 
            // Packs the parts back as DD.MMSS: 30.5 degrees gives d = 30, m = 30, s = 0, so the
            // result is 30.30.
            double dms = d + m / 100 + s / 10000;
            return ChinaRound(dms, decimals);
        }

        /// <summary>
        /// 角度转度分秒
        /// </summary>
        /// <param name="degrees"></param>
        /// <returns></returns>
        public static string ConvertDegreesToString(double degrees)
        {
            string symbol = "";
            if (degrees < 0)
            {
                degrees = System.Math.Abs(degrees);
                symbol = "-";
            }
            double d1 = System.Math.Truncate(degrees);
            double m = System.Math.Truncate((degrees - d1) * 100);
            double s = ((degrees - d1) * 100 - m) * 100;
            string dms = symbol + d1.ToString() + "°" + m.ToString() + "′" + s.ToString() + "″";
            return dms;
        }

        /// <summary>
        /// 弧度转度分秒
        /// </summary>
        /// <param name="radians"></param>
        /// <returns></returns>
        public static string ConvertRadiansToString(double radians)
        {
            string symbol = "";
            if (radians < 0)
            {
                radians = System.Math.Abs(radians);
                symbol = "-";
            }
            double degrees = radians / System.Math.PI * 180;
            double d = System.Math.Truncate(degrees);  //取整
            double m = System.Math.Truncate((degrees - d) * 60);
            // Unlike ConvertDegreesToString, this works from true decimal degrees, so 0.5 degree
            // shows as 0°30′0″. Seconds keep four decimals.
            double s = System.Math.Round(((degrees - d) * 60 - m) * 60, 4);  
            string dms = symbol + d.ToString() + "°" + m.ToString() + "′" + s.ToString() + "″";
            return dms;

        }

        /// <summary>
        /// 自定义舍入
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimals"></param>
        /// <returns></returns>
        public static double ChinaRound(double value, int decimals)
        {
            // For negatives, a half is rounded up toward zero. With decimals=1, -1.25 rounds to
            // -1.2 instead of away from zero to -1.3.
            if(value< 0)
            {
                return System.Math.Floor(value * System.Math.Pow(10, decimals) + 0.5) / System.Math.Pow(10, decimals);  // 五后非零位进一（四舍五入）
            }
            else
            {
                // Positive halves round away from zero: 1.25 with decimals 1 gives 1.3.
                return System.Math.Round(value, decimals, System.MidpointRounding.AwayFromZero);  // 五后非零位进一（四舍五入）
            }
        }
    }
}
