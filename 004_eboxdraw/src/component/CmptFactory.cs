/*
 * Builds drawing components from JSON, either from a string or from a named file in the component
 * library folder. File loading chooses the concrete type by exact file name, so the two switch
 * files deserialize to their own classes and every other file becomes a plain DrawDevice. Each
 * file-loaded component gets a fresh Key and then has InitFoot called before it is returned.
 */
using System;
using eboxdraw.tool;
using eboxcore.util;
using System.IO;
using eboxcore.model;

namespace eboxdraw.component
{
    public class CmptFactory
    {
        public static readonly string Cap="cap"; 
        public static readonly string Resistor="resistor";

        /// <summary>
        /// Keeps whatever Key the JSON carries, unlike CreateCmptByFile, so two components made
        /// from the same string share a Key.
        /// </summary>
        public static DrawDevice CreateCmptByJson(string json)
        {
            DrawDevice dd = JsonUtil.toObj<DrawDevice>(json);
            dd.InitFoot();
            return dd;
        }

        /// <summary>
        /// Returns null for a null or empty name; a name that points at no file makes ReadAllText
        /// throw instead.
        /// </summary>
        public static DrawDevice CreateCmptByFile(string name)
        {
            if (String.IsNullOrEmpty(name))
                return null;
            // Plain concatenation, so DM.LibaryPath must already end with a separator for the name
            // to land inside the folder.
            string path = DM.LibaryPath + name;
            string content = System.IO.File.ReadAllText(path);
            // Equals is ordinal and case-sensitive, so "SingleSwitch.json" falls through to the
            // generic DrawDevice branch.
            if ("singleswitch.json".Equals(name))
            {
                DrawSingleSwitch dd1 = JsonUtil.toObj<DrawSingleSwitch>(content);
                // Format "N" gives 32 hex digits with no hyphens, so each load yields a Key unlike
                // any earlier one.
                dd1.Key = Guid.NewGuid().ToString("N");
                dd1.InitFoot();
                return dd1;
            }
            else if ("doubleswitch.json".Equals(name))
            {
                DrawDoubleSwitch dd2 = JsonUtil.toObj<DrawDoubleSwitch>(content);
                dd2.Key = Guid.NewGuid().ToString("N");
                dd2.InitFoot();
                return dd2;

            }
            else
            {
                DrawDevice dd = JsonUtil.toObj<DrawDevice>(content);
                dd.Key = Guid.NewGuid().ToString("N");
                dd.InitFoot();
                return dd;
                
            }
        }
    }
}
