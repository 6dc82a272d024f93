using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelvoLor.Tests
{
    /// <summary>
    /// Ein leerer temporärer Ordner als aktueller Ordner, mit zurückgesetzten Einstellungen:
    /// TelvoLor liest seine Auftrags- und INI-Dateien aus dem aktuellen Ordner.
    /// </summary>
    public sealed class TestOrdner : IDisposable
    {
        readonly string vorher = Directory.GetCurrentDirectory();
        public readonly string Pfad = Path.Combine(Path.GetTempPath(), "telvolor-" + Guid.NewGuid().ToString("N"));

        public TestOrdner()
        {
            Directory.CreateDirectory(Pfad);
            Directory.SetCurrentDirectory(Pfad);
            Properties.Settings.Default.Reset();
        }

        public string Datei(string Name, string Inhalt)
        {
            string Ganz = Path.Combine(Pfad, Name);
            File.WriteAllText(Ganz, Inhalt);
            return Ganz;
        }

        /// <summary>
        /// Startet eine Kopie von TelvoLor.exe in diesem Ordner als eigenes Programm, mit eigenen
        /// Einstellungen, und wartet höchstens zwei Minuten auf sein Ende.
        /// </summary>
        public void TelvoLorAusfuehren()
        {
            TelvoLorKopieren();
            var Start = new ProcessStartInfo("mono", "TelvoLor.exe") { WorkingDirectory = Pfad, UseShellExecute = false };
            Start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(Pfad, "xdg");
            using (var Prozess = Process.Start(Start))
            {
                bool Beendet = Prozess.WaitForExit(120000);
                if (!Beendet) { Prozess.Kill(); }
                Assert.True(Beendet, "TelvoLor hat sich nicht selbst beendet.");
            }
        }

        public void TelvoLorKopieren()
        {
            File.Copy(typeof(Form1).Assembly.Location, Path.Combine(Pfad, "TelvoLor.exe"));
        }

        /// <summary>Erste Einstellungen: Kontakt.ini und SMTP.txt für das Konto absender@firma.example.</summary>
        public void KontaktDateien()
        {
            Datei("Kontakt.ini", "[SMTP]\nServerName=localhost\nUserName=absender\nPassword=geheim1\n[Sender]\nName=Anna Müller\nEmail=absender@firma.example\nOrganization=Firma\nReplyTo=antwort@firma.example\n");
            Datei("SMTP.txt", "absender;geheim1");
        }

        public string Protokoll()
        {
            string Datei = Path.Combine(Pfad, DateTime.Now.ToString("yy_MM_dd") + ".txt");
            return File.Exists(Datei) ? File.ReadAllText(Datei) : "";
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(vorher);
            try { Directory.Delete(Pfad, true); } catch (IOException) { }
        }
    }
}
