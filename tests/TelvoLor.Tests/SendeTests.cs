/*
 * Sends real mail to a local SMTP server process and inspects the messages it stores. The tests
 * cover a complete run of the program from MailDat.txt, and the second account being used for
 * addresses of its own provider. They also cover the answer file written in AntwortGeben mode and
 * the cases where the form refuses to send or leaves an attachment out. Each mail is looked up by
 * its To header through SmtpStandIn.Mail.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TelvoLor.Tests
{
    public class SendeTests
    {
        /// <summary>
        /// The account in the server's Adresse:Passwort form, against which the server checks
        /// logins.
        /// </summary>
        const string Konto1 = "absender@firma.example:geheim1";

        [Fact]
        public void Sendelauf_als_eigenes_Programm_schickt_jeder_Adresse_eine_Mail_und_endet()
        {
            using (var Ordner = new TestOrdner())
            using (var Server = new SmtpStandIn(Konto1))
            {
                Ordner.KontaktDateien();
                Ordner.Datei("nachricht.txt", "Hallo [EMailAdresse]! Tel. +49 30 1234");
                Ordner.Datei("liste.txt", "Anhang-Inhalt");
                Ordner.Datei("MailDat.txt", "EMailAdresse=eins@kunde.example\nEMailAdresse=zwei@kunde.example\nBetreff=Rundschreiben +10%\nNachricht=nachricht.txt\nDateiname=liste.txt\nBCC=kopie@firma.example\n");

                // The program runs as its own process and ends after sending, so the assertions
                // see its final state.
                Ordner.TelvoLorAusfuehren();

                // After a successful run the job file is gone.
                Assert.False(File.Exists(Path.Combine(Ordner.Pfad, "MailDat.txt")));
                Assert.Equal(2, Server.Mails().Length);
                foreach (string Adresse in new[] { "eins@kunde.example", "zwei@kunde.example" })
                {
                    string Mail = Server.Mail(Adresse);
                    Assert.Contains("X-Login: absender@firma.example\n", Mail);
                    // Every address gets its own mail, sent to that address plus the BCC. X-RcptTo
                    // lists the envelope recipients and X-Login the account used.
                    Assert.Contains("X-RcptTo: " + Adresse + ", kopie@firma.example\n", Mail);
                    Assert.Contains("Reply-To: antwort@firma.example\n", Mail);
                    Assert.Contains("Subject: Rundschreiben +10%\n", Mail);
                    // The placeholder is replaced by each recipient's own address.
                    Assert.Contains("Hallo " + Adresse + "! Tel. +49 30 1234", Mail);
                    // The attachment follows its headers as Base64, under its bare file name.
                    Assert.Contains("filename=liste.txt\n\n" + FensterHilfe.Base64("Anhang-Inhalt"), Mail);
                }
            }
        }

        [Fact]
        public void Zweites_Konto_sendet_an_Adressen_seines_Anbieters()
        {
            using (var Ordner = new TestOrdner())
            using (var Server = new SmtpStandIn(Konto1, "absender@gmx.example:geheim2"))
            {
                FensterHilfe.Konto1Einstellen();
                // The second account is set directly in the settings; like the first, its password
                // is stored Base64-encoded.
                Properties.Settings.Default.SMTPServer2 = "mail.gmx.example";
                Properties.Settings.Default.Passwort2 = FensterHilfe.Base64("geheim2");
                Properties.Settings.Default.MeineEMail2 = "absender@gmx.example";
                Ordner.Datei("nachricht.txt", "Hallo");
                Ordner.Datei("MailDat.txt", "EMailAdresse=kunde@gmx.example\nEMailAdresse=kunde@firma.example\nNachricht=nachricht.txt\nNichtSofortSenden=ja\n");

                using (var Fenster = new Form1())
                {
                    // Each call sends to the next list entry. The first goes out through the
                    // second account, because it matches that account's provider; the second goes
                    // out through the first account.
                    Fenster.MailAnNaechsteAdresseSenden();
                    Fenster.MailAnNaechsteAdresseSenden();
                }

                Assert.Contains("X-Login: absender@gmx.example\n", Server.Mail("kunde@gmx.example"));
                Assert.Contains("X-Login: absender@firma.example\n", Server.Mail("kunde@firma.example"));
            }
        }

        [Fact]
        public void AntwortGeben_schreibt_nach_dem_Lauf_den_Betreff()
        {
            using (var Ordner = new TestOrdner())
            using (var Server = new SmtpStandIn(Konto1))
            {
                Ordner.KontaktDateien();
                Ordner.Datei("MailNachricht.txt", "Hallo");
                Ordner.Datei("MailDat.xml", "<Document><Empfaenger EMailAdresse=\"eins@kunde.example\"/>"
                    + "<WeitereInformationen Betreff=\"Frage\" Nachricht=\"MailNachricht.txt\" AntwortGeben=\"ja\"/></Document>");

                Ordner.TelvoLorAusfuehren();

                Assert.Single(Server.Mails());
                // In AntwortGeben mode the subject is written to ValroroMailGesendet.txt as a
                // single line after the run.
                Assert.Equal("Frage" + Environment.NewLine, File.ReadAllText(Path.Combine(Ordner.Pfad, "ValroroMailGesendet.txt")));
                Assert.False(File.Exists(Path.Combine(Ordner.Pfad, "MailDat.xml")));
            }
        }

        [Fact]
        public void AntwortGeben_mit_zwei_Adressen_faerbt_rot_und_sendet_nicht()
        {
            using (var Ordner = new TestOrdner())
            {
                Ordner.Datei("MailNachricht.txt", "Hallo");
                Ordner.Datei("MailDat.xml", "<Document><Empfaenger EMailAdresse=\"eins@kunde.example\"/><Empfaenger EMailAdresse=\"zwei@kunde.example\"/>"
                    + "<WeitereInformationen Betreff=\"Frage\" Nachricht=\"MailNachricht.txt\" AntwortGeben=\"ja\"/></Document>");
                using (var Fenster = new Form1())
                {
                    // Answer mode allows only one recipient. With two, clicking Send turns the
                    // form IndianRed and leaves the subject editable.
                    Fenster.Ausloesen("cmdSenden_Click", EventArgs.Empty);

                    Assert.Equal(System.Drawing.Color.IndianRed, Fenster.BackColor);
                    Assert.True(Fenster.Element<TextBox>("txtBetreff").Enabled);
                }
            }
        }

        [Fact]
        public void Ohne_Benutzer_und_Passwort_wird_nicht_gesendet()
        {
            using (var Ordner = new TestOrdner())
            using (var Fenster = new Form1())
            {
                // Calling the timer handler directly simulates one tick. Without credentials both
                // fields turn IndianRed and the recipient list keeps its one entry.
                Fenster.EineMailSendenTimer_Tick(null, EventArgs.Empty);

                Assert.Equal(System.Drawing.Color.IndianRed, Fenster.Element<TextBox>("txtBenutzername").BackColor);
                Assert.Equal(System.Drawing.Color.IndianRed, Fenster.Element<TextBox>("txtPasswort").BackColor);
                Assert.Single(Fenster.Element<ListBox>("lstEmpfaenger").Items);
            }
        }

        [Fact]
        public void Fehlender_Anhang_faerbt_die_Liste_rot_und_das_Programm_bleibt_offen()
        {
            using (var Ordner = new TestOrdner())
            using (var Server = new SmtpStandIn(Konto1))
            {
                FensterHilfe.Konto1Einstellen();
                Ordner.Datei("nachricht.txt", "Hallo");
                Ordner.Datei("MailDat.txt", "EMailAdresse=eins@kunde.example\nNachricht=nachricht.txt\nDateiname=fehlt.pdf\nImmerImVordergrund=ja\n");
                using (var Fenster = new Form1())
                {
                    // The attachment file does not exist, so the list turns IndianRed, sending is
                    // disabled and the form stays open.
                    Fenster.EineMailSendenTimer_Tick(null, EventArgs.Empty);

                    Assert.Equal(System.Drawing.Color.IndianRed, Fenster.Element<ListBox>("lstAnhang").BackColor);
                    Assert.False(Fenster.Element<Button>("cmdSenden").Enabled);
                    Assert.False(Fenster.IsDisposed);
                }
                // Single requires exactly one mail to this address, and that mail does not contain
                // the missing attachment.
                Assert.DoesNotContain("fehlt.pdf", Server.Mail("eins@kunde.example"));
            }
        }
    }
}
