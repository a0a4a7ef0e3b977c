/*
 * Appends one timestamped line per call to MINEMEXLog.txt. The three overloads differ only in
 * which fields they record, and each begins with "Method". The relative file name places the log
 * in the process's current directory. Each call opens, appends and closes the file, so entries
 * build up across runs.
 */
using System;
using System.IO;

namespace lab13WorkWithThreadAndFileSystem
{
    class MINEMEXLog
    {
        public static void WriteLog(string name, string namef, string dir)
        {
            using(StreamWriter streamWriter = new StreamWriter("MINEMEXLog.txt",true))
            {
                streamWriter.WriteLine($"Method -  {name}, File - {namef}, Path -  {dir}, Called -  {DateTime.Now}");
            }
        }

        public static void WriteLog(string name, string dir)
        {
            using (StreamWriter streamWriter = new StreamWriter("MINEMEXLog.txt", true))
            {
                streamWriter.WriteLine($"Method - {name},Path - {dir},Called - {DateTime.Now}");
            }
        }
        public static void WriteLog(string name)
        {
            using (StreamWriter streamWriter = new StreamWriter("MINEMEXLog.txt", true))
            {
                streamWriter.WriteLine($"Method - {name},Called - {DateTime.Now}");
            }
        }
    }
}
