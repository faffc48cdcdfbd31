/*
 * Starts the services the tests talk to as child processes, each on a free loopback port, and
 * writes their addresses into the global Settings. The static constructor runs once, on first use
 * of StandIns: it starts Services.exe under mono and aiosmtpd under Python, waits until each
 * accepts a TCP connection, then calls Restore. Tests call Restore again after changing a URL, and
 * the collection fixture calls Stop after the last test to kill both processes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using eRechnung_3_0.Properties;
using Xunit;

namespace eRechnung.Tests
{
    /// <summary>
    /// Starts the service stand-in and Debian's aiosmtpd on 127.0.0.1 once, and points the
    /// settings at them.
    /// </summary>
    public static class StandIns
    {
        /// <summary>
        /// A new folder per test run, so mails from earlier runs are never counted.
        /// </summary>
        public static readonly string MailDir = Path.Combine(Path.GetTempPath(), "eRechnung-mail-" + Guid.NewGuid().ToString("N"));

        private static readonly List<Process> running = new List<Process>();
        /// <summary>
        /// Static field initializers run before the static constructor body, so both ports are
        /// known when the processes are started.
        /// </summary>
        private static readonly int http = FreePort(), smtp = FreePort();

        static StandIns()
        {
            // The path is quoted so a base directory with spaces stays one argument; the URL
            // becomes the listening prefix of the service host.
            Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Services.exe") + "\" http://127.0.0.1:" + http + "/", http);
            // The Mailbox handler stores each received mail in the Maildir at MailDir, whose "new"
            // folder the tests read.
            Start("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + smtp + " -c aiosmtpd.handlers.Mailbox " + MailDir, smtp);
            Restore();
        }

        /// <summary>Points the settings at the stand-ins again.</summary>
        public static void Restore()
        {
            Settings.Default.setFinOnlUrl = "http://127.0.0.1:" + http;
            Settings.Default.setSignaturUrl = "http://127.0.0.1:" + http + "/mobile/https-security-layer-request/default.aspx";
            Settings.Default.setMailHost = "127.0.0.1";
            Settings.Default.setMailPort = smtp;
            Settings.Default.setMailFrom = "rechnung@muster-software.at";
        }

        public static void Stop()
        {
            running.ForEach(p => p.Kill());
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused port; the listener is closed at once so the
        /// child process can bind it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Retries a connection up to 100 times at 100 ms, about ten seconds, and returns on the
        /// first accepted connection, so callers only continue once the server listens.
        /// </summary>
        private static void Start(string program, string arguments, int port)
        {
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            running.Add(process);
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // The message tells whether the process died, with its exit code, or is still running
            // without listening.
            throw new InvalidOperationException(program + " did not start: " + (process.HasExited ? "exit " + process.ExitCode : "running"));
        }
    }

    /// <summary>All tests share the opened document; the stand-ins end with the last test.</summary>
    [CollectionDefinition("Word")]
    public class WordCollection : ICollectionFixture<WordCollection>, IDisposable
    {
        /// <summary>
        /// xUnit disposes the collection fixture once after every test in the "Word" collection has
        /// run, which ends both child processes.
        /// </summary>
        public void Dispose()
        {
            StandIns.Stop();
        }
    }
}
