/*
 * Reads and writes key=value lines of config.ini in the working directory, using its own INI
 * parsing. The public GetValue and Save go through ReadIniData and WriteIniData, which check that
 * the file exists and then call the profile-string style helpers. Every read parses the whole file
 * again through ReadSection, and every write rewrites the whole file as UTF-8 without a byte-order
 * mark. GetKeys lists key names by packing them into a zero-separated byte buffer and splitting it
 * again. The file is never created here: when it is missing, saves return false and reads fall
 * back to the empty default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace eboxcore.util
{
    /// <summary>
    /// Reads and writes keys in an INI file (managed code, in place of the Win32 profile-string
    /// calls). Most members use the "Config" section.
    /// </summary>
    public class ConfigUtil
    {
        /// <summary>
        /// Resolved once, when the type is first used, so a later change of
        /// Environment.CurrentDirectory does not move it.
        /// </summary>
        static string fileName = Path.Combine(Environment.CurrentDirectory, "config.ini");
        /// <summary>
        /// Default section for the one-key overloads and for GetKeys. The same string instance also
        /// serves as the lock object for writes.
        /// </summary>
        static string strSection = "Config";

        #region INI
        /// <summary>
        /// 写INI文件（托管实现，替代kernel32）：没有的节或键被追加，值为null时删除该键
        /// </summary>
        /// <param name="section">节</param>
        /// <param name="key">键</param>
        /// <param name="val">值</param>
        /// <param name="filePath">路径</param>
        /// <returns></returns>
        private static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            // Serializes writes within this process, so two read-modify-write passes on the file
            // do not interleave. Reads take no lock.
            lock (strSection)
            {
                // Reads every line. The file must exist, which WriteIniData checks before calling.
                List<string> lines = new List<string>(File.ReadAllLines(filePath, Encoding.UTF8));
                string current = null;
                int sectionEnd = -1;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                        continue;
                    }
                    if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase)) continue;
                    // Set for each line inside the target section, so after the loop it is the
                    // index just past that section's last line, blank and comment lines included.
                    // Example: for [Config], a=1, [Other], it is 2 after a=1, so a new key is
                    // inserted before [Other].
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    // Keys match case-insensitively on the trimmed text before the first '='. The
                    // replacement line uses the caller's key casing, and the file is rewritten at
                    // once.
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        if (val == null) lines.RemoveAt(i);
                        else lines[i] = key + "=" + val;
                        File.WriteAllLines(filePath, lines.ToArray(), new UTF8Encoding(false));
                        return 1;
                    }
                }
                // Deleting a key that is not present changes nothing and writes nothing.
                if (val == null) return 1;
                // Reached when no line followed the section header or the section is absent. The
                // key goes right after an existing header; otherwise a new header plus the key are
                // appended at the end of the file.
                if (sectionEnd < 0)
                {
                    int head = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
                    if (head < 0)
                    {
                        lines.Add("[" + section + "]");
                        sectionEnd = lines.Count;
                    }
                    else sectionEnd = head + 1;
                }
                lines.Insert(sectionEnd, key + "=" + val);
                File.WriteAllLines(filePath, lines.ToArray(), new UTF8Encoding(false));
                return 1;
            }
        }

        /// <summary>
        /// 读取Ini文件（托管实现，替代kernel32）
        /// </summary>
        /// <param name="section">节</param>
        /// <param name="key">键</param>
        /// <param name="def">值</param>
        /// <param name="retVal">stringBuilder对象</param>
        /// <param name="size">字节大小</param>
        /// <param name="filePath">路径</param>
        /// <returns></returns>
        private static long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = def;
            foreach (var pair in ReadSection(section, filePath))
            {
                if (string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    value = pair.Value;
                    break;
                }
            }
            // Keeps at most size-1 characters, as the Win32 call reserves one slot for the
            // terminator; with ReadIniData's 1024 that is 1023. If a key repeats, the first match
            // wins. def must not be null when the key is missing.
            if (value.Length > size - 1) value = value.Substring(0, size - 1);
            retVal.Clear().Append(value);
            return value.Length;
        }

        /// <summary>
        /// key为null时，返回节下所有键名，每个以0结尾
        /// </summary>
        private static int GetPrivateProfileString(string section, string key, string def, byte[] retVal, int size, string filePath)
        {
            // Ignores key and def and always lists every key of the section. Each name is written
            // as its UTF-8 bytes followed by a 0 byte, so keys a and bc give 61 00 62 63 00.
            List<byte> names = new List<byte>();
            foreach (var pair in ReadSection(section, filePath))
            {
                names.AddRange(Encoding.UTF8.GetBytes(pair.Key));
                names.Add(0);
            }
            // Copies at most size bytes, so a long list is cut, possibly mid-name. The return
            // value is the number of bytes copied.
            int len = Math.Min(names.Count, size);
            names.CopyTo(0, retVal, 0, len);
            return len;
        }

        /// <summary>
        /// A missing file yields an empty list. Header lines switch the current section. Inside the
        /// wanted section, a line with text before '=' is kept unless it starts with ';'. The value
        /// is everything after the first '=', so a=b=c reads as key a with value b=c. Duplicate
        /// keys are kept in file order.
        /// </summary>
        private static List<KeyValuePair<string, string>> ReadSection(string section, string filePath)
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            if (!File.Exists(filePath)) return pairs;
            string current = null;
            foreach (string raw in File.ReadAllLines(filePath, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    int eq = line.IndexOf('=');
                    pairs.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
                }
            }
            return pairs;
        }
        #endregion

        /// <summary>
        /// 通过key获取对应的值
        /// </summary>
        /// <param name="strKey"></param>
        public static string GetValue(string strKey, bool split = false)
        {
            if (split)
            {
                // Expects the stored value to contain ',$' and returns the text after the first
                // ',$' up to the next one or the end, so x,$y gives y. Without ',$' the split has
                // a single element and [1] throws IndexOutOfRangeException.
                return ReadIniData(strSection, strKey, "", fileName).Split(new string[] { ",$" }, StringSplitOptions.None)[1];
            }
            else
                return ReadIniData(strSection, strKey, "", fileName);
        }

        /// <summary>
        /// 保存key-value
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool Save(string strKey, string strValue)
        {
            // A null strValue removes the key, through WritePrivateProfileString.
            return WriteIniData(strSection, strKey, strValue, fileName);
        }

        /// <summary>
        /// 通过key获取对应的值
        /// </summary>
        /// <param name="strKey"></param>
        public static string GetValue(string section, string strKey)
        {
            return ReadIniData(section, strKey, "", fileName);
        }

        /// <summary>
        /// 保存key-value
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool Save(string section, string strKey, string strValue)
        {
            return WriteIniData(section, strKey, strValue, fileName);
        }
        #region 产看或保存配置值

        /// <summary>  
        /// 读取Ini文件  
        /// </summary>  
        /// <param name="Section">Section</param>  
        /// <param name="Key">Key</param>  
        /// <param name="NoText">无值时需要设置的string值</param>  
        /// <param name="iniFilePath">路径（例如D:\\Users\\2014-08-12\\UserInfo.ini此处D:\\Users\\2014-08-12为iniFilePath）</param>  
        /// <returns></returns>  
        private static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                // Values longer than 1023 characters come back truncated. The length returned by
                // GetPrivateProfileString is not used.
                StringBuilder retVal = new StringBuilder(1024);
                GetPrivateProfileString(Section, Key, NoText, retVal, 1024, iniFilePath);
                return retVal.ToString();
            }
            else
            {
                return NoText;
            }
        }
        /// <summary>  
        /// 写入Ini文件  
        /// </summary>  
        /// <param name="Section">Section</param>  
        /// <param name="Key">Key</param>  
        /// <param name="Value">value</param>  
        /// <param name="iniFilePath">路径（例如D:\\Users\\2014-08-12\\UserInfo.ini此处D:\\Users\\2014-08-12为iniFilePath）</param>  
        /// <returns></returns>  
        private static bool WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                // I/O failures while reading or rewriting the file surface as exceptions, not as a
                // false return.
                long OpStation = WritePrivateProfileString(Section, Key, Value, iniFilePath);
                if (OpStation == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Nothing is created here, so saving requires config.ini to exist already.
            return false;
        }
        #endregion

        #region 获取指定Section下的所有Key

        // String_API的声明(读取INI文件用)
        /// <summary>
        /// 获取指定section下的所有key
        /// </summary>
        /// <returns></returns>
        public static List<string> GetKeys()
        {
            Byte[] buffer = new Byte[65536]; //最大声明64K
            List<string> bufferStrings = new List<string>();
            // Passes the upper bound 65535, one less than the buffer length, so at most 65535
            // bytes of zero-terminated names are filled.
            int bufLen = GetPrivateProfileString(strSection, (string)null, (string)null, buffer, buffer.GetUpperBound(0), fileName);
            GetStringsFromBuffer(buffer, bufLen, bufferStrings);
            return bufferStrings;
        }
        //将获取到的字符串格式化成分节的List<string>[配合上段函数使用]

        private static void GetStringsFromBuffer(Byte[] Buffer, int bufLen, List<string> Strings)
        {
            // Clears the list, then cuts the first bufLen bytes at each 0 byte. A trailing name
            // without its 0, cut off by the size limit, is dropped.
            Strings.Clear();
            if (bufLen != 0)
            {
                int e = 0;
                for (int i = 0; i < bufLen; i++)
                {
                    // The length check skips empty pieces. Key names are not empty anyway, since
                    // ReadSection requires text before '='.
                    if (Buffer[i] == 0 && ((i - e) > 0))
                    {
                        String s = Encoding.UTF8.GetString(Buffer, e, i - e);
                        Strings.Add(s);
                        e = i + 1;
                    }
                }
            }
        }

        #endregion
    }
}
