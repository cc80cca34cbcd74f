using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace eboxcore.util
{
    /// <summary>
    /// 读取CSV表：第一行为列名
    /// </summary>
    public class CsvHelper
    {
        /// <summary>
        /// 按列读取：列名 -> 该列各行的值
        /// </summary>
        public static Dictionary<string, List<string>> AnalysisCsvByFile(string path)
        {
            Dictionary<string, List<string>> table = new Dictionary<string, List<string>>();
            List<string[]> rows = ReadRows(path);
            if (rows.Count == 0) return table;
            string[] head = rows[0];
            foreach (string name in head)
                table[name] = new List<string>();
            for (int r = 1; r < rows.Count; r++)
            {
                for (int c = 0; c < head.Length; c++)
                    table[head[c]].Add(c < rows[r].Length ? rows[r][c] : "");
            }
            return table;
        }

        /// <summary>
        /// 第一行的列组：去掉末尾数字后的列名 -> 该组的列数（如 mMenuUI1..mMenuUI5 -> mMenuUI:5）
        /// </summary>
        public static Dictionary<string, int> GetCsvFirstRowsByFile(string path)
        {
            Dictionary<string, int> groups = new Dictionary<string, int>();
            List<string[]> rows = ReadRows(path);
            if (rows.Count == 0) return groups;
            foreach (string name in rows[0])
            {
                string group = Regex.Replace(name, "[0-9]+$", "");
                groups[group] = groups.TryGetValue(group, out int n) ? n + 1 : 1;
            }
            return groups;
        }

        private static List<string[]> ReadRows(string path)
        {
            List<string[]> rows = new List<string[]>();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim().Length == 0) continue;
                rows.Add(SplitLine(line));
            }
            return rows;
        }

        /// <summary>
        /// 逗号分隔，双引号内的逗号和 "" 转义保留
        /// </summary>
        private static string[] SplitLine(string line)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (quoted)
                {
                    if (ch == '"' && i + 1 < line.Length && line[i + 1] == '"') { cell.Append('"'); i++; }
                    else if (ch == '"') quoted = false;
                    else cell.Append(ch);
                }
                else if (ch == '"') quoted = true;
                else if (ch == ',') { cells.Add(cell.ToString()); cell.Clear(); }
                else cell.Append(ch);
            }
            cells.Add(cell.ToString());
            return cells.ToArray();
        }
    }
}
