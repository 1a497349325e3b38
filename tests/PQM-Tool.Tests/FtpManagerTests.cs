/*
 * Tests FtpManager against local FTP servers started by the two fixtures, checking results
 * directly on each server's copied tree through Root. xUnit builds one instance of each fixture
 * for the whole class and shares it, but builds a new test-class instance per test, so every test
 * gets its own local folder while changes one test makes to the writable tree are seen by the
 * others. Dispose removes the local folder after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Xunit;

namespace PQM_Tool.Tests
{
    public class FtpManagerTests : IClassFixture<FtpServerFixture>, IClassFixture<ReadOnlyFtpServerFixture>, IDisposable
    {
        private readonly FtpServerFixture ftp;
        private readonly ReadOnlyFtpServerFixture readOnlyFtp;
        private readonly string local;

        public FtpManagerTests(FtpServerFixture ftp, ReadOnlyFtpServerFixture readOnlyFtp)
        {
            this.ftp = ftp;
            this.readOnlyFtp = readOnlyFtp;
            // The trailing separator lets the tests build local paths by plain concatenation; the
            // folder is not created here, which is why Dispose checks that it exists.
            local = Path.Combine(Path.GetTempPath(), "pqm-local-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        }

        public void Dispose()
        {
            if (Directory.Exists(local)) Directory.Delete(local, true);
        }

        [Fact]
        public void DownloadFolderFetchesEveryFileOfAnEvent()
        {
            FtpManager manager = ftp.NewManager();
            List<double> progress = new List<double>();
            manager.ProgressbarValue += (sender, value) => progress.Add(value);

            // The remote path uses doubled slashes and has to resolve to mnt/mmcblk0p1/events/1
            // under Root, which is where the expected files are read from.
            manager.DownloadFolder("//mnt//mmcblk0p1//events//1//", local);

            string[] remote = Directory.GetFiles(Path.Combine(ftp.Root, "mnt", "mmcblk0p1", "events", "1"));
            // Checking the count first keeps the loop below from passing on an empty folder.
            Assert.Equal(24, remote.Length);
            foreach (string file in remote)
            {
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(local + Path.GetFileName(file)));
            }
            // One progress value per file is expected, with the last one at 100.
            Assert.Equal(24, progress.Count);
            Assert.Equal(100, progress[progress.Count - 1]);
        }

        [Fact]
        public void FormatEmptiesAFolderWithASubfolder()
        {
            string folder = Path.Combine(ftp.Root, "format");
            Directory.CreateDirectory(Path.Combine(folder, "1"));
            File.WriteAllText(Path.Combine(folder, "events_list.csv"), "header\n");
            File.WriteAllText(Path.Combine(folder, "1", "EV41N_prein_rms.bin"), "data");
            FtpManager manager = ftp.NewManager();
            int raised = 0;
            manager.ProgressbarFormatValue += (sender, e) => raised++;

            manager.Format("//format//");

            Assert.Empty(Directory.GetFileSystemEntries(folder));
            // Three is the number of entries the folder holds: the csv, the subfolder and the file
            // inside it.
            Assert.Equal(3, raised);
        }

        [Fact]
        public void UploadedSetupComesBackTheSame()
        {
            FtpManager manager = ftp.NewManager();
            Directory.CreateDirectory(local);
            // Changing the serial keeps the round trip from passing on the file the server already
            // had.
            string setup = File.ReadAllText(Path.Combine(ftp.Root, "home", "default", "setup.xml")).Replace("FSM-0001", "FSM-0042");
            File.WriteAllText(local + "setup.xml", setup);

            manager.Upload("//home//default//", local, "setup.xml", ftp.Address);
            // Deleting the local copy forces DownloadFile to recreate it.
            File.Delete(local + "setup.xml");
            manager.DownloadFile("//home//default//", local, "setup.xml");

            Assert.Equal(setup, File.ReadAllText(local + "setup.xml"));

            // a setup.xml in another encoding goes up byte for byte
            byte[] latin1 = Encoding.GetEncoding("iso-8859-1").GetBytes(setup.Replace("utf-8", "iso-8859-1").Replace("FSM-0042", "Cabina Nord-Est è"));
            // The check below reads the server's file directly, so a change of encoding by the
            // download side cannot hide a change on upload.
            File.WriteAllBytes(local + "setup.xml", latin1);
            manager.Upload("//home//default//", local, "setup.xml", ftp.Address);
            Assert.Equal(latin1, File.ReadAllBytes(Path.Combine(ftp.Root, "home", "default", "setup.xml")));
        }

        [Fact]
        public void ErrorPaths()
        {
            FtpManager manager = ftp.NewManager();
            int raised = 0;
            manager.ProgressbarFormatValue += (sender, e) => raised++;

            // a name that leaves the local folder is refused
            Assert.Throws<IOException>(() => manager.DownloadFile("//home//default//", local, "../x"));
            // a missing folder is an error, not an empty list
            Assert.Throws<WebException>(() => manager.GetFileList("//mnt//missing//"));
            // so is deleting a missing file
            Assert.Throws<WebException>(() => manager.Deletefile("//mnt//mmcblk0p1//", "missing.csv"));
            // None of the failures above may raise format progress.
            Assert.Equal(0, raised);

            // a server that refuses every delete: Format fails and the events stay
            string events = Path.Combine(readOnlyFtp.Root, "mnt", "mmcblk0p1", "events");
            // Counting entries beforehand lets the test show that a failed Format deletes nothing.
            int entries = Directory.GetFileSystemEntries(events).Length;
            Assert.Throws<WebException>(() => readOnlyFtp.NewManager().Format("//mnt//mmcblk0p1//events//"));
            Assert.Equal(entries, Directory.GetFileSystemEntries(events).Length);
        }
    }
}
