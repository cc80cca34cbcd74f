using System;


namespace eboxcore.util
{
	public class DateUtil
	{
		/// <summary>  
		/// 根据long值[1441033271874]转换为DateTime格式数据  
		/// </summary>  
		/// <param name="longDateTime"></param>  
		/// <returns></returns>  
		public static DateTime ConvertLongToDateTime(long longDateTime)
		{  
			DateTime newDateTime;  //转换为time格式  
			DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));  //把时间戳[11位时间戳，其实 是 10位时间戳 加5位 0]
			long lTime = long.Parse(longDateTime + "0000");   //把long值时间戳转为  Ticks 时间戳  时间周期是 100毫微秒时间戳
			TimeSpan toNow = new TimeSpan(lTime);
			newDateTime = dateTimeStart.Add(toNow);
			return newDateTime;
		}
		/// <summary>  
		/// DateTime时间格式转换为long值为1441033792  
		/// </summary>  
		/// <param name="dt"></param>  
		/// <returns></returns>  
		public static long ConvertDateTimeToLong(DateTime dt)
		{
			DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));  //把时间戳[11位时间戳，其实 是 10位时间戳 加5位 0]  
			TimeSpan toNow = dt.Subtract(dateTimeStart);  //把long值时间戳转为  Ticks 时间戳  时间周期是 100毫微秒时间戳
			long ltime = toNow.Ticks;
			ltime = long.Parse(ltime.ToString().Substring(0, ltime.ToString().Length - 4));
			return ltime;
		}
	}
}
