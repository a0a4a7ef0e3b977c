using System;

namespace lab13WorkWithThreadAndFileSystem
{
    class Program
    {
        static void Main(string[] args)
        {
           
            MINEMEXDiskInfo.FreeMemory(@"C:\");
            MINEMEXDiskInfo.TypeOfDriveSystem(@"C:\");
            MINEMEXDiskInfo.DirInfo();
            Console.WriteLine("------------------------------");
            MINEMEXFileInfo.FullInfo(@"C:\file.txt");
            MINEMEXFileInfo.FullPath(@"C:\file.txt");
            MINEMEXFileInfo.TimeOfCreation(@"C:\file.txt");
            Console.WriteLine("------------------------------");
            MINEMEXDirInfo.CreationTime(@"C:\Objects");
            MINEMEXDirInfo.GetParentDir(@"C:\Objects");
            MINEMEXDirInfo.GetSubDir(@"C:\Objects");
            MINEMEXDirInfo.InfoOfDir(@"C:\Objects");
            Console.WriteLine("------------------------------");
            MINEMEXFileManagre.FDirMethod(@"C:\Objects");
            MINEMEXFileManagre.SDirMethod(@"C:\Objects");
            MINEMEXFileManagre.TDirMethod(@"C:\Objects");
            MINEMEXFileManagre.FoDirMethod(@"C:\Users\SampleUser\source\repos\lab13WorkWithThreadAndFileSystem\lab13WorkWithThreadAndFileSystem\bin\Debug");


        }
    }
}
