/*
 * Starts the site once for the "site" collection by running site.sh start with the chosen port
 * from the repository root, and Dispose runs site.sh stop with the same port. Port and Root are
 * set before the script runs, and the tests read them for URLs and for the served image folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// Starts the site with the README's command on free ports and stops it after the tests.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        public SiteFixture()
        {
            Port = FreePort();
            // The folder five levels above the test output directory is taken as the repository
            // root, where site.sh is run.
            Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            Run("start");
        }

        public int Port { get; private set; }

        public string Root { get; private set; }

        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public void Dispose()
        {
            Run("stop");
        }

        private void Run(string command)
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", "site.sh " + command + " " + Port)
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A non-zero exit throws with the script's combined output.
                if (process.ExitCode != 0) throw new InvalidOperationException("site.sh " + command + ": " + output);
            }
        }

        /// <summary>
        /// A port that is free together with the next two, which the site uses too.
        /// </summary>
        private static int FreePort()
        {
            // Port 0 lets the OS pick a free port, and the listener is stopped at once. The port
            // is kept only if it is below 65000 and port + 1 and port + 2 can also be bound. After
            // 50 failed tries an exception is thrown.
            for (int attempt = 0; attempt < 50; attempt++)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                if (port < 65000 && IsFree(port + 1) && IsFree(port + 2)) return port;
            }
            throw new InvalidOperationException("no free port");
        }

        /// <summary>
        /// Binding and then releasing a loopback listener tests the port, and a SocketException
        /// means it is taken.
        /// </summary>
        private static bool IsFree(int port)
        {
            try
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                listener.Stop();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Ties the name "site" to one SiteFixture that is shared by every class marked with that
    /// collection.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
