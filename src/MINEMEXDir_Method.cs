/*
 * Prints facts about one directory to the console: its files, its creation time, its
 * subdirectories, or the subdirectories of its parent. Each method builds a fresh DirectoryInfo
 * from the path and writes a log entry through MINEMEXLog before checking that the directory
 * exists. A missing directory prints nothing, but its call is still logged.
 */
using System;
using System.IO;
namespace lab13WorkWithThreadAndFileSystem
{
    static class MINEMEXDirInfo
    {
        public static void InfoOfDir(string path)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            MINEMEXLog.WriteLog("GetFiles",path);
            if(d.Exists)
            {
                FileInfo[] files = d.GetFiles();
                foreach (FileInfo f in files)
                    Console.WriteLine("AllFilesOfDirectory:"+f.FullName);
            }

        }

        public static void CreationTime(string path)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            MINEMEXLog.WriteLog("CraetionTime",path);
            if(d.Exists)
                Console.WriteLine($"CraetionTime:{d.CreationTime}");
        }

        public static void GetSubDir(string path)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            MINEMEXLog.WriteLog("GetSubDir",path);
            if (d.Exists)
            {
                DirectoryInfo[] di = d.GetDirectories();
                foreach (DirectoryInfo d1 in di)
                    Console.WriteLine(d1.FullName);
            }

            
        }

        public static void GetParentDir(string path)
        {
            DirectoryInfo d = new DirectoryInfo(path);
            MINEMEXLog.WriteLog("GetParentDir",path);
            // The check for a null Parent covers a root path such as "C:\", which has no parent.
            // The listing shows the directory's siblings and includes the directory itself.
            if (d.Exists && d.Parent != null)
            {
                DirectoryInfo[] di = d.Parent.GetDirectories();
                foreach (DirectoryInfo d1 in di)
                    Console.WriteLine(d1.FullName);
            }
        }
    }
}
