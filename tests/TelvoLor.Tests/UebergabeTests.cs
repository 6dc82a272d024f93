/*
 * Tests the handover from ElteVio.EMailsVersenden to the sending program. The handover writes a
 * job into the working folder and starts the program, which sends, writes the answer file and
 * exits. Umlauts, '&' and '+' in the subject and text have to come through unchanged, and refusals
 * have to report their reason.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace TelvoLor.Tests
{
    public class UebergabeTests
    {
        static bool Uebergeben(string[] Adressen, ref string Fehlermeldung)
        {
            // Passes the recipients with their count and an empty attachment array with count 0.
            // It also passes the subject, the text and two flags, and receives the reason for a
            // refusal through Fehlermeldung.
            return new ElteVio.EMailsVersenden().AnValroroMailUebergeben(Adressen, Adressen.Length, new string[0], 0,
                "Grüße & Dank", "Schöne Grüße an [EMailAdresse]: ä, ö, ü und ß, Tel. +49 30 1234", true, true, ref Fehlermeldung);
        }

        [Fact]
        public void Uebergabe_startet_TelvoLor_das_mit_Umlauten_sendet_antwortet_und_endet()
        {
            using (var Ordner = new TestOrdner())
            using (var Server = new SmtpStandIn("absender@firma.example:geheim1"))
            {
                Ordner.TelvoLorKopieren();
                Ordner.KontaktDateien();
                string Fehlermeldung = "";

                Assert.True(Uebergeben(new[] { "eins@kunde.example" }, ref Fehlermeldung), Fehlermeldung);

                // Polls the log up to 600 times at 100 ms intervals, about one minute, until the
                // program reports that it is ending.
                for (int i = 0; i < 600 && !Ordner.Protokoll().Contains("Anwendung wird beendet"); i++) { Thread.Sleep(100); }
                Assert.Contains("Anwendung wird beendet", Ordner.Protokoll());
                Assert.False(File.Exists("MailDat.xml"));
                Assert.False(File.Exists("MailNachricht.txt"));
                Assert.Equal("Grüße & Dank" + Environment.NewLine, File.ReadAllText("ValroroMailGesendet.txt"));
                string Mail = Server.Mail("eins@kunde.example");
                // The body starts after the first blank line and is Base64 of UTF-8 text, so
                // decoding it restores the umlauts.
                string Text = Encoding.UTF8.GetString(Convert.FromBase64String(Mail.Substring(Mail.IndexOf("\n\n") + 2)));
                Assert.Equal("Schöne Grüße an eins@kunde.example: ä, ö, ü und ß, Tel. +49 30 1234", Text);
            }
        }

        [Fact]
        public void Uebergabe_verweigert_ohne_TelvoLor_und_ohne_Adresse_mit_Grund()
        {
            using (var Ordner = new TestOrdner())
            {
                string Fehlermeldung = "";
                // Without a copy of the program in the folder, the handover refuses and gives a
                // reason.
                Assert.False(Uebergeben(new[] { "eins@kunde.example" }, ref Fehlermeldung));
                Assert.Equal("Programm zum Versenden nicht gefunden.", Fehlermeldung);

                Ordner.TelvoLorKopieren();
                // With the program present but no addresses, it still refuses and writes no
                // MailDat.xml.
                Assert.False(Uebergeben(new string[0], ref Fehlermeldung));
                Assert.Equal("Keine Empfänger-Adressen vorhanden.", Fehlermeldung);
                Assert.False(File.Exists("MailDat.xml"));

                DateTime Erstellt = default(DateTime), Zugriff = default(DateTime), Schreiben = default(DateTime);
                // Uses the unaliased AldaDor Dateien to check ReadFileTime on a job file that was
                // just written.
                Assert.True(new AldaDor.Dateien().ReadFileTime(Ordner.Datei("MailDat.xml", ""), ref Erstellt, ref Zugriff, ref Schreiben));
                Assert.Equal(File.GetLastWriteTime("MailDat.xml"), Schreiben);
            }
        }
    }
}
