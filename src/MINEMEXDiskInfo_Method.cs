/*
 * Reports drive details to the console by scanning every drive returned by DriveInfo.GetDrives,
 * after logging the call name. FreeMemory and TypeOfDriveSystem print only the drive whose Name
 * equals the argument exactly, so "C:" prints nothing where "C:\" matches. DirInfo prints every
 * drive that is ready.
 */
using System;
using System.IO;
namespace lab13WorkWithThreadAndFileSystem

{
    static class MINEMEXDiskInfo
    {
        public static void FreeMemory(string DN)
        {
            MINEMEXLog.WriteLog("FreeSpace");
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo d in drives)
            {
                if(d.Name == DN)
                    Console.WriteLine($"{d.Name} - {d.TotalFreeSpace} bytes");
            }
        }

        public static void TypeOfDriveSystem(string DN)
        {
            MINEMEXLog.WriteLog("Type Of Drive");
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo d in drives)
            {
                if(d.Name == DN)
                    Console.WriteLine($"Name {d.Name},NameOfFileSystem {d.DriveFormat},Type {d.DriveType}");
            }
        }
        public static void DirInfo()
        {
            MINEMEXLog.WriteLog("DirInfo");
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach(DriveInfo d in drives)
            {
                // Size and label properties throw on a drive that is not ready, such as an empty
                // card reader, so those drives are skipped.
                if(d.IsReady)
                    Console.WriteLine($"Name {d.Name},TotalFreeSpace {d.TotalFreeSpace},TotalMemory {d.TotalSize},LabelName {d.VolumeLabel}");
            }
        }
    }
}
