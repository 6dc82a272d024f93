/*
 * Tests the first-part AldaDor library, loaded through an extern alias so that its Dateien, Ordner
 * and Protokolle types can sit beside the other AldaDor assembly the tests also reference. Each
 * test runs inside a TestOrdner. Relative names such as a.txt, the files written by Ordner.Datei
 * and the daily log read by Ordner.Protokoll all refer to that same folder.
 */
extern alias AldaDorTeil1;

using System;
using System.IO;
using Xunit;
using Teil1 = AldaDorTeil1::AldaDor;

namespace TelvoLor.Tests
{
    /// <summary>Die Hilfsbibliothek des ersten Teils (AldaDor).</summary>
    public class AldaDorTeil1Tests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own Dateien
        /// instance.
        /// </summary>
        readonly Teil1.Dateien Dateien = new Teil1.Dateien();

        [Fact]
        public void Protokollzeile_mit_Kennung_Zeit_und_Einrueckung_in_der_Tagesdatei()
        {
            using (var Ordner = new TestOrdner())
            {
                Assert.True(new Teil1.Protokolle().ProtokollEintragSchreiben("K", "Text", 3));
                // The pattern fixes the line layout: the identifier, a space, the time as
                // hh:mm:ss, then five spaces before the text for indent 3. The anchors show that
                // the log holds only this one line.
                Assert.Matches(@"^K \d\d:\d\d:\d\d     Text\r?\n$", Ordner.Protokoll());
            }
        }

        [Fact]
        public void Textdateien_schreiben_lesen_anlegen_und_loeschen()
        {
            using (var Ordner = new TestOrdner())
            {
                Assert.True(Dateien.TextDateiSchreiben("a.txt", "Zeile 1\nGrüße, Tel. +49 30 1234"));
                Assert.Equal("Zeile 1\nGrüße, Tel. +49 30 1234", Dateien.TextDateiEinlesen("a.txt"));
                DateTime Erstellt = default(DateTime), Zugriff = default(DateTime), Schreiben = default(DateTime);
                // ReadFileTime fills all three times through the ref parameters and returns
                // success; only the last-write time is compared with the file system.
                Assert.True(Dateien.ReadFileTime("a.txt", ref Erstellt, ref Zugriff, ref Schreiben));
                Assert.Equal(File.GetLastWriteTime("a.txt"), Schreiben);
                // TextDateiAnlegen on an existing file empties it, so the next read returns an
                // empty string.
                Assert.True(Dateien.TextDateiAnlegen("a.txt"));
                Assert.Equal("", Dateien.TextDateiEinlesen("a.txt"));

                Assert.True(Dateien.DateiLoeschen("a.txt"));
                Assert.False(File.Exists("a.txt"));
                // Deleting a missing file returns false, and reading a missing file returns an
                // empty string instead of throwing.
                Assert.False(Dateien.DateiLoeschen("a.txt"));
                Assert.Equal("", Dateien.TextDateiEinlesen("a.txt"));
            }
        }

        [Fact]
        public void Verschieben_und_Fehlschlag_bei_vorhandenem_Ziel()
        {
            using (var Ordner = new TestOrdner())
            {
                Ordner.Datei("a.txt", "a");
                Ordner.Datei("c.txt", "c");
                Assert.True(Dateien.DateiVerschieben("K", "a.txt", "b.txt"));
                Assert.False(File.Exists("a.txt"));
                Assert.Equal("a", File.ReadAllText("b.txt"));

                // A move onto an existing target fails and leaves both files untouched. The
                // failure is logged under the identifier passed as the first argument.
                Assert.False(Dateien.DateiVerschieben("K", "c.txt", "b.txt"));
                Assert.Equal("a", File.ReadAllText("b.txt"));
                Assert.True(File.Exists("c.txt"));
                Assert.StartsWith("K ", Ordner.Protokoll());
            }
        }

        [Fact]
        public void Dateiname_Dateien_im_Ordner_und_Ordner_anlegen()
        {
            using (var Ordner = new TestOrdner())
            {
                // Only the name is returned from a Windows-style path with backslashes.
                Assert.Equal("b.txt", Dateien.DateinamenExtrahieren(@"C:\a\b.txt"));
                Ordner.Datei("a.txt", "a");
                Ordner.Datei("b.pdf", "b");
                var Ordner1 = new Teil1.Ordner();
                string Unter = Path.Combine(Ordner.Pfad, "x", "y");
                Assert.False(Ordner1.OrdnerExistiert(Unter));
                // The nested path is created in one call, although neither x nor y existed before.
                Assert.True(Ordner1.OrdnerAnlegen(Unter));
                // Only the two files are counted, not the new subfolder x; a folder that does not
                // exist yields 0.
                Assert.Equal(2, Dateien.DateienImOrdner(Ordner.Pfad));
                Assert.Equal(0, Dateien.DateienImOrdner(Path.Combine(Ordner.Pfad, "fehlt")));
            }
        }
    }
}
