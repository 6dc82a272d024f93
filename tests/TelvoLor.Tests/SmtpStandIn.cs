/*
 * Runs a Python SMTP server script as a child process for the lifetime of one test and reads the
 * mails it delivers into a fresh Maildir folder. The constructor blocks until the script prints
 * its ready line, so sending never races the server start. Dispose kills the process and removes
 * the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace TelvoLor.Tests
{
    /// <summary>
    /// Startet stubs/smtp-server.py auf Port 587 mit eigenem Postfach (Maildir) und den Konten
    /// "Adresse:Passwort"; Dispose beendet ihn.
    /// </summary>
    public sealed class SmtpStandIn : IDisposable
    {
        readonly Process Prozess;
        /// <summary>
        /// A GUID-named folder under the temp path keeps each instance's mailbox apart.
        /// </summary>
        readonly string Postfach = Path.Combine(Path.GetTempPath(), "telvolor-post-" + Guid.NewGuid().ToString("N"));

        public SmtpStandIn(params string[] Konten)
        {
            string Ordner = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder until it reaches a folder that contains stubs.
            while (!Directory.Exists(Path.Combine(Ordner, "stubs"))) { Ordner = Path.GetDirectoryName(Ordner); }
            string Argumente = "\"" + Path.Combine(Ordner, "stubs", "smtp-server.py") + "\" --maildir \"" + Postfach + "\"";
            foreach (string Konto in Konten) { Argumente += " --user " + Konto; }
            Prozess = Process.Start(new ProcessStartInfo("/usr/bin/python3", Argumente) { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading the first output line waits until the server is ready.
            Assert.StartsWith("SMTP stand-in listening", Prozess.StandardOutput.ReadLine());
        }

        public string[] Mails()
        {
            string Neu = Path.Combine(Postfach, "new");
            // Maildir puts delivered messages into new, a folder that may not exist before the
            // first delivery; in that case an empty array is returned.
            return Directory.Exists(Neu) ? Directory.GetFiles(Neu).Select(File.ReadAllText).ToArray() : new string[0];
        }

        /// <summary>Die einzige Mail an diese Adresse (Kopfzeile To).</summary>
        public string Mail(string An)
        {
            // Single throws unless exactly one mail has this To line, so duplicate mails fail the
            // test.
            return Mails().Single(m => m.Contains("\nTo: " + An + "\n"));
        }

        public void Dispose()
        {
            Prozess.Kill();
            Prozess.WaitForExit();
            Prozess.Dispose();
            // A failure to remove the folder is ignored, so Dispose does not throw.
            try { Directory.Delete(Postfach, true); } catch (IOException) { }
        }
    }
}
