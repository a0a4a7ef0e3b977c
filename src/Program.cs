/*
 * Runs each drive, file, directory and file-management step once, in a fixed order. The drive,
 * file and directory come from the first three command-line arguments, with Windows defaults for
 * any that are missing. The file-management calls must stay in this order, because later steps
 * rely on folders made by earlier ones and the last reads the log they produced.
 */
using System;

namespace lab13WorkWithThreadAndFileSystem
{
    class Program
    {
        static void Main(string[] args)
        {
           
            // The drive must keep its trailing backslash to equal DriveInfo.Name.
            string drive = args.Length > 0 ? args[0] : @"C:\";
            string file = args.Length > 1 ? args[1] : @"C:\file.txt";
            string dir = args.Length > 2 ? args[2] : @"C:\Objects";
            MINEMEXDiskInfo.FreeMemory(drive);
            MINEMEXDiskInfo.TypeOfDriveSystem(drive);
            MINEMEXDiskInfo.DirInfo();
            Console.WriteLine("------------------------------");
            MINEMEXFileInfo.FullInfo(file);
            MINEMEXFileInfo.FullPath(file);
            MINEMEXFileInfo.TimeOfCreation(file);
            Console.WriteLine("------------------------------");
            MINEMEXDirInfo.CreationTime(dir);
            MINEMEXDirInfo.GetParentDir(dir);
            MINEMEXDirInfo.GetSubDir(dir);
            MINEMEXDirInfo.InfoOfDir(dir);
            Console.WriteLine("------------------------------");
            MINEMEXFileManagre.FDirMethod(dir);
            MINEMEXFileManagre.SDirMethod(dir);
            MINEMEXFileManagre.TDirMethod(dir);
            // The log file is relative to the current directory, so it is read from there.
            MINEMEXFileManagre.FoDirMethod(Environment.CurrentDirectory);


        }
    }
}
