/*
 * Runs a directory pipeline whose steps depend on each other. FDirMethod creates MINEMEXInspect
 * and writes a listing there. SDirMethod gathers .txt files into MINEMEXInspect/MINEMEXFiles, and
 * TDirMethod zips that folder and unpacks it into the base path. FoDirMethod then prints and
 * filters the log file that MINEMEXLog appends to.
 */
using System;
using System.IO;
using System.IO.Compression;
namespace lab13WorkWithThreadAndFileSystem
{
    static class MINEMEXFileManagre
    {
        public static void FDirMethod(string path)
        {
            MINEMEXLog.WriteLog("FDirMethod");
            DirectoryInfo d = new DirectoryInfo(path);
            // CreateSubdirectory also succeeds when the folder already exists, so repeated runs do
            // not fail here.
            d.CreateSubdirectory("MINEMEXInspect");
            string info = path + "/MINEMEXInspect/MINEMEXDirinfo.txt";
            string c = path + "/MINEMEXInspect/MINEMEXDirinfocopy.txt";
            // Opening with append set to false truncates any previous listing, and the second
            // writer below then appends the subdirectories after the files.
            using(StreamWriter sw2 = new StreamWriter(info, false))
            {
                foreach (FileInfo fileInfo in d.GetFiles())
                {
                    sw2.WriteLine("File:" + fileInfo.FullName);
                    Console.WriteLine(fileInfo.FullName);
                }

            }

            using (StreamWriter sw = new StreamWriter(info, true))
            {
                foreach (DirectoryInfo d2 in d.GetDirectories())
                {
                    sw.WriteLine("File:" + d2.FullName);
                    Console.WriteLine(d2.FullName);
                }
            }
            // Overwrite is true, so an earlier copy is replaced; after the delete, only the copy
            // remains.
            File.Copy(info, c, true);
            File.Delete(info);
        }
        public static void SDirMethod(string path)
        {
            MINEMEXLog.WriteLog("SDirMethod");
            DirectoryInfo d = new DirectoryInfo(path);
            d.CreateSubdirectory("MINEMEXFiles");
            string c = path + "/MINEMEXFiles";
            // The source directory is typed on the console. A null or nonexistent entry copies
            // nothing, but the empty MINEMEXFiles folder is still moved below.
            string str = Console.ReadLine();
            if (Directory.Exists(str))
            {
                DirectoryInfo df = new DirectoryInfo(str);
                foreach (FileInfo file in df.GetFiles())
                {
                    // The extension comparison is case-sensitive, so "notes.TXT" is not copied.
                    if (file.Extension == ".txt")
                        file.CopyTo(c + "/" + file.Name, true);
                }
            }
            DirectoryInfo df2 = new DirectoryInfo(c);
            DirectoryInfo df3 = new DirectoryInfo(path + "/MINEMEXInspect/MINEMEXFiles");
            // MoveTo throws if the destination exists, so an earlier MINEMEXFiles under
            // MINEMEXInspect is removed with its contents first.
            if (df3.Exists)
                df3.Delete(true);
            // The move needs the MINEMEXInspect folder that FDirMethod creates.
            df2.MoveTo(path + "/MINEMEXInspect/MINEMEXFiles");
        }
        public static void TDirMethod(string path)
        {
            MINEMEXLog.WriteLog("TDirMethod");
            string dirz = path + "/MINEMEXInspect/files.zip";
            FileInfo fz = new FileInfo(dirz);
            // CreateFromDirectory throws when the archive file already exists, so the old zip is
            // deleted first.
            if (fz.Exists)
                fz.Delete();
            ZipFile.CreateFromDirectory(path + "/MINEMEXInspect/MINEMEXFiles", dirz);
            // The contents of MINEMEXFiles are unpacked straight into the base path, and overwrite
            // is true, so files with the same name there are replaced.
            ZipFile.ExtractToDirectory(dirz, path, true);

        }

        public static void FoDirMethod(string path)
        {
            MINEMEXLog.WriteLog("FoDirMethod");
            // The log is read from the given directory because MINEMEXLog writes a relative file
            // name. It already holds this method's own entry, since the entry was written just
            // above.
            string[] text = File.ReadAllLines(path+"/MINEMEXLog.txt");
            for(int i =0;i<text.Length;i++)
            {
                Console.WriteLine(text[i]);
            }
            // This count is of log lines, not of files.
            Console.WriteLine(text.Length + " files");
            Console.WriteLine("Date:");

            for (int i = 0; i < text.Length; i++)
            {
                // This is a plain substring test on the day number. On day 5, any line containing
                // a "5" anywhere (a time, a path or a year) also matches.
                if (text[i].Contains(DateTime.Now.Day.ToString()))
                    Console.WriteLine(text[i]);
            }
            Console.WriteLine("Time");
            string chars = Console.ReadLine();
            // ReadLine returns null at end of input, which skips this filter. An empty entry
            // matches every line, because Contains("") is true.
            if (chars != null)
                for (int i = 0; i < text.Length; i++)
                {
                    if(text[i].Contains(chars))
                        Console.WriteLine(text[i]);
                }
            Console.WriteLine("Po slovy");
            for (int i = 0; i < text.Length; i++)
            {
                // Every log format begins with "Method", so this prints every line.
                if (text[i].Contains("Method"))
                    Console.WriteLine(text[i]);
            }


        }
    }
}
