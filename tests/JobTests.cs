/*
 * Checks the disk, file and folder jobs by running each one against a fresh temporary folder and
 * reading what it prints or writes. The constructor makes that folder the working directory and
 * fills it with a known tree. Dispose switches back to the old working directory and deletes the
 * tree. Run redirects Console to in-memory text, so the input string answers a job's prompts and
 * its output comes back as a string. Each test then compares that text, or the log and
 * MINEMEXInspect files the jobs leave behind, with values worked out from the same tree.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace lab13WorkWithThreadAndFileSystem
{
    // One class: the jobs share Console and the working folder, so these tests must not run in parallel.
    public class JobTests : IDisposable
    {
        readonly string home = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own empty folder.
        /// </summary>
        readonly string w = Directory.CreateTempSubdirectory().FullName;
        readonly string dir, file, src;

        public JobTests()
        {
            // Because the working folder is w, the WriteLog test can read MINEMEXLog.txt directly
            // from w.
            Environment.CurrentDirectory = w;
            // Creating Objects/sub also creates Objects, and Parent steps back up to it. So dir
            // holds exactly one file, a.md, and one subfolder, sub.
            dir = Directory.CreateDirectory(w + "/Objects/sub").Parent.FullName;
            src = Directory.CreateDirectory(w + "/src").FullName;
            file = w + "/file.txt";
            File.WriteAllText(file, "hello");
            File.WriteAllText(dir + "/a.md", "a");
            File.WriteAllText(src + "/one.txt", "1");
            File.WriteAllText(src + "/two.bin", "2");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            Directory.Delete(w, true);
        }

        /// <summary>
        /// Console is not restored after the job, so the captured writer stays in place until the
        /// next Run or the next test.
        /// </summary>
        static string Run(Action job, string input = "")
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Console.SetIn(new StringReader(input));
            job();
            return output.ToString();
        }

        [Fact]
        public void FreeMemory_PrintsOnlyTheNamedDrive()
        {
            // Only the drive named "/" is printed, in the form "/ - N bytes". An unknown name
            // prints nothing and throws nothing.
            Assert.Matches(@"^/ - \d+ bytes", Run(() => MINEMEXDiskInfo.FreeMemory("/")));
            Assert.Empty(Run(() => MINEMEXDiskInfo.FreeMemory("no drive")));
        }

        [Fact]
        public void TypeOfDriveSystem() => Assert.StartsWith("Name /,NameOfFileSystem ", Run(() => MINEMEXDiskInfo.TypeOfDriveSystem("/")));

        [Fact]
        public void DirInfo() => Assert.Contains("Name /,TotalFreeSpace ", Run(MINEMEXDiskInfo.DirInfo));

        [Fact]
        public void FileInfo_NameExtensionLength_Folder_CreationTime()
        {
            Assert.Contains("Name file.txt - Extension .txt - length - 5", Run(() => MINEMEXFileInfo.FullInfo(file)));
            Assert.Empty(Run(() => { MINEMEXFileInfo.FullInfo(w + "/none.txt"); MINEMEXFileInfo.TimeOfCreation(w + "/none.txt"); }));
            // FullPath prints the folder that contains the file, not the file's own path.
            Assert.Equal(w, Run(() => MINEMEXFileInfo.FullPath(file)).Trim());
            Assert.Equal(File.GetCreationTime(file).ToString(), Run(() => MINEMEXFileInfo.TimeOfCreation(file)).Trim());
        }

        [Fact]
        public void DirInfo_CreationTime_Parent_Subfolders_Files()
        {
            Assert.Equal("CraetionTime:" + Directory.GetCreationTime(dir), Run(() => MINEMEXDirInfo.CreationTime(dir)).Trim());
            // The output contains src, a sibling folder under w, so the parent's contents are
            // printed and not just the parent's name.
            Assert.Contains(src, Run(() => MINEMEXDirInfo.GetParentDir(dir)));
            // The root has no parent, so nothing is printed.
            Assert.Empty(Run(() => MINEMEXDirInfo.GetParentDir("/")));
            Assert.Equal(dir + "/sub", Run(() => MINEMEXDirInfo.GetSubDir(dir)).Trim());
            Assert.Equal("AllFilesOfDirectory:" + dir + "/a.md", Run(() => MINEMEXDirInfo.InfoOfDir(dir)).Trim());
        }

        [Fact]
        public void DirInfo_MissingFolder_PrintsNothing()
        {
            string none = w + "/none";
            Assert.Empty(Run(() => { MINEMEXDirInfo.CreationTime(none); MINEMEXDirInfo.GetParentDir(none); MINEMEXDirInfo.GetSubDir(none); MINEMEXDirInfo.InfoOfDir(none); }));
        }

        [Fact]
        public void WriteLog_AppendsALineInTheFormOfEachOverload()
        {
            // Each call appends one line in call order, so log[0], log[1] and log[2] match these
            // three calls. The double spaces checked below are matched exactly.
            Run(() => { MINEMEXDiskInfo.DirInfo(); MINEMEXDirInfo.CreationTime(dir); MINEMEXFileInfo.FullPath(file); });
            string[] log = File.ReadAllLines(w + "/MINEMEXLog.txt");
            Assert.StartsWith("Method - DirInfo,Called - ", log[0]);
            Assert.StartsWith($"Method - CraetionTime,Path - {dir},Called - ", log[1]);
            Assert.StartsWith($"Method -  FullPath, File - file.txt, Path -  {file}, Called -  ", log[2]);
        }

        [Fact]
        public void FDirMethod_ListsFilesAndSubfoldersInTheCopy()
        {
            Run(() => MINEMEXFileManagre.FDirMethod(dir));
            string[] copy = File.ReadAllLines(dir + "/MINEMEXInspect/MINEMEXDirinfocopy.txt");
            Assert.Contains("File:" + dir + "/a.md", copy);
            Assert.Contains("File:" + dir + "/sub", copy);
            // After FDirMethod, only the copy is left and MINEMEXDirinfo.txt is gone.
            Assert.False(File.Exists(dir + "/MINEMEXInspect/MINEMEXDirinfo.txt"));
        }

        [Fact]
        public void SDirMethod_CollectsOnlyTxtFiles()
        {
            // The input src answers SDirMethod's prompt. Of one.txt and two.bin, only the .txt
            // file is collected.
            Run(() => { MINEMEXFileManagre.FDirMethod(dir); MINEMEXFileManagre.SDirMethod(dir); }, src);
            Assert.Equal(new[] { "one.txt" }, Directory.GetFiles(dir + "/MINEMEXInspect/MINEMEXFiles").Select(Path.GetFileName));
            // Run with empty input, SDirMethod leaves MINEMEXFiles empty, so files collected by
            // the earlier run are not kept.
            Run(() => MINEMEXFileManagre.SDirMethod(dir));
            Assert.Empty(Directory.GetFiles(dir + "/MINEMEXInspect/MINEMEXFiles"));
        }

        [Fact]
        public void TDirMethod_ZipsTheCollectedFilesAndExtractsThemIntoTheFolder()
        {
            // Running the whole chain twice checks that an existing files.zip and an extracted
            // one.txt do not stop the second run or add duplicate entries.
            for (int run = 0; run < 2; run++)
                Run(() => { MINEMEXFileManagre.FDirMethod(dir); MINEMEXFileManagre.SDirMethod(dir); MINEMEXFileManagre.TDirMethod(dir); }, src);
            using (ZipArchive zip = ZipFile.OpenRead(dir + "/MINEMEXInspect/files.zip"))
                Assert.Equal(new[] { "one.txt" }, zip.Entries.Select(e => e.FullName));
            Assert.Equal("1", File.ReadAllText(dir + "/one.txt"));
        }

        [Fact]
        public void FoDirMethod_PrintsTheLinesThatHoldTheTypedText()
        {
            // The log is overwritten with two known lines, so the search result is predictable.
            File.WriteAllLines(w + "/MINEMEXLog.txt", new[] { "Method - alpha", "Method - beta" });
            string[] lines = Run(() => MINEMEXFileManagre.FoDirMethod(w), "alpha").Split(Environment.NewLine);
            int time = Array.IndexOf(lines, "Time");
            // Matches are printed between a "Time" line and a "Po slovy" line. Typing "alpha"
            // leaves exactly one line in that slice.
            Assert.Equal(new[] { "Method - alpha" }, lines[(time + 1)..Array.IndexOf(lines, "Po slovy")]);
            Assert.Contains("Time" + Environment.NewLine + "Po slovy", Run(() => MINEMEXFileManagre.FoDirMethod(w)));
        }

        [Fact]
        public void Main_RunsEveryJobOnTheGivenDriveFileAndFolder()
        {
            // Main is invoked by reflection with a drive, a file and a folder. The two input lines
            // answer its prompts with src and then "file.txt".
            string output = Run(() => typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/", file, dir } }), src + "\nfile.txt\n");
            Assert.Matches(@"(?m)^/ - \d+ bytes", output);
            Assert.Contains("Name file.txt - Extension .txt", output);
            Assert.Contains("AllFilesOfDirectory:" + dir + "/a.md", output);
            // Searching for "file.txt" finds the FullInfo log line written earlier in the same
            // run.
            Assert.Contains("Time" + Environment.NewLine + "Method -  FullInfo, File - file.txt", output);
        }
    }
}
