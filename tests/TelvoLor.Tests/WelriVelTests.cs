/*
 * Tests the INI helpers in WelriVel. They read a key only within its own section and write a value
 * so that only the matching key line changes. They also check whether an SMTP section is complete.
 * Files are built with Environment.NewLine, so the expected text matches what INISpeichern writes.
 */
using System;
using System.IO;
using WelriVel;
using Xunit;

namespace TelvoLor.Tests
{
    public class WelriVelTests
    {
        static readonly string NL = Environment.NewLine;
        readonly FunktionenFuerIni Ini = new FunktionenFuerIni();

        [Fact]
        public void INIStringHolen_liest_nur_im_eigenen_Kapitel()
        {
            using (var Ordner = new TestOrdner())
            {
                // The value keeps everything after the first '=', and a key from Sender is not
                // found under SMTP.
                string Datei = Ordner.Datei("a.ini", "[SMTP]" + NL + "ServerName=mail=1" + NL + "[Sender]" + NL + "Name=Anna" + NL);

                Assert.Equal("mail=1", Ini.INIStringHolen(Datei, "SMTP", "ServerName"));
                Assert.Equal("Anna", Ini.INIStringHolen(Datei, "Sender", "Name"));
                // A missing key or a missing file returns the given default.
                Assert.Equal("fehlt", Ini.INIStringHolen(Datei, "SMTP", "Name", "fehlt"));
                Assert.Equal("fehlt", Ini.INIStringHolen("keine.ini", "SMTP", "ServerName", "fehlt"));
            }
        }

        [Fact]
        public void INISpeichern_legt_Datei_und_Kapitel_an_und_ersetzt_nur_den_Wert()
        {
            using (var Ordner = new TestOrdner())
            {
                string Neu = Path.Combine(Ordner.Pfad, "neu.ini");
                // Saving into a missing file creates it with a leading comment line and the
                // section.
                Ini.INISpeichern(Neu, "SMTP", "Password", "Grüße+1");
                Ini.INISpeichern(Neu, "SMTP", "UserName", "absender");
                Assert.StartsWith(";Diese Datei wurde am ", File.ReadAllText(Neu));
                Assert.Equal("Grüße+1", Ini.INIStringHolen(Neu, "SMTP", "Password"));
                Assert.Equal("absender", Ini.INIStringHolen(Neu, "SMTP", "UserName"));

                string Rest = "[A]" + NL + "x=1" + NL;
                string Datei = Ordner.Datei("a.ini", Rest + "[B]" + NL + "k=alt" + NL + NL + "Xk=alt" + NL + "m=2" + NL + "[C]" + NL + "Xk=3" + NL);
                // Only the exact key k in section B changes; Xk, the blank line and the other
                // sections stay as they were.
                Ini.INISpeichern(Datei, "B", "k", "neu");
                Assert.Equal(Rest + "[B]" + NL + "k=neu" + NL + NL + "Xk=alt" + NL + "m=2" + NL + "[C]" + NL + "Xk=3" + NL, File.ReadAllText(Datei));
                // Section C has no key k, so the line is appended at the end of that section.
                Ini.INISpeichern(Datei, "C", "k", "3");

                // An unknown section D is appended at the end of the file.
                Ini.INISpeichern(Datei, "D", "z", "4");
                Assert.EndsWith("[C]" + NL + "Xk=3" + NL + "k=3" + NL + "[D]" + NL + "z=4" + NL, File.ReadAllText(Datei));
            }
        }

        [Fact]
        public void SMTPvollstaendigInIni_verlangt_Server_Benutzer_und_Passwort_mit_sechs_Zeichen()
        {
            using (var Ordner = new TestOrdner())
            {
                var Pruefung = new MehrereWerteAusINI();
                string Voll = Ordner.Datei("voll.ini", "[SMTP]" + NL + "ServerName=localhost" + NL + "UserName=absender" + NL + "Password=geheim" + NL);
                string Kurz = Ordner.Datei("kurz.ini", "[SMTP]" + NL + "ServerName=localhost" + NL + "UserName=absender" + NL + "Password=kurz" + NL);

                // A section counts as complete only with a server, a user and a password of at
                // least six characters; a missing file counts as incomplete.
                Assert.True(Pruefung.SMTPvollstaendigInIni(Voll));
                Assert.False(Pruefung.SMTPvollstaendigInIni(Kurz));
                Assert.False(Pruefung.SMTPvollstaendigInIni("keine.ini"));
            }
        }
    }
}
