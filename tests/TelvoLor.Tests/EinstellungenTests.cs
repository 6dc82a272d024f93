/*
 * Tests where Form1's SMTP and sender settings come from and how they are kept. On first start
 * they come from Kontakt.ini or Umsatz.ini together with SMTP.txt; afterwards they come from
 * Properties.Settings, and every edit is written back at once. The tests also cover when the send
 * button is enabled and how the interval field is clamped. Settings are reloaded from storage
 * before each assertion, so they check what was actually persisted and not values held in memory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TelvoLor.Tests
{
    public class EinstellungenTests
    {
        [Fact]
        public void Erste_Einstellungen_kommen_aus_Kontakt_ini_und_SMTP_txt()
        {
            using (var Ordner = new TestOrdner())
            {
                Ordner.KontaktDateien();
                // SMTP.txt holds the user name and password separated by a semicolon; the '+' in
                // the password has to survive the Base64 round trip.
                Ordner.Datei("SMTP.txt", "absender;geheim+1");
                using (var Fenster = new Form1())
                {
                    Assert.Equal("localhost", Fenster.Element<TextBox>("txtSMTPServer").Text);
                    Assert.Equal("geheim+1", Fenster.Element<TextBox>("txtPasswort").Text);
                    Assert.Equal("Anna Müller", Fenster.Element<TextBox>("txtMeinName").Text);
                    Assert.Equal("antwort@firma.example", Fenster.Element<TextBox>("txtReplyTo").Text);
                }
                // Reload discards the in-memory values, so these checks prove the form saved the
                // settings.
                Properties.Settings.Default.Reload();
                Assert.Equal("absender", Properties.Settings.Default.Benutzername);
                // The password is stored as the Base64 of the text read.
                Assert.Equal(FensterHilfe.Base64("geheim+1"), Properties.Settings.Default.Passwort);
                Assert.Equal("absender@firma.example", Properties.Settings.Default.MeineEMail);
                // SMTP.txt is deleted once its values have been taken over.
                Assert.False(File.Exists("SMTP.txt"));
                // With every value present, the incompleteness warning is not logged.
                Assert.DoesNotContain("Einstellungen sind nicht vollständig!", Ordner.Protokoll());
            }
        }

        [Fact]
        public void INI_wird_nur_ohne_Einstellungen_und_nur_vollstaendig_genommen()
        {
            using (var Ordner = new TestOrdner())
            {
                // The Kontakt.ini password has only four characters, so that file counts as
                // incomplete and Umsatz.ini is used instead.
                Ordner.Datei("Kontakt.ini", "[SMTP]\nServerName=smtp.kontakt.example\nUserName=absender\nPassword=kurz\n");
                Ordner.Datei("Umsatz.ini", "[SMTP]\nServerName=smtp.umsatz.example\nUserName=absender\nPassword=geheim1\n");
                using (var Fenster = new Form1())
                {
                    Assert.Equal("smtp.umsatz.example", Fenster.Element<TextBox>("txtSMTPServer").Text);
                }

                // Kontakt.ini is complete now, but the first form already saved settings, so the
                // INI files are not read again and the server stays the same.
                Ordner.Datei("Kontakt.ini", "[SMTP]\nServerName=smtp.kontakt.example\nUserName=absender\nPassword=geheim1\n");
                using (var Fenster = new Form1())
                {
                    Assert.Equal("smtp.umsatz.example", Fenster.Element<TextBox>("txtSMTPServer").Text);
                }
            }
        }

        [Fact]
        public void Bearbeitete_Felder_werden_sofort_gespeichert()
        {
            using (var Ordner = new TestOrdner())
            using (var Fenster = new Form1())
            {
                // Each assignment fires the control's change handling, which saves the value
                // immediately, without a save button or closing the form.
                Fenster.Element<TextBox>("txtSMTPServer2").Text = "mail.gmx.example";
                Fenster.Element<TextBox>("txtPasswort").Text = "geheim9";
                Fenster.Element<CheckBox>("chkVerschluesseln").Checked = true;

                Properties.Settings.Default.Reload();
                Assert.Equal("mail.gmx.example", Properties.Settings.Default.SMTPServer2);
                Assert.Equal(FensterHilfe.Base64("geheim9"), Properties.Settings.Default.Passwort);
                // The checkbox state is stored as the string "true" under the setting name
                // verschuesseln.
                Assert.Equal("true", Properties.Settings.Default.verschuesseln);
            }
        }

        [Fact]
        public void Senden_nur_mit_Benutzer_Passwort_Absender_und_Adresse()
        {
            using (var Ordner = new TestOrdner())
            {
                // Konto1Einstellen prepares valid account settings, so the button starts enabled
                // with the default recipient.
                FensterHilfe.Konto1Einstellen();
                using (var Fenster = new Form1())
                {
                    var Senden = Fenster.Element<Button>("cmdSenden");
                    Assert.True(Senden.Enabled);

                    // A password shorter than six characters disables sending, and a valid one
                    // re-enables it at once.
                    Fenster.Element<TextBox>("txtPasswort").Text = "kurz";
                    Assert.False(Senden.Enabled);
                    Fenster.Element<TextBox>("txtPasswort").Text = "geheim1";
                    Assert.True(Senden.Enabled);

                    // The shortened user name also disables the button.
                    Fenster.Element<TextBox>("txtBenutzername").Text = "abs";
                    Assert.False(Senden.Enabled);
                    Fenster.Element<TextBox>("txtBenutzername").Text = "absender";

                    // A sender address without a domain suffix is rejected in the same way.
                    Fenster.Element<TextBox>("txtMeineEMail").Text = "absender@firma";
                    Assert.False(Senden.Enabled);
                    Fenster.Element<TextBox>("txtMeineEMail").Text = "absender@firma.example";
                    Assert.True(Senden.Enabled);

                    // Clearing the items directly does not trigger the check, so TastenSchalten is
                    // called by hand to re-evaluate the button.
                    Fenster.Element<ListBox>("lstEmpfaenger").Items.Clear();
                    Fenster.TastenSchalten();
                    Assert.False(Senden.Enabled);
                }
            }
        }

        [Fact]
        public void Intervall_wird_beim_Verlassen_mindestens_5()
        {
            using (var Ordner = new TestOrdner())
            using (var Fenster = new Form1())
            {
                var Intervall = Fenster.Element<TextBox>("txtIntervall");
                // Each pair is the input and the text expected after leaving the field: 30 stays,
                // 3 is raised to the minimum 5, and a non-number falls back to 5.
                foreach (var Fall in new[] { new[] { "30", "30" }, new[] { "3", "5" }, new[] { "ab", "5" } })
                {
                    Intervall.Text = Fall[0];
                    // Ausloesen calls the handler by its name, as leaving the field would.
                    Fenster.Ausloesen("txtIntervall_Leave", EventArgs.Empty);
                    Assert.Equal(Fall[1], Intervall.Text);
                }
                Properties.Settings.Default.Reload();
                // The last case left 5 in the field, and that value is the one saved.
                Assert.Equal("5", Properties.Settings.Default.Intervall);
            }
        }
    }
}
