/*
 * Tests how Form1 picks up a send job while it is being built, from MailDat.txt or MailDat.xml in
 * the working folder. The job supplies recipients, subject, message file, attachments and BCC. It
 * also sets the switches for staying on top, answer mode, immediate sending and closing. The job
 * files are always written before the form is constructed, because the constructor reads them.
 * Results are read back by control name through the Element helper.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelvoLor.Tests
{
    public class AuftragTests
    {
        /// <summary>
        /// Copies a ListBox's items into an array so they can be compared in order with an expected
        /// array.
        /// </summary>
        static object[] Eintraege(Form1 Fenster, string Liste)
        {
            return Fenster.Element<ListBox>(Liste).Items.Cast<object>().ToArray();
        }

        [Fact]
        public void Auftrag_aus_MailDat_txt_fuellt_das_Fenster_und_startet_den_Versand()
        {
            using (var Ordner = new TestOrdner())
            {
                Ordner.Datei("nachricht.txt", "Hallo [EMailAdresse]");
                Ordner.Datei("MailDat.xml", "<Document><Empfaenger EMailAdresse=\"drei@kunde.example\"/></Document>");
                // Each line is split at its first equals sign, so a subject containing '=' keeps
                // it. The line without '=' is skipped, and repeated keys add further entries.
                Ordner.Datei("MailDat.txt", "EMailAdresse=eins@kunde.example\nohne Gleichheitszeichen\nEMailAdresse=zwei@kunde.example\n"
                    + "Betreff=Preise: A=B\nNachricht=nachricht.txt\nDateiname=a.pdf\nDateiname=b.pdf\nBCC=kopie@firma.example\nImmerImVordergrund=ja\n");
                // MailDat.txt wins over the MailDat.xml lying beside it: the XML recipient never
                // appears in the list.
                using (var Fenster = new Form1())
                {
                    Assert.Equal(new object[] { "eins@kunde.example", "zwei@kunde.example" }, Eintraege(Fenster, "lstEmpfaenger"));
                    Assert.Equal("Preise: A=B", Fenster.Element<TextBox>("txtBetreff").Text);
                    // The message field receives the file text verbatim, placeholder included;
                    // replacement happens only when the mail is sent.
                    Assert.Equal("Hallo [EMailAdresse]", Fenster.Element<TextBox>("txtMessage").Text);
                    Assert.Equal(new object[] { "a.pdf", "b.pdf" }, Eintraege(Fenster, "lstAnhang"));
                    Assert.Equal("kopie@firma.example", Fenster.Element<TextBox>("txtBCC").Text);
                    Assert.True(Fenster.TopMost);
                    // Without NichtSofortSenden the send timer starts at once, with a 2000 ms
                    // interval.
                    Assert.True(Fenster.Zeitgeber().Enabled);
                    Assert.Equal(2000, Fenster.Zeitgeber().Interval);
                }
            }
        }

        [Fact]
        public void MailDat_txt_Schalter_AntwortGeben_NichtSofortSenden_NichtSchliessen()
        {
            using (var Ordner = new TestOrdner())
            {
                Ordner.Datei("MailDat.txt", "EMailAdresse=eins@kunde.example\nAntwortGeben=ja\nNichtSofortSenden=ja\nNichtSchliessen=ja\n");
                using (var Fenster = new Form1())
                {
                    // AntwortGeben turns the form yellow and locks panel1, while NichtSofortSenden
                    // keeps the timer off.
                    Assert.Equal(Color.Yellow, Fenster.BackColor);
                    Assert.False(Fenster.Controls.Find("panel1", true)[0].Enabled);
                    Assert.False(Fenster.Zeitgeber().Enabled);

                    // With NichtSchliessen, AnwendungBeenden keeps the form alive instead of
                    // disposing it.
                    Fenster.AnwendungBeenden();
                    Assert.False(Fenster.IsDisposed);
                }
            }
        }

        [Fact]
        public void Auftrag_aus_MailDat_xml_mit_AntwortGeben()
        {
            using (var Ordner = new TestOrdner())
            {
                Ordner.Datei("MailNachricht.txt", "Bitte antworten");
                // In XML, recipients and attachments are nested under container elements, and the
                // other settings are attributes of WeitereInformationen. A declaration with
                // iso-8859-15 encoding is read as well.
                Ordner.Datei("MailDat.xml", "<?xml version=\"1.0\" encoding=\"iso-8859-15\"?>\n<Document>\n<AlleEmpfaenger><Empfaenger EMailAdresse=\"eins@kunde.example\"/></AlleEmpfaenger>\n"
                    + "<WeitereInformationen Betreff=\"Frage\" Nachricht=\"MailNachricht.txt\" ImmerImVordergrund=\"ja\" BCC=\"kopie@firma.example\" AntwortGeben=\"ja\"/>\n"
                    + "<AlleAnhaenge><Datei Dateiname=\"a.pdf\"/></AlleAnhaenge>\n</Document>\n");
                using (var Fenster = new Form1())
                {
                    Assert.Equal(new object[] { "eins@kunde.example" }, Eintraege(Fenster, "lstEmpfaenger"));
                    Assert.Equal("Frage", Fenster.Element<TextBox>("txtBetreff").Text);
                    Assert.Equal("Bitte antworten", Fenster.Element<TextBox>("txtMessage").Text);
                    Assert.Equal(new object[] { "a.pdf" }, Eintraege(Fenster, "lstAnhang"));
                    Assert.Equal("kopie@firma.example", Fenster.Element<TextBox>("txtBCC").Text);
                    Assert.True(Fenster.TopMost);
                    Assert.Equal(Color.Yellow, Fenster.BackColor);
                    Assert.False(Fenster.Controls.Find("panel1", true)[0].Enabled);
                    // Answer mode from XML locks both panels, yet the timer still runs because
                    // NichtSofortSenden is not given.
                    Assert.False(Fenster.Controls.Find("panel2", true)[0].Enabled);
                    Assert.True(Fenster.Zeitgeber().Enabled);
                }
            }
        }

        [Fact]
        public void MailDat_xml_ohne_AntwortGeben_nimmt_keine_ungueltige_BCC_und_wartet()
        {
            using (var Ordner = new TestOrdner())
            {
                Ordner.Datei("MailNachricht.txt", "Hallo");
                // The BCC here lacks a domain suffix, so it is not accepted.
                Ordner.Datei("MailDat.xml", "<Document><Empfaenger EMailAdresse=\"eins@kunde.example\"/>"
                    + "<WeitereInformationen Betreff=\"Info\" Nachricht=\"MailNachricht.txt\" BCC=\"kopie@firma\"/></Document>");
                using (var Fenster = new Form1())
                {
                    Assert.Equal("", Fenster.Element<TextBox>("txtBCC").Text);
                    Assert.NotEqual(Color.Yellow, Fenster.BackColor);
                    // From XML without AntwortGeben the timer stays off, whereas MailDat.txt
                    // starts sending unless NichtSofortSenden is set.
                    Assert.False(Fenster.Zeitgeber().Enabled);
                }
            }
        }
    }
}
