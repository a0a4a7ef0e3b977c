/*
 * Prints details of a single file path, after logging the method name, the file name and the path.
 * FullPath works from the path string alone and prints even for a missing file. FullInfo and
 * TimeOfCreation print only when the file exists.
 */
using System;
using System.IO;
namespace lab13WorkWithThreadAndFileSystem
{
    public static class MINEMEXFileInfo
    {
        public static void FullPath(string Path)
        {
            FileInfo f = new  FileInfo(Path);
            MINEMEXLog.WriteLog("FullPath",f.Name,Path);
            Console.WriteLine(f.DirectoryName);
        }

        public static void FullInfo(string Path)
        {
            FileInfo f = new FileInfo(Path);
            MINEMEXLog.WriteLog("FullInfo", f.Name, Path);
            if (f.Exists)
                Console.WriteLine($"Name {f.Name} - Extension {f.Extension} - length - {f.Length} ");
        }
        public static void TimeOfCreation(string Path)
        {
            FileInfo f = new FileInfo(Path);
            MINEMEXLog.WriteLog("TimeOfCreation", f.Name, Path);
            if (f.Exists)
                Console.WriteLine(f.CreationTime);
        }
    }
}
