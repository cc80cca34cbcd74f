/*
 * Defines a serializable container for a list of string dictionaries and a lookup that returns a
 * key's string list, or null when the key is absent or the lookup throws.
 */
using System;
using System.Collections.Generic;

namespace eboxcore.util
{
	[Serializable]
	public class CmdManagerFormat
	{
		public List<Dictionary<string, string>> CmdManagerList { get; set; }
	}

	[Serializable]
	public class CmdCommonFormat
	{
		public static List<string> GetCmdKeyValue(Dictionary<string, List<string>> dict, string key)
		{
			try
			{
				if (dict.ContainsKey(key))
					return dict[key];
				else
					return null;
			}
			catch (Exception)
			{
				return null;
			}
		}

	}


}
