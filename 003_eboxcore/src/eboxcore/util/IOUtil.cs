/*
 * Empties a directory, extracts a zip archive into a folder and zips a whole directory into one
 * file, using DotNetZip for the archives. Only the emptying routine catches errors, and it logs
 * them; zip failures reach the caller.
 */
using System.IO;
using Ionic.Zip;



namespace eboxcore.util
{

	public class IOUtil
	{
		/// <summary>
		/// 循环遍历目录
		/// </summary>
		public static void DelectDir(string srcPath)
		{
			// The directory itself stays. A failure on any entry logs its message and ends the
			// loop, so entries after it are not deleted.
			try
			{
				DirectoryInfo dir = new DirectoryInfo(srcPath);
				FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
				foreach (FileSystemInfo i in fileinfo)
				{
					if (i is DirectoryInfo)            //判断是否文件夹
					{
						DirectoryInfo subdir = new DirectoryInfo(i.FullName);
						subdir.Delete(true);          //删除子目录和文件
					}
					else
					{
						File.Delete(i.FullName);      //删除指定文件
					}
				}
			}
			catch (System.Exception e)
			{
				LogUtil.Error("IOUtil", e.Message);
			}
		}

		public static void ForUnZipFile(string sourceFile, string destinationDirectory)
		{
			// using分句确保.Dispose()被调用
			using (ZipFile zip = ZipFile.Read(sourceFile))
			{
				foreach (ZipEntry e in zip)
				{
					// A file already at the same path is overwritten without any prompt.
					e.Extract(destinationDirectory, ExtractExistingFileAction.OverwriteSilently);
				}
			}
		}

		public static void ForZipFile(string sourceDirectory, string destinationFile)
		{
			// using分句确保.Dispose()被调用
			using (ZipFile zip = new ZipFile())
			{
				// 添加目录下所有文件
				zip.AddDirectory(sourceDirectory);
				// 保存文件
				zip.Save(destinationFile);
			}
		}
	}
}
