/*
 * Tests Form1's two lists. Delete removes the selected recipient or attachment, and dropped files
 * become attachments. Closing a form whose job lacks one of its three files neither asks a
 * question nor deletes the job files. Handlers are triggered through Ausloesen with hand-built
 * event arguments instead of real input.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelvoLor.Tests
{
    public class ListenTests
    {
        [Fact]
        public void Entf_entfernt_Adressen_und_die_letzte_wird_durch_die_BCC_ersetzt()
        {
            using (var Ordner = new TestOrdner())
            {
                FensterHilfe.Konto1Einstellen();
                // NichtSofortSenden keeps the timer off, so the list changes only through the
                // simulated key presses.
                Ordner.Datei("MailDat.txt", "EMailAdresse=eins@kunde.example\nEMailAdresse=zwei@kunde.example\nBCC=kopie@firma.example\nNichtSofortSenden=ja\n");
                using (var Fenster = new Form1())
                {
                    var Liste = Fenster.Element<ListBox>("lstEmpfaenger");
                    // One Delete event is reused for every press; each time the handler removes
                    // the item at SelectedIndex.
                    var Entf = new KeyEventArgs(Keys.Delete);
                    Liste.SelectedIndex = 0;
                    Fenster.Ausloesen("lstEmpfaenger_KeyUp", Entf);
                    Assert.Equal(new object[] { "zwei@kunde.example" }, Liste.Items.Cast<object>());

                    Liste.SelectedIndex = 0;
                    // Deleting the last address refills the list with the BCC address, so one
                    // recipient remains.
                    Fenster.Ausloesen("lstEmpfaenger_KeyUp", Entf);
                    Assert.Equal(new object[] { "kopie@firma.example" }, Liste.Items.Cast<object>());

                    // With the BCC cleared, the list can become empty, and an empty list disables
                    // the send button.
                    Fenster.Element<TextBox>("txtBCC").Text = "";
                    Liste.SelectedIndex = 0;
                    Fenster.Ausloesen("lstEmpfaenger_KeyUp", Entf);
                    Assert.Empty(Liste.Items);
                    Assert.False(Fenster.Element<Button>("cmdSenden").Enabled);
                }
            }
        }

        [Fact]
        public void Abgelegte_Dateien_kommen_in_die_Anhaenge_und_Entf_entfernt_einen()
        {
            using (var Ordner = new TestOrdner())
            using (var Fenster = new Form1())
            {
                var Anhaenge = Fenster.Element<ListBox>("lstAnhang");
                // FileDrop data carries full paths, which are added as given and in their original
                // order.
                var Daten = new DataObject(DataFormats.FileDrop, new[] { "/tmp/a.pdf", "/tmp/b.pdf" });
                Fenster.Ausloesen("lstAnhang_DragDrop", new DragEventArgs(Daten, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(new object[] { "/tmp/a.pdf", "/tmp/b.pdf" }, Anhaenge.Items.Cast<object>());

                Anhaenge.SelectedIndex = 0;
                Fenster.Ausloesen("lstAnhang_KeyUp", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new object[] { "/tmp/b.pdf" }, Anhaenge.Items.Cast<object>());
            }
        }

        [Fact]
        public void Schliessen_ohne_alle_drei_Auftragsdateien_fragt_nicht()
        {
            using (var Ordner = new TestOrdner())
            {
                // MailDat.txt and MailNachricht.txt exist but the third job file does not, so
                // closing skips the question and leaves both files in place.
                Ordner.Datei("MailDat.txt", "EMailAdresse=eins@kunde.example\nNichtSofortSenden=ja\n");
                Ordner.Datei("MailNachricht.txt", "Hallo");
                var Fenster = new Form1();
                // A non-modal form that has been shown is disposed by Close, which the IsDisposed
                // check relies on.
                Fenster.Show();
                Fenster.Close();

                Assert.True(Fenster.IsDisposed);
                Assert.True(File.Exists("MailDat.txt"));
                Assert.True(File.Exists("MailNachricht.txt"));
            }
        }
    }
}
