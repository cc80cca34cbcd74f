using System;
using System.Data;
using System.IO;
using System.Text;

namespace eboxcore.util
{
    public class CSVHelper
    {
        public void ExportCsvData(DataTable dt,string savaPath,string strName)
        {
            // Any existing file of that name is deleted first, so FileMode.CreateNew does not fail
            // on it.
            string path = savaPath + "\\" + strName + ".csv";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            //获取datatable中的数据并逐列打印
            //字符串初始化操作，便于使用append方式进行字符添加
            StringBuilder sTitle = new StringBuilder();
            StringBuilder sData = new StringBuilder();
            int i = 0; 
            StreamWriter sw=new StreamWriter( new FileStream(path,FileMode.CreateNew),Encoding.UTF8);
            try
            {
                // Each cell is written as its ToString() text joined by commas. Data cells holding a
                // comma, quote or line break are quoted, with inner quotes doubled.
                for (i = 0; i <= dt.Columns.Count - 1; i++)
                {
                    sTitle.Append(dt.Columns[i].ColumnName);
                    sTitle.Append(",");
                }
                // This drops the trailing comma. With no columns the length is 0, Remove throws,
                // and the catch below closes the writer and rethrows.
                sTitle.Remove(sTitle.Length - 1, 1);
                sw.WriteLine(sTitle);
                //数据循环打印，做法与字段打印相似
                foreach (DataRow row in dt.Rows)
                {
                    sData.Remove(0, sData.Length);
                    for (i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        sData.Append(CsvField(row[i].ToString()));
                        sData.Append(",");
                    }
                    sData.Remove(sData.Length - 1, 1); 
                    sw.WriteLine(sData);
                }
                sw.Close();
            }
            catch (Exception)
            {
                sw.Close();
                throw;
            }
        }

        private static string CsvField(string s)
        {
            if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return s;
            }
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}
