/*
 * Starts a Python FTP server process on a free loopback port, serving a temporary copy of the
 * stubs/device tree so tests can change it freely. The tree is copied before the server starts,
 * and the constructor returns only once a TCP connection succeeds. The read-only subclass passes
 * an empty flag in place of "-w". Dispose stops the process and then deletes the copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PQM_Tool.Tests
{
    // Debian's pyftpdlib on a free loopback port, serving a copy of the stand-in monitor's tree
    public class FtpServerFixture : IDisposable
    {
        public const string Username = "root";
        public const string Password = "<ftp-password>";

        public string Root { get; private set; }
        public string Address { get; private set; }

        private Process server;

        public FtpServerFixture() : this("-w")
        {
        }

        // writable is "-w" to let the user change the tree, "" to serve it read-only
        protected FtpServerFixture(string writable)
        {
            Root = Path.Combine(Path.GetTempPath(), "pqm-ftp-" + Guid.NewGuid().ToString("N"));
            CopyFolder(Path.Combine(RepositoryFolder(), "stubs", "device"), Root);

            // Binding port 0 makes the OS pick a free port, which is read and released for the
            // server to use.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "127.0.0.1:" + port;

            server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -d {1} -u {2} -P \"{3}\" {4}", port, Root, Username, Password, writable))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            // Both redirected streams are read asynchronously so the server cannot block on a full
            // output pipe.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();

            // Wait until the server accepts connections
            for (int i = 0; ; i++)
            {
                try
                {
                    // The connection is opened and closed at once; it only tests that the port
                    // accepts.
                    using (TcpClient client = new TcpClient("127.0.0.1", port)) { }
                    break;
                }
                catch (SocketException)
                {
                    // Gives up after about 100 retries 100 ms apart, roughly ten seconds, or at
                    // once if the process has exited.
                    if (i == 100 || server.HasExited) throw new InvalidOperationException("FTP server did not start");
                    Thread.Sleep(100);
                }
            }
        }

        internal FtpManager NewManager()
        {
            return new FtpManager(Address, Username, Password);
        }

        public static string RepositoryFolder()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
            {
                // BaseDirectory ends with a separator, and without trimming it GetDirectoryName
                // would return the same folder and the loop would never climb.
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return folder;
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            // Waiting for exit before deleting Root keeps the server from holding files in the
            // folder being removed.
            server.WaitForExit();
            Directory.Delete(Root, true);
        }
    }

    public class ReadOnlyFtpServerFixture : FtpServerFixture
    {
        public ReadOnlyFtpServerFixture() : base("")
        {
        }
    }
}
