using System;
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

        public string Protokoll()
        {
            return File.ReadAllText(Path.Combine(Pfad, DateTime.Now.ToString("yy_MM_dd") + ".txt"));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(vorher);
            try { Directory.Delete(Pfad, true); } catch (IOException) { }
        }
    }
}
