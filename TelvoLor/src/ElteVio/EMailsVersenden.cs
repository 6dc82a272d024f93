using System;
using System.IO;
using AldaDor;
using AldeMex;

namespace ElteVio
{
    class EMailsVersenden
    {
        /// <summary>
        /// Writes the order file MailDat.xml and the message file MailNachricht.txt, then starts
        /// TelvoLor.exe to send. All three names are relative, so they resolve against the current
        /// working directory. It returns false and sends nothing when a step fails. intAdressen and
        /// intAnhaenge give how many array entries are used, and must not exceed the arrays'
        /// lengths.
        /// </summary>
        public bool AnValroroMailUebergeben
        (
            string[] strAdressen
            , int intAdressen
            , string[] strAnhaenge
            , int intAnhaenge
            , string strBetreff
            , string strNachricht
            , bool bolImmerImVordergrund
            , bool bolAntwortGeben
            , ref string Fehlermeldung)
        {

            Dateien Datei1 = new Dateien();
            Dateien Datei2 = new Dateien();
            Dateien Datei3 = new Dateien();
            string strAntwort = "";
            string strImmerVorne = "";

            // Checked in the current working directory, which is not necessarily the folder this
            // program was started from.
            bool bExistiert = System.IO.File.Exists("TelvoLor.exe");
            if (!bExistiert)
            {
                Fehlermeldung = "Programm zum Versenden nicht gefunden.";
                return false;
            }

            // Anzahl der Adressen muss größer 0 sein
            if (intAdressen == 0)
            {
                Fehlermeldung = "Keine Empfänger-Adressen vorhanden.";
                return false;
            }

            // Vorbereitungen
            if (bolAntwortGeben)
            {
                strAntwort = "ja";
            }
            else
            {
                strAntwort = "nein";
            }

            if (bolImmerImVordergrund)
            {
                strImmerVorne = "ja";
            }
            else
            {
                strImmerVorne = "nein";
            }

            string strDatenNachrichtOhnePfad = "MailNachricht.txt";

            // Alte Datendatei noch vorhanden?
            string strDaten = "MailDat.xml";
            var exists = File.Exists(strDaten);

            DateTime dtmErstellt = new DateTime(1962, 11, 15);
            DateTime dtmLetzter = new DateTime(1962, 11, 15);
            DateTime dtmSchreib = new DateTime(1962, 11, 15);

            if (exists)
            { //Ja

                bool bolErg = Datei1.ReadFileTime(strDaten, ref dtmErstellt, ref dtmLetzter, ref dtmSchreib);
                if (bolErg == false)
                {
                    Fehlermeldung = "Problem mit einer alten Datei.";
                    return false;
                }
                // This write time is what the six-hour age check below compares against.
                dtmSchreib = System.IO.File.GetLastWriteTime(strDaten);

                // Wenn noch nicht 6 Stunden alt
                // Auftrag nicht ausführen
                DateTime dtm_jetzt = DateTime.Now;
                // An order file younger than six hours counts as still pending. For example, at
                // 14:00 the limit is 08:00: a file written at 09:30 blocks sending, while one from
                // 07:59 is deleted and replaced.
                DateTime dtm_time = dtm_jetzt.AddHours(-6.0);
                if (dtmSchreib < dtm_time)
                { // Alte Datendatei löschen
                    bool bolGeloescht = Datei2.DateiLoeschen(strDaten);
                    if (bolGeloescht == false)
                    {
                        Fehlermeldung = "Alte Datei konnte nicht gelöscht werden.";
                        return false;
                    }
                }
                else
                { // noch nicht alt genug
                    string strMeld = "Es existiert noch ein Auftrag für das E-Mail-Programm, der jünger als 6 Stunden ist. Die Funktion wird abgebrochen, dieses E-Mail nicht versendet!";
                    // The user is told directly as well, because the caller only gets false back.
                    System.Windows.Forms.MessageBox.Show(strMeld);
                    Fehlermeldung = "Ein alter Auftrag blockiert das Versenden.";
                    return false;
                }
            }

            // Erste Prüfungen sind nun vorbei
            // jetzt Datei für die Daten 'strDaten' vorbereiten
            // When running from the development folders, every recipient entry below is replaced
            // by one fixed test address. The number of entries stays intAdressen.
            bool bolIDE = Umgebung.ProgrammierOberflaeche();

            // The Nachricht attribute carries only the name of the message file. The text itself
            // goes into that separate file.
            string strInhalt = XMLRoutinen.XMLKopfzeile() + Environment.NewLine +
                                "<Document>" + Environment.NewLine;

            // Die Empfängeradressen
            strInhalt = strInhalt + "    <AlleEmpfaenger>" + Environment.NewLine;

            // Reads indices 0 to intAdressen - 1. With a count of zero the method has already
            // returned above.
            for (int iii = 0; iii <= intAdressen - 1; iii++)
            {

                if (bolIDE == true)
                {
                    // Im Test werden alle Mails an meine Adresse geschickt!!!
                    strInhalt = strInhalt + "        <Empfaenger EMailAdresse=\"entwickler@mail.example\"/>" + Environment.NewLine;
                }
                else
                {
                    strInhalt = strInhalt + "        <Empfaenger EMailAdresse=\"" + System.Security.SecurityElement.Escape(strAdressen[iii]) + "\"/>" + Environment.NewLine;
                }
            }
            strInhalt = strInhalt + "    </AlleEmpfaenger>" + Environment.NewLine;

            // Die weiteren Informationen
            strInhalt = strInhalt + "    <WeitereInformationen " +
                                        "Betreff=\"" + System.Security.SecurityElement.Escape(strBetreff) + "\" " +
                                        "Nachricht=\"" + strDatenNachrichtOhnePfad + "\" " +
                                        "ImmerImVordergrund=\"" + strImmerVorne + "\" " +
                                        "AntwortGeben=\"" + strAntwort + "\"" +
                                     "/>" + Environment.NewLine;

            // Weitere Anhänge
            if (intAnhaenge > 0)
            {
                // Only reached for a positive count. With zero or a negative intAnhaenge, the
                // whole AlleAnhaenge element is left out.
                strInhalt = strInhalt + "    <AlleAnhaenge>" + Environment.NewLine;
                for (int iii = 0; iii <= intAnhaenge - 1; iii++)
                {
                    strInhalt = strInhalt + "        <Datei Dateiname=\"" + System.Security.SecurityElement.Escape(strAnhaenge[iii]) + "\"/>" + Environment.NewLine;
                }

                strInhalt = strInhalt + "    </AlleAnhaenge>" + Environment.NewLine;

            }

            strInhalt = strInhalt + "</Document>" + Environment.NewLine;

            // Both files are written in the encoding that XMLKopfzeile declares, and TelvoLor reads
            // the message file in the same encoding.
            System.Text.Encoding Kodierung = System.Text.Encoding.GetEncoding("iso-8859-15");

            // The order file is written first. If a later step fails it stays behind and blocks
            // every further order for six hours.
            bool bolDaten = Datei3.TextDateiSchreiben(strDaten, strInhalt, Kodierung);
            if (bolDaten == false)
            {
                Fehlermeldung = "Die Daten der Nachricht konnten nicht geschrieben werden.";
                return false;
            }


            // An existing message file is removed first, so a failed delete is reported separately
            // from a failed write.
            var exists1 = File.Exists(strDatenNachrichtOhnePfad);
            if (exists1)
            {
                //Alte Datei der Nachricht löschen
                bool bolGeloescht = Datei2.DateiLoeschen(strDatenNachrichtOhnePfad);
                if (bolGeloescht == false)
                {
                    Fehlermeldung = "Eine alte Nachrichten-Datei konnte nicht gelöscht werden.";
                    return false;
                }
            }

            bool bolNachricht = Datei3.TextDateiSchreiben(strDatenNachrichtOhnePfad, strNachricht, Kodierung);
            if (bolNachricht == false)
            {
                Fehlermeldung = "Die Datei mit der Nachricht konnte nicht geschrieben werden.";
                return false;
            }

            // Programmieroberfläche Kopie machen
            if (bolIDE == true)
            {
                // Cuts the four characters of ".txt" and appends date and time, e.g.
                // MailNachricht_<yyMMdd>_<hhmmss>.txt. hh is the 12-hour clock, so 06:41:50 and
                // 18:41:50 give the same name.
                string DateinameKopie = strDatenNachrichtOhnePfad.Substring(0, strDatenNachrichtOhnePfad.Length - 4);

                DateinameKopie = DateinameKopie + "_" + DateTime.Now.ToString("yyMMdd") + "_" + DateTime.Now.ToString("hhmmss") + ".txt";
                Datei3.TextDateiSchreiben(DateinameKopie, strNachricht);
                System.Windows.Forms.MessageBox.Show("Dateien für Mailprogramm sind vorbereitet.", "Programmieroberfläche");
            }



            // erst jetzt das Programm zum Versenden starten
            Dateien Datei = new Dateien();
            // Started last, so the sender only runs once both files are completely written.
            bool bolgestartet = Datei.DateiAusfuehren("TelvoLor.exe");
            if (bolgestartet == false)
            {
                Fehlermeldung = "Das Programm zum Versenden konnte nicht gestartet werden.";
                return false;
            }

            return true;

        }
    }
}
