/*
 * Sends one e-mail per recipient, working through a recipient list with a Windows Forms timer and
 * using one of two SMTP accounts kept in the application settings. The constructor loads the
 * settings, falling back to INI files, and then reads the job from MailDat.txt or MailDat.xml. The
 * job supplies the recipients, subject, body file, attachments and flags. On each tick,
 * EineMailSendenTimer_Tick calls MailAnNaechsteAdresseSenden, which sends to the first list entry
 * and removes it on success, and then the tick rearms the timer. When nothing is left, the job
 * files are deleted, an answer line may be written and the application exits. StartVorgang stays
 * true during construction, so the TextChanged handlers do not save settings while the form is
 * being filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace TelvoLor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts false. The tick sets it true only when panel3 is hidden and the list has just
        /// become empty. MailAnNaechsteAdresseSenden sets it back to false when an attachment file
        /// is missing. The tick reads it right after each send to decide between rearming the timer
        /// and finishing.
        /// </summary>
        bool GleichBeenden; // diese Variable wird auf true gesetzt, wenn nach dem Versand der Mail keine weiteren Mail gesendet werden sollen.
        /// <summary>
        /// True only while the constructor fills the controls. Every settings-saving handler checks
        /// it, so the values loaded from the settings are not written straight back.
        /// </summary>
        bool StartVorgang;
        /// <summary>
        /// Set to "ja" by the job file. It enables AntwortDateiSchreiben. On the XML path it takes
        /// the raw attribute value, which is null when the attribute is absent, and then no "ja"
        /// comparison matches.
        /// </summary>
        string AntwortGeben = "";
        /// <summary>
        /// "ja" only when the TXT job says so. AnwendungBeenden then does nothing and the window
        /// stays open.
        /// </summary>
        string NichtSchliessen = "";
        /// <summary>
        /// Only the TXT job path sets this. When it is "ja", the timer is not started after
        /// reading, and the user must press Senden.
        /// </summary>
        string NichtSofortSenden = "";

        /// <summary>
        /// Its MailAdresseOK check decides whether the sender address enables sending, whether a
        /// BCC from XML is accepted, and whether a reply-to address is added.
        /// </summary>
        BradaVan.Adressen AdresseStimmt = new BradaVan.Adressen();
        /// <summary>
        /// Logger used throughout. Each call passes the program abbreviation, the text and two
        /// numbers, and the return value is mostly ignored.
        /// </summary>
        AldaDor.Protokolle Prot = new AldaDor.Protokolle();
        /// <summary>
        /// The order matters: controls exist, the settings fill them, the job fills the list, and
        /// then the send button state is computed from the result.
        /// </summary>
        public Form1()
        {

            // Must run first, because every later step writes into the controls it creates.
            InitializeComponent();

            bool bol = false;
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "TelvoLor gestartet", 0, 10);

            // Raised before the settings are copied into the text boxes, so their TextChanged
            // handlers skip saving and skip TastenSchalten during loading.
            StartVorgang = true;
            // Fixes the window height. Form1_Load uses it to centre the window vertically.
            this.Height = 520;

            // Returns false only when server, user name and password are all still empty after the
            // INI fallback. The program then logs this and carries on.
            bool bolSoll = EinstellungenEinlesen();
            if (bolSoll == false)
            {
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Einstellungen sind nicht vollständig!", 0, 10);
            }

            // May already start EineMailSendenTimer, but the first tick cannot fire before the
            // constructor returns and the message loop runs.
            AdressenEinlesen(); // Hier werden die Emaildadressen eingelesen.

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Alle Adressen wurden eingelesen.", 0, 10);

            // From here on, every edit in a settings field is saved immediately.
            StartVorgang = false;
            this.Text = "E-Mails versenden.                Versionsdatum: " + Global.VersionsDatum.ToString("dd.MM.yy HH:mm");
            // Runs once after the settings and the recipients are known, because the button
            // depends on both.
            TastenSchalten();
        }
        /// <summary>
        /// Writes Text.xml in the current directory with a root AlleEmpfaenger and one Empfaenger
        /// element carrying the attributes Mailadresse and PersonenID. It reports success or the
        /// exception text in a message box.
        /// </summary>
        private static void TestAdresseSchreiben()
        {
            try
            {
                // XmlWriter.Create with a file path creates the file or overwrites an existing
                // one.
                XmlWriter writer = XmlWriter.Create("Text.xml");

                // Write the Document declaration and root element.
                writer.WriteStartDocument();
                writer.WriteStartElement("AlleEmpfaenger");

                writer.WriteStartElement("Empfaenger");
                writer.WriteAttributeString("Mailadresse", "test@empfaenger.example");
                writer.WriteAttributeString("PersonenID", "1");
                writer.WriteEndElement();

                // End the document with an end element.
                writer.WriteEndDocument();
                // Closing flushes the buffered XML to disk. An exception before this point goes to
                // the catch and leaves the writer open.
                writer.Close();
                MessageBox.Show("Testadresse wurde geschrieben.");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// This is the fallback used when the settings hold no SMTP data. It tries Kontakt.ini,
        /// Umsatz.ini and Geld.ini in the current directory, in that order. The first file
        /// SMTPvollstaendigInIni accepts wins, and strIniDatei keeps its name for the reads below.
        /// </summary>
        public void EinstellungenUebernehmen()
        {
            // This variable is overwritten by the result of each logging call, so it never carries
            // the INI outcome. That outcome is held in bol.
            bool EinstellungenVorhanden = false; // dieser Wert wird auf True gesetzt wenn die SMTP-Einstellungen vorhanden sind
            EinstellungenVorhanden = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "EinstellungenUebernehmen aufgerufen, weil bisher keine vorhanden waren.", 0, 10);
            

            bool bol = false;
            bool Gefunden = false;

            string strIniDatei = "Kontakt.ini";
            // A file is checked with SMTPvollstaendigInIni only if it exists. A missing file
            // leaves bol false and moves on to the next candidate.
            Gefunden = File.Exists(strIniDatei);
            if (Gefunden == true)
            {
                WelriVel.MehrereWerteAusINI neu = new WelriVel.MehrereWerteAusINI();
                EinstellungenVorhanden = neu.SMTPvollstaendigInIni(strIniDatei);
                bol = EinstellungenVorhanden;
            }

            // Umsatz.ini is tried only when Kontakt.ini was missing or incomplete. Geld.ini
            // follows the same rule in turn.
            if (bol == false)
            {
                strIniDatei = "Umsatz.ini";
                Gefunden = File.Exists(strIniDatei);
                if (Gefunden == true)
                {
                    WelriVel.MehrereWerteAusINI neu = new WelriVel.MehrereWerteAusINI();
                    EinstellungenVorhanden = neu.SMTPvollstaendigInIni(strIniDatei);
                    bol = EinstellungenVorhanden;
                }
            }

            if (bol == false)
            {
                strIniDatei = "Geld.ini";
                Gefunden = File.Exists(strIniDatei);
                if (Gefunden == true)
                {
                    WelriVel.MehrereWerteAusINI neu = new WelriVel.MehrereWerteAusINI();
                    EinstellungenVorhanden = neu.SMTPvollstaendigInIni(strIniDatei);
                    bol = EinstellungenVorhanden;
                }
            }


            if (bol == false)
            {
                EinstellungenVorhanden = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Keine vollständigen SMTP-Daten in einer INI-Datei gefunden!", 0, 10);
            }
            else
            {
                EinstellungenVorhanden = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Vollständiger SMTP-Bereich in INI gefunden.", 0, 10);
            }

            // Only the INI file that passed the check is read. strIniDatei still names it here
            // because each later branch ran only while bol was false.
            if (bol == true)
            {
                var funk = new WelriVel.FunktionenFuerIni();
                // The server comes from the SMTP section and the sender fields from the Sender
                // section, with an empty string as default. Each value goes into the tab 1 control
                // and into the settings.
                txtSMTPServer.Text = funk.INIStringHolen(strIniDatei, "SMTP", "ServerName", "");
                Properties.Settings.Default.SMTPServer = txtSMTPServer.Text;

                string strRohpassDatei = "SMTP.txt";  // Hier wird SMTP-Einstellungsdatei festgelegt
                string tempUsername = "";
                string tempPasswort = "";

                // The user name and password do not come from the INI file but from SMTP.txt, when
                // that file exists.
                bool SMTPDateiVorhanden = File.Exists(strRohpassDatei);
                if (SMTPDateiVorhanden == true)
                {
                    var dat = new AldaDor.Dateien();
                    string Klartext = dat.TextDateiEinlesen(strRohpassDatei);

                    // The file must hold "user;password". With no ';' at all, s1 has a single
                    // element and reading s1[1] throws. Any text after a second ';' is ignored.
                    string[] s1 = Klartext.Split(new char[] { ';' });
                    tempUsername = s1[0];
                    tempPasswort = s1[1];
                    txtBenutzername.Text = tempUsername;
                    Properties.Settings.Default.Benutzername = tempUsername;
                    txtPasswort.Text = tempPasswort;
                    // The text box gets the plain password. The settings get the Base64 form,
                    // which EinstellungenEinlesen decodes again on the next start.
                    Properties.Settings.Default.Passwort = TextVerschluesseln(tempPasswort);
                }

                txtMeinName.Text = funk.INIStringHolen(strIniDatei, "Sender", "Name", "");
                Properties.Settings.Default.MeinName = txtMeinName.Text;

                txtMeineEMail.Text = funk.INIStringHolen(strIniDatei, "Sender", "Email", "");
                Properties.Settings.Default.MeineEMail = txtMeineEMail.Text;

                txtMeineFirmaOrganisation.Text = funk.INIStringHolen(strIniDatei, "Sender", "Organization", "");
                Properties.Settings.Default.MeineFirmaOrganisation = txtMeineFirmaOrganisation.Text;

                txtReplyTo.Text = funk.INIStringHolen(strIniDatei, "Sender", "ReplyTo", "");
                Properties.Settings.Default.ReplyTo = txtReplyTo.Text;

                // A single explicit save is needed, because the TextChanged handlers do not save
                // while StartVorgang is true during the constructor.
                Properties.Settings.Default.Save();
                var Dats = new AldaDor.Dateien();
                // SMTP.txt is removed once its values are stored. A failed delete is only logged.
                var Loeschstatus = Dats.DateiLoeschen(strRohpassDatei);
                if (Loeschstatus == false)
                {
                    EinstellungenVorhanden = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strRohpassDatei + " konnte nicht gelöscht werden!", 0, 10);
                }


            }

        }
        /// <summary>
        /// Copies every stored setting into both account tabs, the BCC box and the interval box. It
        /// logs them with the password masked. If server, user name and password are all empty, it
        /// runs the INI fallback and reports whether anything was found.
        /// </summary>
        public bool EinstellungenEinlesen()
        {
            
            // Hier werden die Einstellungen eingelesen.
            string strSMTPServer = Properties.Settings.Default.SMTPServer;
            txtSMTPServer.Text = strSMTPServer;

            string strBenutzername = Properties.Settings.Default.Benutzername;
            txtBenutzername.Text = strBenutzername;

            // The stored password is Base64, so it is decoded here. An empty setting decodes to an
            // empty string.
            string strPasswort = TextEntschluesseln(Properties.Settings.Default.Passwort);
            txtPasswort.Text = strPasswort;

            string strMeinName = Properties.Settings.Default.MeinName;
            txtMeinName.Text = strMeinName;

            string strMeineEMail = Properties.Settings.Default.MeineEMail;
            txtMeineEMail.Text = strMeineEMail;

            string strMeineFirmaOrganisation = Properties.Settings.Default.MeineFirmaOrganisation;
            txtMeineFirmaOrganisation.Text = strMeineFirmaOrganisation;

            string strReplyTo = Properties.Settings.Default.ReplyTo;
            txtReplyTo.Text = strReplyTo;

            string strverschuesseln = Properties.Settings.Default.verschuesseln;
            // Only the exact text "true" ticks the box. Any other value, including "True", leaves
            // it unticked.
            if (strverschuesseln != "true") { chkVerschluesseln.Checked = false; }
            else { chkVerschluesseln.Checked = true; }

            string strSMTPServer2 = Properties.Settings.Default.SMTPServer2;
            txtSMTPServer2.Text = strSMTPServer2;

            string strBenutzername2 = Properties.Settings.Default.Benutzername2;
            txtBenutzername2.Text = strBenutzername2;

            // The second account's password is stored in the same Base64 form as the first.
            string strPasswort2 = TextEntschluesseln(Properties.Settings.Default.Passwort2);
            txtPasswort2.Text = strPasswort2;

            string strMeinName2 = Properties.Settings.Default.MeinName2;
            txtMeinName2.Text = strMeinName2;

            string strMeineEMail2 = Properties.Settings.Default.MeineEMail2;
            txtMeineEMail2.Text = strMeineEMail2;

            string strMeineFirmaOrganisation2 = Properties.Settings.Default.MeineFirmaOrganisation2;
            txtMeineFirmaOrganisation2.Text = strMeineFirmaOrganisation2;

            string strReplyTo2 = Properties.Settings.Default.ReplyTo2;
            txtReplyTo2.Text = strReplyTo2;

            string strverschluesseln2 = Properties.Settings.Default.verschluesseln2;
            if (strverschluesseln2 != "true") { chkVerschluesseln2.Checked = false; }
            else { chkVerschluesseln2.Checked = true; }

            string strBCC = Properties.Settings.Default.BCC;
            txtBCC.Text = strBCC;

            string Intervall = Properties.Settings.Default.Intervall;
            // An empty interval becomes 20 seconds, as in cmdSenden_Click; the timer tick parses it.
            if (Intervall == "") { Intervall = "20"; }
            txtIntervall.Text = Intervall;

            bool bol = false;
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Einstellungen wurden gelesen:", 0, 10);
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "SMTP-Server   : " + strSMTPServer, 4, 10);
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Benutzername  : " + strBenutzername, 4, 10);
            // Only the presence of a password is logged, as six asterisks, never its text.
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Passwort      : " + (strPasswort.Length > 0 ? "******" : ""), 4, 10);
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Verschluesseln: " + strverschuesseln, 4, 10);
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Mein Name     : " + strMeinName, 4, 10);
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Meine E-Mail  : " + strMeineEMail, 4, 10);
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Firma/Org.    : " + strMeineFirmaOrganisation, 4, 10);
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Antwort-Adr.  : " + strReplyTo, 4, 10);
            bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Intervall     : " + Intervall, 4, 10);

            // The fallback runs only when all three values are empty. For example, server "smtp.x"
            // with no user name or password gives length 6 and skips the fallback.
            string strKontrolle = strSMTPServer + strBenutzername + strPasswort;
            int intKontrollLaenge = strKontrolle.Length;
            if (intKontrollLaenge == 0)
            {
                EinstellungenUebernehmen();
                // Re-checks the controls, because EinstellungenUebernehmen writes its results
                // there.
                strKontrolle = txtSMTPServer.Text + txtBenutzername.Text + txtPasswort.Text;
                intKontrollLaenge = strKontrolle.Length;
                if (intKontrollLaenge == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Enables Senden only when the tab 1 user name and password are each at least 6 characters
        /// long, the tab 1 sender address passes MailAdresseOK, and at least one recipient is
        /// listed. A 5-character user name, for example, keeps the button disabled.
        /// </summary>
        public void TastenSchalten()
        {
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "TastenSchalten beginnt.", 0, 10);
            // The button is disabled first, so every early return below leaves it off.
            cmdSenden.Enabled = false;

            if (txtBenutzername.TextLength < 6) { return; }
            if (txtPasswort.TextLength < 6) { return; }
            if (txtBenutzername.TextLength < 3) { return; }

            bool bol = AdresseStimmt.MailAdresseOK(txtMeineEMail.Text);
            if (bol == false) { return; }

            int Anzahlstrings = lstEmpfaenger.Items.Count;
            if (Anzahlstrings > 0) { cmdSenden.Enabled = true; }
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Tastenschalten beendet. cmdSenden = true", 0, 10);
        }
        /// <summary>
        /// Fills the recipient list and the message fields from the job file. MailDat.txt takes
        /// priority: if both files exist, only the TXT file is read. If neither exists, one
        /// placeholder recipient is listed and the counter label shows 1 Adresse.
        /// </summary>
        public void AdressenEinlesen()
        {
            var Gefunden = false;
            string strDateiTXT = "MailDat.txt";
            bool bolTXT = File.Exists(strDateiTXT);
            if (bolTXT == true) {
                bool b = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strDateiTXT + " ist vorhanden.", 0, 10);
                Gefunden = true;
            }
            string strDateiXML = "MailDat.xml";
            bool bolXML = File.Exists(strDateiXML);
            if (bolXML == true) {
                bool b = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strDateiXML + " ist vorhanden.", 0, 10);
                Gefunden = true;
            }

            if (Gefunden == false)
            {
                string Meldung = "Die Datei " + strDateiXML + " wurde nicht gefunden!";
                bool b = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, Meldung, 0, 10);
                // The list is cleared only when a job file is actually read, so without one this
                // placeholder remains the only entry.
                lstEmpfaenger.Items.Add("testpostfach@firma.example");
            }

            var xmlReaderSettings = new XmlReaderSettings();
            // Fragment conformance lets the reader accept input without a single root element or
            // an XML declaration. These settings are used only on the XML path.
            xmlReaderSettings.ConformanceLevel = ConformanceLevel.Fragment;
            xmlReaderSettings.IgnoreWhitespace = false;
            xmlReaderSettings.IgnoreComments = false;

            var TXTDateiVorhanden = File.Exists("MailDat.txt");
            if (TXTDateiVorhanden == true)
            {
                lstEmpfaenger.Items.Clear();
                // Each line has the form Feld=Inhalt and is split at the first '=', so a value may
                // itself contain '='. For example, "Betreff=a=b" gives the field Betreff and the
                // value "a=b". Lines without '=' are skipped. Field names match case-sensitively.
                foreach (var Zeile in File.ReadLines("MailDat.txt", Encoding.GetEncoding("iso-8859-15")))
                {
                    int gleichStelle = Zeile.IndexOf("=");
                    if (gleichStelle < 0) { continue; }
                    string Feld = Zeile.Substring(0, gleichStelle);
                    string Inhalt = Zeile.Substring(gleichStelle + 1);

                    if (Feld == "EMailAdresse")
                    {
                        // Each EMailAdresse line adds one recipient, in file order, which is also
                        // the send order.
                        lstEmpfaenger.Items.Add(Inhalt);
                    }
                    // A later Betreff line replaces an earlier one.
                    if (Feld == "Betreff")  { txtBetreff.Text = Inhalt; }

                    if (Feld == "Nachricht")
                    {
                        string Dateipfad = Inhalt;
                        // The value is a path to the body file, read as ISO-8859-15. If the file
                        // is missing, the exception leaves AdressenEinlesen and with it the
                        // constructor.
                        StreamReader stream = new StreamReader(Dateipfad, Encoding.GetEncoding("iso-8859-15"));
                        string Nachricht = stream.ReadToEnd();
                        stream.Close();
                        txtMessage.Text = Nachricht;

                    }
                    if (Feld == "ImmerImVordergrund")   {
                        if (Inhalt == "ja") {
                            // Besides keeping the window on top, hiding panel3 removes the
                            // interval box. The tick treats a hidden panel3 as the signal to
                            // finish as soon as the list is empty.
                            TopMost = true;
                            panel3.Visible = false;
                        }           
                    }

                    if (Feld == "AntwortGeben")
                    {
                        if (Inhalt == "ja")
                        {
                            // Answer mode colours the form yellow and locks both account panels
                            // and the BCC panel. cmdSenden_Click uses the yellow panel1 as its
                            // marker for this mode.
                            AntwortGeben = "ja";
                            this.BackColor = System.Drawing.Color.Yellow;
                            panel1.BackColor = Color.Yellow;
                            panel2.BackColor = Color.Yellow;
                            panel4.BackColor = Color.Yellow;
                            panel1.Enabled = false;
                            panel2.Enabled = false;
                            panel4.Enabled = false;
                        }
                    }

                    if (Feld == "NichtSchliessen")
                    {
                        if (Inhalt == "ja")
                        {
                            NichtSchliessen = "ja";

                        }
                    }
                    if (Feld == "NichtSofortSenden")
                    {
                        if (Inhalt == "ja")
                        {
                            NichtSofortSenden = "ja";
                            // The timer is not running yet at this point. What actually matters is
                            // the flag, which the code checks after the loop.
                            EineMailSendenTimer.Enabled = false;

                        }
                    }


                    // Each Dateiname line adds an attachment path. MailAnNaechsteAdresseSenden
                    // sends at most the first three.
                    if (Feld == "Dateiname") { lstAnhang.Items.Add(Inhalt); }
                    if (Feld == "BCC") { txtBCC.Text = Inhalt;  }

                }
                if (NichtSofortSenden == "ja")
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "EineMailSendenTimer NICHT aktiviert.", 0, 10);
                }
                else
                {
                    // In TXT mode, the first send starts about 2 seconds after the form runs,
                    // unless NichtSofortSenden is "ja".
                    EineMailSendenTimer.Interval = 2000;
                    EineMailSendenTimer.Enabled = true;          
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "EineMailSendenTimer aktiviert.", 0, 10);
                }
            }

            else // Hier wird eigentlich XML anwendungsbereit gemacht
            {
                // Unlike the TXT path, the XML path starts the timer only when AntwortGeben is
                // "ja". Otherwise the user has to press Senden.
                var XMLDateiVorhanden = File.Exists("MailDat.xml");

                if (XMLDateiVorhanden == true)
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Der Auftrag ist gefunden.", 0, 10);
                    XmlReader xmlReader = XmlReader.Create("MailDat.xml", xmlReaderSettings);
                    lstEmpfaenger.Items.Clear();
                    while (xmlReader.Read())
                    {

                        // Empfaenger-Element gefunden
                        if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "Empfaenger"))
                        {
                            if (xmlReader.HasAttributes)
                            {
                                // The address is taken from the EMailAdresse attribute. Any other
                                // attributes on the element are ignored.
                                lstEmpfaenger.Items.Add(xmlReader.GetAttribute("EMailAdresse"));
                                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Zur Empfängerliste hinzugefügt: " + xmlReader.GetAttribute("EMailAdresse"), 0, 10);
                            }
                        }



                        // WeitereInformationen-Element gefunden
                        if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "WeitereInformationen"))
                        {
                            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Weitere Informationen wurden gefunden.", 0, 10);
                            if (xmlReader.HasAttributes)
                            {

                                // Each WeitereInformationen element overwrites the subject, the
                                // answer flag and the body, so the last one read wins.
                                txtBetreff.Text = xmlReader.GetAttribute("Betreff");
                                string strImmerImVordergrund = xmlReader.GetAttribute("ImmerImVordergrund");
                                if (strImmerImVordergrund == "ja")
                                {
                                    this.TopMost = true;
                                    panel3.Visible = false;
                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "WeitereInformationen: ImmerImVordergrund == ja", 4, 10);
                                }

                                string strBCC = xmlReader.GetAttribute("BCC");
                                // An invalid or missing BCC address is ignored, and the BCC value
                                // loaded from the settings stays in the box.
                                if (AdresseStimmt.MailAdresseOK(strBCC) == true) { txtBCC.Text = strBCC; }


                                string Nachrichtsdatei = xmlReader.GetAttribute("Nachricht");
                                AntwortGeben = xmlReader.GetAttribute("AntwortGeben");
                                if (AntwortGeben =="ja")
                                {
                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "WeitereInformationen: AntwortGeben == ja", 4, 10);
                                    this.BackColor = System.Drawing.Color.Yellow;
                                    panel1.BackColor = Color.Yellow;
                                    panel2.BackColor = Color.Yellow;
                                    panel4.BackColor = Color.Yellow;
                                    panel1.Enabled = false;
                                    panel2.Enabled = false;
                                    panel4.Enabled = false;

                                    // This is the only place on the XML path that starts the
                                    // timer.
                                    EineMailSendenTimer.Interval = 2000;
                                    EineMailSendenTimer.Enabled = true;
                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "EineMailSendenTimer aktiviert.", 0, 10);
                                }


                                // The Nachricht attribute is a path to the body file. It is read
                                // whether or not answer mode is on.
                                StreamReader stream = new StreamReader(Nachrichtsdatei, System.Text.Encoding.GetEncoding("iso-8859-15"));
                                string Nachricht = stream.ReadToEnd();
                                stream.Close();
                                txtMessage.Text = Nachricht;
                                // The whole body text goes into the log.
                                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Nachricht übernommen: " + Nachricht, 0, 10);
                            }
                        }


                        // Element für den Dateinamen gefunden 
                        if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "Datei"))
                        {
                            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Element Datei gefunden" , 0, 10);
                            if (xmlReader.HasAttributes)
                            {
                                // Each Datei element adds one attachment path from its Dateiname
                                // attribute.
                                lstAnhang.Items.Add(xmlReader.GetAttribute("Dateiname"));
                                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Element Dateiname gefunden: " + xmlReader.GetAttribute("Dateiname"), 0, 10);
                            }
                        }
                    }
                    xmlReader.Close();
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "xmlReader wurde geschlossen.", 0, 10);
                }
            }


            // Picks the singular label for exactly one recipient. Every other count, including 0,
            // uses the plural.
            if (lstEmpfaenger.Items.Count == 1) { label2.Text = lstEmpfaenger.Items.Count.ToString() + " Adresse:"; }
            else { label2.Text = lstEmpfaenger.Items.Count.ToString() + " Adressen:"; }

        }
        /// <summary>
        /// Starts sending by hand. It refuses answer mode with more than one recipient, refuses
        /// more than three attachments, and normalises the interval. It then locks the inputs and
        /// fires the first tick after 100 ms. Later ticks use the interval in seconds.
        /// </summary>
        private void cmdSenden_Click(object sender, EventArgs e)
        {
            // A yellow panel1 means answer mode, which allows only one recipient. The form turns
            // IndianRed and nothing is sent.
            if((panel1.BackColor == Color.Yellow) && (lstEmpfaenger.Items.Count > 1))
            {
                this.BackColor = Color.IndianRed;
                return;
            }

            // Three attachments still pass, which matches the three slots
            // MailAnNaechsteAdresseSenden reads.
            if (lstAnhang.Items.Count > 3)
            {
                MessageBox.Show("Hier sind derzeit nur maximal zwei Anhänge möglich! Senden wird nicht ausgeführt!", "Senden nicht möglich!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Hier muss ein sinvoller Intervall eingestellt werden.
            string strIntervall = txtIntervall.Text;
            if (strIntervall == "") { txtIntervall.Text = "20"; }
            else
            {
                // int.Parse throws on non-numeric text. An empty box or a value below 5 becomes
                // 20, so "3" turns into "20". This differs from the Leave handler, which uses 5.
                int Intervall = int.Parse(strIntervall);
                if (Intervall < 5) { txtIntervall.Text = "20"; }
            }
            cmdSenden.Enabled = false;
            txtBetreff.Enabled = false;
            txtMessage.Enabled = false;
            // A 100 ms first tick makes the first send almost immediate. The tick then sets the
            // real interval.
            EineMailSendenTimer.Interval = 100;
            EineMailSendenTimer.Enabled = true;
            txtIntervall.Enabled = false;
            lstAnhang.Enabled = false;
        }
        /// <summary>
        /// Encodes the text as UTF-8 bytes in Base64, with no key. For example, "abc" becomes
        /// "YWJj". TextEntschluesseln reverses it exactly.
        /// </summary>
        private static string TextVerschluesseln(string Unverschluesselt)
        {
            //Input muss ein Klartext als String sein
            string Verschluesselt = Convert.ToBase64String(Encoding.UTF8.GetBytes(Unverschluesselt));
            return Verschluesselt;
        }

        /// <summary>
        /// The inverse of TextVerschluesseln. Text that is not valid Base64, such as a password
        /// stored in plain form, makes Convert.FromBase64String throw a FormatException.
        /// </summary>
        private static string TextEntschluesseln(string Verschluesselt)
        {
            //Input muss ein Verschluesselter Text als String sein
            string Unverschluesselt = Encoding.UTF8.GetString(Convert.FromBase64String(Verschluesselt));
            return Unverschluesselt;
        }
        /// <summary>
        /// Returns a string of the given number of spaces. A negative count throws.
        /// </summary>
        private static string _Space(int intNumberOfSpaces)
        {
            return new string(' ', intNumberOfSpaces);
        }
        /// <summary>
        /// Exits the application unless the job set NichtSchliessen or an attachment was found
        /// missing, which shows as the IndianRed attachment list. Application.Exit still raises
        /// Form1_FormClosing, whose prompt needs all three job files. The tick deletes them before
        /// calling this, so the prompt normally does not appear.
        /// </summary>
        public void AnwendungBeenden()
        {
            if (NichtSchliessen != "ja")
            {
                if (lstAnhang.BackColor == Color.IndianRed) { return; } // Wenn ein Anhang nicht gefunden wird, kann die Anwendung hier nicht beendet werden.

                string path = System.Windows.Forms.Application.ExecutablePath;

                bool bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + path, 0, 10);

                // In the running Windows Forms app the message loop is active, so Application.Exit
                // is taken. Environment.Exit(1) applies only when no loop runs.
                if (Application.MessageLoop)
                {
                    // WinForms app
                    Application.Exit();
                }
                else
                {
                    // Console app
                    System.Environment.Exit(1);
                }
            }
        }
        private void txtMessage_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Saves the server and turns on TabStop for every tab 1 field and for BCC, all of which
        /// the designer sets to false. Editing the server therefore makes the account fields
        /// reachable with Tab.
        /// </summary>
        private void txtSMTPServer_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                Properties.Settings.Default.SMTPServer = txtSMTPServer.Text;
                Properties.Settings.Default.Save();
                txtSMTPServer.TabStop = true;
                txtBenutzername.TabStop = true;
                txtPasswort.TabStop = true;
                chkVerschluesseln.TabStop = true;
                txtMeinName.TabStop = true;
                txtMeineEMail.TabStop = true;
                txtMeineFirmaOrganisation.TabStop = true;
                txtReplyTo.TabStop = true;
                txtBCC.TabStop = true;
                TastenSchalten();
            }
        }
        /// <summary>
        /// Saves the tab 1 user name on every change after start-up and recomputes the send button.
        /// </summary>
        private void txtBenutzername_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                Properties.Settings.Default.Benutzername = txtBenutzername.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        private void txtPasswort_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The password is stored in Base64 on every keystroke, never as plain text.
        /// </summary>
        private void txtPasswort_TextChanged_1(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                string strPass = TextVerschluesseln(txtPasswort.Text);
                Properties.Settings.Default.Passwort = strPass;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// Centres the window on the primary screen by hand. For example, a 1920×1080 screen and an
        /// 800×520 window give the position (560, 280).
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Ermitteln des Primären Bildschirms  
            var width = Screen.PrimaryScreen.Bounds.Width;
            var height = Screen.PrimaryScreen.Bounds.Height;
            int diffX = width - this.Width;
            int diffY = height - this.Height;
            this.Location = new System.Drawing.Point(diffX / 2, diffY / 2);

        }
        /// <summary>
        /// Saves the sender name and recomputes the send button, although the name is not one of
        /// TastenSchalten's conditions.
        /// </summary>
        private void txtMeinName_TextChanged(object sender, EventArgs e)
        {
            // Hier liegen Einstellungen bei den einzelnen Textboxen
            if (StartVorgang == false)
            {
                Properties.Settings.Default.MeinName = txtMeinName.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// The sender address is one of TastenSchalten's conditions, so each edit can enable or
        /// disable Senden.
        /// </summary>
        private void txtMeineEMail_TextChanged(object sender, EventArgs e)
        {
            // Hier liegen Einstellungen bei den einzelnen Textboxen
            if (StartVorgang == false)
            {
                Properties.Settings.Default.MeineEMail = txtMeineEMail.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// The organisation is only stored. It does not affect the send button.
        /// </summary>
        private void txtMeineFirmaOrganisation_TextChanged(object sender, EventArgs e)
        {
            // Hier liegen Einstellungen bei den einzelnen Textboxen
            if (StartVorgang == false)
            {
                Properties.Settings.Default.MeineFirmaOrganisation = txtMeineFirmaOrganisation.Text;
                Properties.Settings.Default.Save();
            }
        }
        private void lstEmpfaenger_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// With Delete, removes the item at SelectedIndex, which is the first selected entry in
        /// this multi-select list. If the list becomes empty and the BCC box holds a valid address,
        /// that address becomes the only recipient. Otherwise Senden is disabled.
        /// </summary>
        private void lstEmpfaenger_KeyUp(object sender, KeyEventArgs e)
        {
            int g = lstEmpfaenger.SelectedIndex;
            lstEmpfaenger.SelectedIndex = g;
            if (e.KeyCode == Keys.Delete)
            {
                // A negative index means nothing is selected, so there is nothing to delete.
                if (g < 0) { return; }
                lstEmpfaenger.Items.RemoveAt(g);
                // Always uses the plural label, even when one recipient is left.
                label2.Text = lstEmpfaenger.Items.Count.ToString() + " Adressen:";

                int i = lstEmpfaenger.Items.Count;
                if (i == 0)
                {
                    if (AdresseStimmt.MailAdresseOK(txtBCC.Text))
                    {
                        lstEmpfaenger.Items.Add(txtBCC.Text);
                    }
                    else { cmdSenden.Enabled = false; }
                }
            }
        }
        /// <summary>
        /// Drives the send loop. The timer is stopped at once, so a slow send cannot overlap the
        /// next tick. If the user name or password is missing, nothing is sent and the panels are
        /// unlocked for input. With recipients left, one mail is sent and the timer is rearmed.
        /// With none left, the job is finished.
        /// </summary>
        public void EineMailSendenTimer_Tick(object sender, EventArgs e)
        {
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "EineMailSendenTimer erreicht.", 0, 10);

            bool EsFehltWas = false;
            EineMailSendenTimer.Enabled = false;
            // An empty field is marked IndianRed. Since the timer stays off, sending only resumes
            // through Senden.
            if (txtBenutzername.Text.Length == 0) { txtBenutzername.BackColor = Color.IndianRed; EsFehltWas = true; }
            if (txtPasswort.Text.Length == 0) { txtPasswort.BackColor = Color.IndianRed; EsFehltWas = true; }
            if (EsFehltWas == true)
            {
                panel1.Enabled = true;
                panel2.Enabled = true;
                panel4.Enabled = true;
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "EsFehltWas = true", 0, 10);
            }  
            else if (lstEmpfaenger.Items.Count > 0)
            {
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Empfänger in der Liste: " + lstEmpfaenger.Items.Count.ToString(), 0, 10);
                // Sends to the first list entry only. A failed send leaves that entry first, so
                // the next tick retries the same address.
                MailAnNaechsteAdresseSenden();
                // A hidden panel3, set by ImmerImVordergrund, makes the run finish in the same
                // tick that empties the list. Otherwise the next tick reaches the branch for an
                // empty list.
                if (this.panel3.Visible == false)
                {
                    if (this.lstEmpfaenger.Items.Count == 0)
                    {
                        this.GleichBeenden = true;
                    }
                }
                if (this.GleichBeenden == false)
                {
                string strIntervall = this.txtIntervall.Text;
                // The interval is read on every tick. For example, "20" gives 20000 ms.
                // Non-numeric text makes int.Parse throw here.
                int Intervall = int.Parse(strIntervall);
                this.EineMailSendenTimer.Interval = Intervall * 1000;
                this.EineMailSendenTimer.Enabled = true;    
                }
                else
                { 
                    // Finishing: write the answer line, show green, pause, then delete
                    // MailDat.xml, MailDat.txt and MailNachricht.txt before trying to exit.
                    AntwortDateiSchreiben(this.txtBetreff.Text);                
                    this.BackColor = Color.LightGreen;
                    panel1.BackColor = Color.LightGreen;
                    panel2.BackColor = Color.LightGreen;
                    panel4.BackColor = Color.LightGreen;
                    Refresh();
                    // Refresh paints the green state before Sleep blocks the UI thread for 2
                    // seconds. DoEvents then handles input that queued up meanwhile.
                    System.Threading.Thread.Sleep(2000);
                    Application.DoEvents();

                    string strDateiXML = "MailDat.xml";
                    bool vorhanden1 = File.Exists(strDateiXML);
                    if (vorhanden1 == true) 
                    {
                        var objDatei = new AldaDor.Dateien();
                        var bol = objDatei.DateiLoeschen(strDateiXML);
                        if (bol == false)
                        {
                            MessageBox.Show("Der Auftrag konnte nicht gelöscht werden!");
                        }

                    }
                    string strDateiTXT = "MailDat.txt";
                    bool vorhanden2 = File.Exists(strDateiTXT);
                    if (vorhanden2 == true)
                    {
                        var objDatei = new AldaDor.Dateien();
                        var bol = objDatei.DateiLoeschen(strDateiTXT);
                        if (bol == false)
                        {
                            MessageBox.Show(strDateiTXT + " konnte nicht gelöscht werden!");
                        }

                    }

                    string strDateiNachricht = "MailNachricht.txt";
                    bool vorhanden = File.Exists(strDateiNachricht);
                    if (vorhanden == true)
                    {
                        var objDatei = new AldaDor.Dateien();
                        var bol = objDatei.DateiLoeschen(strDateiNachricht);
                        if (bol == false)
                        {
                            MessageBox.Show(strDateiNachricht + " konnte nicht gelöscht werden!");
                        }

                    }


                    AnwendungBeenden();

                }
            }


            else
            {
                // Reached when a tick finds the list empty. If an attachment was missing, a
                // message is shown and the method returns with the timer off, so the window stays
                // open.
                if (lstAnhang.BackColor == Color.IndianRed)
                {
                    MessageBox.Show("Mindestens ein Anhang scheint nicht mehr zu existieren und konnte nicht versendet werden.");
                    return;
                }
                AntwortDateiSchreiben(this.txtBetreff.Text);

                this.BackColor = Color.Green;
                Refresh();
                System.Threading.Thread.Sleep(2000);
                Application.DoEvents();

                // This branch deletes only MailDat.xml and MailDat.txt. MailNachricht.txt is left
                // in place.
                string strDateiXML = "MailDat.xml";
                bool vorhanden1 = File.Exists(strDateiXML);
                if (vorhanden1 == true)
                {
                    var objDatei = new AldaDor.Dateien();
                    var bol = objDatei.DateiLoeschen(strDateiXML);
                    if (bol == false)
                    {
                        MessageBox.Show("Der Auftrag konnte nicht gelöscht werden!");
                    }
                }
                string strDateiTXT = "MailDat.txt";
                if (File.Exists(strDateiTXT) == true)
                {
                    var objDatei = new AldaDor.Dateien();
                    if (objDatei.DateiLoeschen(strDateiTXT) == false)
                    {
                        MessageBox.Show(strDateiTXT + " konnte nicht gelöscht werden!");
                    }
                }
                AnwendungBeenden();
            }
        }
        
        /// <summary>
        /// Sends one message to the first recipient. It chooses tab 2's account only when that
        /// server name and the recipient address both contain "gmx", or both contain "gmail". It
        /// redirects to fixed addresses when the executable path contains "vs" or "vb6", and
        /// attaches up to three files. On success it removes the recipient and counts the mail.
        /// </summary>
        public void MailAnNaechsteAdresseSenden()
        {
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "MailAnNaechsteAdresseSenden aufgerufen", 0, 10);
            bool gmxAccountGefunden = false;
            bool gmailAccountGefunden = false;
            if (txtSMTPServer2.Text != "")
            {
                string strServer2 = txtSMTPServer2.Text.ToLower();
                int intGmxGefunden = strServer2.IndexOf("gmx");
                int intGmailGefunden = strServer2.IndexOf("gmail");
                // IndexOf returns 0 for a match at the very start and -1 for none, so only a match
                // after the first character counts. For example, "mail.gmx.net" gives 5. The
                // server name is lowercased first.
                if (intGmxGefunden > 0) { gmxAccountGefunden = true; }
                if (intGmailGefunden > 0) { gmailAccountGefunden = true; }
            }


            string Adresse = "";
            string AntwortAdresse = "";
            string Passwort = "";

            try
            {
                // Setting the cursor is wrapped so that an exception here cannot stop the send.
                Cursor = Cursors.WaitCursor;
            }
            catch { }

            string strTo = "";
            string strNachricht = "";

            strNachricht = txtMessage.Text;

            var mail = new MailMessage();
            bool bolUmgeleitet = false;
            string path = System.Windows.Forms.Application.ExecutablePath;

            // The search starts at the second character and is case-sensitive. It matches "vs"
            // anywhere, so a folder such as "devs" triggers the redirection as well.
            int intVS = path.IndexOf("vs",1); // Wenn im Pfad 'vs' erkannt wird, soll die Adresse umgestellt werden.
            if (intVS > 0)
            {
                strTo = "entwickler@test.example";
                lstEmpfaenger.BackColor = System.Drawing.Color.IndianRed;
                bolUmgeleitet = true;
                bool bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "bolUmgeleitet = true weil vs im Pfad " + path + " enthalten ist.", 0, 10);
                bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "bolUmgeleitet = true: Hier auf der Programmierumgebung wird die Nachricht umgeleitet!", 0, 10);
                cmdSenden.Enabled = false;
            }

            if (bolUmgeleitet == false)
            {
                // Checked only when "vs" did not already trigger the redirection.
                int intVB = path.IndexOf("vb6", 1); // Wenn im Pfad 'vb6' erkannt wird, soll die Adresse umgestellt werden.
                if (intVB > 0)
                {
                    strTo = "entwickler@test.example";
                    lstEmpfaenger.BackColor = System.Drawing.Color.IndianRed;
                    bolUmgeleitet = true;
                    bool bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "bolUmgeleitet = true weil vb6 im Pfad " + path + " enthalten ist.", 0, 10);
                    cmdSenden.Enabled = false;
                    bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Hier auf der Programmierumgebung wird die Nachricht an " + strTo + " umgeleitet!", 0, 10);


                }
            }
            if (bolUmgeleitet == true)
            {
                lblUmgeleitet.Text = "Umgeleitet auf " + strTo;
                lblUmgeleitet.Visible = true;
                // Blocks the UI thread for 3 seconds, so the redirection notice stays visible
                // before sending.
                System.Threading.Thread.Sleep(3000);
                bool bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Hier auf der Programmierumgebung wird die Nachricht an " + strTo + " umgeleitet!", 0, 10);
            }

            if (bolUmgeleitet == false)
            {
                // The tick calls this only when the list has at least one entry, so index 0
                // exists.
                strTo = lstEmpfaenger.Items[0].ToString();
            }
            // The address must parse as a mail address. It is parsed here, before the try around
            // Send.
            mail.To.Add(strTo);


            if (txtBCC.Text != "")
            {
                // When redirected, the BCC box itself is overwritten. Because StartVorgang is
                // false, txtBCC_TextChanged also saves this replacement address into the settings.
                if (bolUmgeleitet == true) { txtBCC.Text = "bcc@test.example"; bool bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Hier auf der Programmierumgebung wird BCC an " + txtBCC.Text + " umgeleitet!", 0, 10); }
                mail.Bcc.Add(txtBCC.Text);
                if (bolUmgeleitet == true) { txtBCC.BackColor = System.Drawing.Color.IndianRed; cmdSenden.Enabled = false; System.Threading.Thread.Sleep(3000); bool bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Hier auf der Programmierumgebung wird BCC an " + txtBCC.Text + " umgeleitet!", 0, 10); }

                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "BCC: " + txtBCC.Text, 0, 10);

            }
            // Tab 1 is selected by default on every call. The account data below is read from
            // whichever tab is selected, so switching tabs is how the account is switched.
            tabControl1.SelectTab(0);
            tabControl1.Refresh();
            System.Threading.Thread.Sleep(200);
            if (gmxAccountGefunden == true)
            {
                // The recipient is not lowercased, so "GMX" in the address does not match. A match
                // at index 0 also does not count.
                int intGmx1 = strTo.IndexOf("gmx");
                if (intGmx1 > 0)
                {
                    tabControl1.SelectTab(1);
                    tabControl1.Refresh();
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "gmxAccountGefunden == true", 0, 10);
                    System.Threading.Thread.Sleep(1000);
                }
            }
            if(gmailAccountGefunden == true)
            {
                int intGmail1 = strTo.IndexOf("gmail");
                if (intGmail1 > 0)
                {
                    tabControl1.SelectTab(1);
                    tabControl1.Refresh();
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "gmailAccountGefunden == true", 0, 10);
                    System.Threading.Thread.Sleep(1000);
                }
            }
            TabPage p1 = tabControl1.TabPages[0];
            TabPage p2 = tabControl1.TabPages[1];

            // The password, the sender address and the reply-to address come from the selected
            // tab. The user name fields are not used when sending.
            if (tabControl1.SelectedTab == p1)
            {
                Passwort = txtPasswort.Text;
                Adresse = txtMeineEMail.Text;
                AntwortAdresse = txtReplyTo.Text;
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Übernehme Account-Daten aus Tab1", 0, 10);
            }
            if (tabControl1.SelectedTab == p2)
            {
                Passwort = txtPasswort2.Text;
                Adresse = txtMeineEMail2.Text;
                AntwortAdresse = txtReplyTo2.Text; 
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Übernehme Account-Daten aus Tab2", 0, 10);
            }

            bool bolAntwortstimmt = AdresseStimmt.MailAdresseOK(AntwortAdresse);
            // The reply-to address is added only when it passes MailAdresseOK. Otherwise the
            // message has none.
            if (bolAntwortstimmt == true)
            {
                mail.ReplyToList.Add(AntwortAdresse);
                bool bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Empfängeradresse OK: " + strTo, 0, 10);
            }


            mail.From = new MailAddress(Adresse);  // Hier wird der Sender der E-Mail zugeordnet.
            strNachricht = strNachricht.Replace("[EMailAdresse]", strTo);
            mail.Body = strNachricht;
            mail.Subject = txtBetreff.Text;
            // The first three attachment paths are checked one by one. A missing file is skipped
            // and the message is still sent. The IndianRed list it leaves behind later blocks both
            // AnwendungBeenden and the empty-list finish in the tick.
            if (lstAnhang.Items.Count >= 1)
            {
                string strFileName1 = lstAnhang.Items[0].ToString();
                bool bolExist1 = System.IO.File.Exists(strFileName1);
                if (bolExist1 == true)
                {
                    mail.Attachments.Add(new Attachment(strFileName1)); // Hier wird der Attachment zugeteilt
                }
                else {
                    lstAnhang.BackColor = System.Drawing.Color.IndianRed;
                    cmdSenden.Enabled = false;
                    GleichBeenden = false;
                }  
            }
            if (lstAnhang.Items.Count >= 2)
            {
                string strFileName2 = lstAnhang.Items[1].ToString();
                bool bolExist2 = System.IO.File.Exists(strFileName2);
                if (bolExist2 == true)
                {
                    mail.Attachments.Add(new Attachment(strFileName2)); // Hier wird der Attachment zugeteilt
                }
                else {
                    lstAnhang.BackColor = System.Drawing.Color.IndianRed;
                    cmdSenden.Enabled = false;
                    GleichBeenden = false;
                }
            }
            if (lstAnhang.Items.Count >= 3)
            {
                string strFileName3 = lstAnhang.Items[2].ToString();
                bool bolExist3 = System.IO.File.Exists(strFileName3);
                if (bolExist3 == true)
                {
                    mail.Attachments.Add(new Attachment(strFileName3)); // Hier wird der Attachment zugeteilt
                }
                else {
                    lstAnhang.BackColor = System.Drawing.Color.IndianRed;
                    cmdSenden.Enabled = false;
                    GleichBeenden = false;
                }
            }

            
            SmtpClient smtp = new SmtpClient();
            // The client is rebuilt for the selected tab's server, and SSL follows that tab's
            // checkbox.
            if (tabControl1.SelectedTab == p1)
            {
                smtp = new SmtpClient(txtSMTPServer.Text);     // Hier wird der SMTP-Server zugeordnet.
                if (chkVerschluesseln.Checked == false) { smtp.EnableSsl = false; }
                else { smtp.EnableSsl = true; }
            }
            if (tabControl1.SelectedTab == p2)
            {
                smtp=  new SmtpClient(txtSMTPServer2.Text);     // Hier wird der SMTP-Server zugeordnet.
                if (chkVerschluesseln2.Checked == false) { smtp.EnableSsl = false; }
                else { smtp.EnableSsl = true; }
            }
            // Port 587 is fixed for both accounts. The login uses the sender address as the user
            // name, together with the selected tab's password.
            smtp.Port = 587;
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtp.Credentials = new NetworkCredential(Adresse, Passwort); // Hier wird die Emailadresse und das Passwort für den Email-Account zugeordnet.
            try
            {
                // A synchronous send on the UI thread. The window does not respond until it
                // returns or throws.
                smtp.Send(mail);    // Hier wird die Email versandt.
                Global.VersendeteMails = Global.VersendeteMails + 1;
                string strtemp = Global.VersendeteMails.ToString() + ". Nachricht an " + strTo + " erfolgreich versendet." ;
                Text = strtemp;
                bool bol = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strtemp, 0, 10);
                // The recipient is removed only after a successful send, so the list always holds
                // the addresses still to be served.
                lstEmpfaenger.Items.RemoveAt(0);
                label2.Text = lstEmpfaenger.Items.Count.ToString() + " Adressen:";
                BackColor = Color.LightGreen;
                panel1.BackColor = Color.LightGreen;
                panel2.BackColor = Color.LightGreen;
                panel4.BackColor = Color.LightGreen;
                Refresh();
            }
            catch (System.Exception ex)
            {
                string Fehlermeldung = ex.Message;
                string suche = "Only authorised users may use";

                // If the server message contains this text after its first character, a hint about
                // a wrong password is added to the message box.
                int intPasswortFehler = Fehlermeldung.IndexOf(suche);
                if (intPasswortFehler > 0) {
                    Fehlermeldung = Fehlermeldung + Environment.NewLine + Environment.NewLine + "Erklärung des Programmierers: Wahrscheinlich ist das Passwort falsch."; 
                }                
                
                MessageBox.Show(Fehlermeldung);
            }
            // Disposing the message also releases the attachment file handles, so the files are
            // not held open between ticks.
            mail.Dispose();
            smtp.Dispose();
            Cursor = Cursors.Default;

        }
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 opens the help page through the shell's default handler.
            if (e.KeyCode == Keys.F1)
            {
                System.Diagnostics.Process.Start("https://hilfe.example/F1/Kontakt/VieleMailsSenden.htm");
            }
        }
        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Stores the state as the text "true" or "false", which is the form EinstellungenEinlesen
        /// compares against.
        /// </summary>
        private void chkVerschluesseln_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                if (chkVerschluesseln.Checked == false) { Properties.Settings.Default.verschuesseln = "false"; }
                else { Properties.Settings.Default.verschuesseln = "true"; }
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Saves the sender name without recomputing the send button.
        /// </summary>
        private void txtMeinName_TextChanged_1(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeinName = txtMeinName.Text;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Saves the sender address and recomputes Senden, since that address is one of the
        /// button's conditions.
        /// </summary>
        private void txtMeineEMail_TextChanged_1(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeineEMail = txtMeineEMail.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        private void txtMeineFirmaOrganisation_TextChanged_1(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeineFirmaOrganisation = txtMeineFirmaOrganisation.Text;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Saves on every keystroke, including partial or non-numeric text. The designer limits the
        /// box to two characters, so at most 99 seconds fit.
        /// </summary>
        private void txtIntervall_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.Intervall = txtIntervall.Text;
                Properties.Settings.Default.Save();
            }

        }
        private void txtIntervall_Leave(object sender, EventArgs e)
        {
            string strIntervall1 = txtIntervall.Text;
            int Intervall;
            // Non-numeric text or a value below 5 becomes "5" when focus leaves. For example, "3"
            // and "ab" both become "5".
            if (!int.TryParse(strIntervall1, out Intervall) || Intervall < 5) { txtIntervall.Text = "5"; }
        }
        private void txtBetreff_TextChanged(object sender, EventArgs e)
        {

        }
        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// BCC is saved as typed. MailAdresseOK checks it only when it is read from an XML job or
        /// reused as a recipient.
        /// </summary>
        private void txtBCC_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.BCC = txtBCC.Text;
                Properties.Settings.Default.Save();
            }
        }
        private void lstAnhang_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Every dropped path is appended to the attachment list, including folders. A folder fails
        /// File.Exists at send time and is then treated as a missing attachment.
        /// </summary>
        private void lstAnhang_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (files != null && files.Length != 0)
                {
                    foreach (var item in files) lstAnhang.Items.Add(item);
                }
            }
        }
        private void lstAnhang_DragEnter(object sender, DragEventArgs e)
        {
            // Always signals Copy, without checking the data. DragDrop then ignores anything that
            // is not a file drop.
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Opens the selected attachment with the program the system associates with its file type.
        /// A missing file only produces a message.
        /// </summary>
        private void lstAnhang_DoubleClick(object sender, EventArgs e)
        {
            if (lstAnhang.SelectedItem == null) { return; }
            string strDatei = lstAnhang.SelectedItem.ToString();  // Hier wird der Dateiname entnommen
            bool bolVorhanden = System.IO.File.Exists(strDatei);
            if (bolVorhanden == true)
            {
                System.Diagnostics.Process.Start(strDatei); // Hier wird das Programm mit der gewaehlten Datei geöffnet, pdf, odt.
            }
            else
            { MessageBox.Show("Die Datei " + strDatei + " wurde nicht gefunden!"); }
        }
        private void lstAnhang_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
               
                // Removes the selected attachment. Only one item is removed per key press.
                lstAnhang.Items.Remove(lstAnhang.SelectedItem) ;
            }
        }
        /// <summary>
        /// Saves the tab 1 reply-to address as typed. MailAdresseOK checks it only at send time.
        /// </summary>
        private void txtReplyTo_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.ReplyTo= txtReplyTo.Text;
                Properties.Settings.Default.Save();

            }
        }
        /// <summary>
        /// The tab 2 counterpart of the server handler. It also enables TabStop on the BCC box,
        /// which is shared by both tabs.
        /// </summary>
        private void txtSMTPServer2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                Properties.Settings.Default.SMTPServer2 = txtSMTPServer2.Text;
                Properties.Settings.Default.Save();
                txtSMTPServer2.TabStop = true;
                txtBenutzername2.TabStop = true;
                txtPasswort2.TabStop = true;
                chkVerschluesseln2.TabStop = true;
                txtMeinName2.TabStop = true;
                txtMeineEMail2.TabStop = true;
                txtMeineFirmaOrganisation2.TabStop = true;
                txtReplyTo2.TabStop = true;
                txtBCC.TabStop = true;
                TastenSchalten();
            }
        }
        /// <summary>
        /// TastenSchalten checks only tab 1 fields, so the recalculation here cannot depend on this
        /// value.
        /// </summary>
        private void txtBenutzername2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                Properties.Settings.Default.Benutzername2 = txtBenutzername2.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// The second password is stored in Base64, like the first.
        /// </summary>
        private void txtPasswort2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                string strPass = TextVerschluesseln(txtPasswort2.Text);
                Properties.Settings.Default.Passwort2 = strPass;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// Stores tab 2's SSL choice under its own settings name, as "true" or "false".
        /// </summary>
        private void chkVerschluesseln2_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                if (chkVerschluesseln2.Checked == false) { Properties.Settings.Default.verschluesseln2 = "false"; }
                else { Properties.Settings.Default.verschluesseln2 = "true"; }
                Properties.Settings.Default.Save();
            }
        }
        private void txtMeinName2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeinName2 = txtMeinName2.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// Saves the tab 2 sender address, which becomes the From address and login whenever tab 2
        /// is selected.
        /// </summary>
        private void txtMeineEMail2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeineEMail2 = txtMeineEMail2.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        private void txtMeineFirmaOrganisation2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeineFirmaOrganisation2 = txtMeineFirmaOrganisation2.Text;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// The tab 2 reply-to address, used only when it passes MailAdresseOK at send time.
        /// </summary>
        private void txtReplyTo2_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.ReplyTo2 = txtReplyTo2.Text;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Saves the organisation exactly as the earlier handler for the same field does.
        /// </summary>
        private void txtMeineFirmaOrganisation_TextChanged_2(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeineFirmaOrganisation = txtMeineFirmaOrganisation.Text;
                Properties.Settings.Default.Save();
            }
        }
        private void txtMeinName_TextChanged_2(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeinName = txtMeinName.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// Saves the tab 1 reply-to address on every change after start-up.
        /// </summary>
        private void txtReplyTo_TextChanged_1(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.ReplyTo = txtReplyTo.Text;
                Properties.Settings.Default.Save();
            }
        }
        private void txtMeineEMail_TextChanged_2(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                Properties.Settings.Default.MeineEMail = txtMeineEMail.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// Stores the Base64 form of the tab 1 password, then recomputes the send button, since
        /// passwords shorter than 6 characters disable it.
        /// </summary>
        private void txtPasswort_TextChanged_2(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                string strPass = TextVerschluesseln(txtPasswort.Text);
                Properties.Settings.Default.Passwort = strPass;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// The user name length is a TastenSchalten condition, so each edit can toggle Senden.
        /// </summary>
        private void txtBenutzername_TextChanged_1(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                Properties.Settings.Default.Benutzername = txtBenutzername.Text;
                Properties.Settings.Default.Save();
                TastenSchalten();
            }
        }
        /// <summary>
        /// Saves the tab 1 server and makes the tab 1 fields and BCC reachable with Tab, as the
        /// other server handler does.
        /// </summary>
        private void txtSMTPServer_TextChanged_1(object sender, EventArgs e)
        {
            if (StartVorgang == false)
            {
                Properties.Settings.Default.SMTPServer = txtSMTPServer.Text;
                Properties.Settings.Default.Save();
                txtSMTPServer.TabStop = true;
                txtBenutzername.TabStop = true;
                txtPasswort.TabStop = true;
                chkVerschluesseln.TabStop = true;
                txtMeinName.TabStop = true;
                txtMeineEMail.TabStop = true;
                txtMeineFirmaOrganisation.TabStop = true;
                txtReplyTo.TabStop = true;
                txtBCC.TabStop = true;
                TastenSchalten();
            }
        }
        private void chkVerschluesseln_CheckStateChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Stores the tab 1 SSL choice as "true" or "false" under the settings name verschuesseln.
        /// </summary>
        private void chkVerschluesseln_CheckedChanged_1(object sender, EventArgs e)
        {
            if (StartVorgang != true)
            {
                if(chkVerschluesseln.Checked == false) { Properties.Settings.Default.verschuesseln = "false"; }
                else { Properties.Settings.Default.verschuesseln = "true"; }
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Asks for confirmation only when MailDat.txt, MailDat.xml and MailNachricht.txt all exist
        /// in the current directory. Yes deletes all three and logs an aborted answer line. No
        /// cancels the closing.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            string currDir = Directory.GetCurrentDirectory();

            string strDateiTXT = currDir + "\\MailDat.txt";
            string strDateiXML = currDir + "\\MailDat.xml";
            string strDateiNachricht = currDir + "\\MailNachricht.txt";
            bool b1 = System.IO.File.Exists(strDateiTXT);
            bool b2 = System.IO.File.Exists(strDateiXML);
            bool b3 = System.IO.File.Exists(strDateiNachricht);
            if ((b1 == true) && (b2 == true) && (b3 == true))
            {
                DialogResult save = MessageBox.Show("Soll das Fenster wirklich geschlossen werden, ohne die Nachricht zu versenden?", "Funktion beenden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (save == DialogResult.Yes)
                {
                    AldaDor.Dateien Datei = new AldaDor.Dateien();
                    Datei.DateiLoeschen(strDateiTXT);
                    Datei.DateiLoeschen(strDateiXML);
                    Datei.DateiLoeschen(strDateiNachricht);
                    // The subject gets an "Abgebrochen: " prefix in the answer file, but the line
                    // is written only in answer mode.
                    AntwortDateiSchreiben("Abgebrochen: " + txtBetreff.Text);                    
                }
                else { e.Cancel = true; }
            }
        }
        /// <summary>
        /// Appends one line to ValroroMailGesendet.txt in the current directory, creating it if
        /// needed. It writes only when the job asked for AntwortGeben "ja".
        /// </summary>
        private void AntwortDateiSchreiben(string Inhalt)
        {
            if (AntwortGeben == "ja")
            {
                string Dateiname = "ValroroMailGesendet.txt";

                // Opened in append mode. The using block closes the file even if the write throws.
                using (var tw = new StreamWriter(Dateiname, true))
                {
                    tw.WriteLine(Inhalt);
                }
            }
        }
        /// <summary>
        /// Serialises any object to XML with a serializer built for its runtime type.
        /// </summary>
        public class SaveData
        {
            public static void SaveDaten(object obj, string filename)
            {
                var xmlser = new XmlSerializer(obj.GetType());
                // This StreamWriter constructor overwrites an existing file and writes UTF-8. The
                // writer is closed only if serialisation succeeds.
                TextWriter tw = new StreamWriter(filename);
                xmlser.Serialize(tw, obj);
                tw.Close();
            }
        }
    }
}
