/*
 * Converts objects to and from JSON with Newtonsoft.Json, and to and from bytes or files with
 * BinaryFormatter. The JSON side can write camelCase names. A file written by SaveBinary is read
 * back by the path overload of BinaryToObj, which returns the type's default when the file is
 * missing.
 */
using Newtonsoft.Json;
using System.IO;
using System;
using Newtonsoft.Json.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace eboxcore.util
{
	public class JsonUtil
	{
		public static String toJson(object obj, bool setting = false)
		{
			// When true, property names are written in camelCase, so CmdManagerList becomes
			// cmdManagerList; otherwise names keep their declared casing.
			if (setting)
			{
				JsonSerializerSettings setting2 = new JsonSerializerSettings();
				setting2.ContractResolver = new CamelCasePropertyNamesContractResolver();
				return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, setting2);
			}
			else
				return JsonConvert.SerializeObject(obj);
		}

		public static T toObj<T>(String json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}

		public static void SaveBinary(Object obj, string path)
		{
			var info = new FileInfo(path);
			// Missing parent folders are created so File.Create does not fail; an existing file at
			// the path is overwritten.
			if (!info.Directory.Exists)
				info.Directory.Create();
			using (FileStream fs = File.Create(path))
			{
				BinaryFormatter binary = new BinaryFormatter();
				binary.Serialize(fs, obj);
				fs.Close();
			}
		}

		public static T BinaryToObj<T>(byte[] data)
		{
			using (MemoryStream ms = new MemoryStream(data))
			{
				BinaryFormatter bf = new BinaryFormatter();
				T d = (T)bf.Deserialize(ms);
				ms.Close();
				return d;
			}
		}

		public static T BinaryToObj<T>(string path)
		{
			var info = new FileInfo(path);
			if (!info.Exists)
			{
				return default(T);
			}
			using (FileStream fs = File.Open(path, FileMode.Open))
			{
				BinaryFormatter bf = new BinaryFormatter();
				T d = (T)bf.Deserialize(fs);
				fs.Close();
				return d;
			}
		}

		public static byte[] ObjToBinary(Object obj)
		{
			BinaryFormatter bf = new BinaryFormatter();        //创建二进制序列化器    
			MemoryStream ms = new MemoryStream();
			bf.Serialize(ms, obj);
			byte[] result = ms.ToArray();                             //直接返回没有结尾的'\0'的字节流    
			ms.Close();
			return result;
		}
	}
}
