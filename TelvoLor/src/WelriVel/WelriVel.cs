/*
 * Reads and writes key=value lines in INI-style text files, addressed by file name, section and
 * key. INIStringHolen scans the file line by line and returns the value of the key in the first
 * matching section, or the caller's default. INISpeichern reads the whole file and cuts it into
 * three parts: the text before the section, the section up to the next "[", and the rest. It edits
 * or appends the key line in the middle part and saves the joined text. SMTPvollstaendigInIni uses
 * the reader to check that three SMTP settings are filled.
 */
using System.IO;

namespace WelriVel
{
    public class MehrereWerteAusINI 
    {
        /// <summary>
        /// Returns false at the first setting shorter than six characters; a missing key or file
        /// yields "" and so also false. Each read rescans the file.
        /// </summary>
        public bool SMTPvollstaendigInIni(string Dateiname)
        { 
            FunktionenFuerIni  objINI = new FunktionenFuerIni();

            string strServer = objINI.INIStringHolen(Dateiname, "SMTP", "ServerName", "");
            if (strServer.Length < 6)
            {
                return false;
            }
            string strUser = objINI.INIStringHolen(Dateiname, "SMTP", "UserName", "");
            if (strUser.Length < 6)
            {
                return false;
            }
            string strPasswd = objINI.INIStringHolen(Dateiname, "SMTP", "Password", "");
            if (strPasswd.Length < 6)
            {
                return false;
            }
            return true;
        }
    }

    public class FunktionenFuerIni
    {
        /// <summary>
        ///  Holt einen Wert aus der INI Datei.
        /// </summary>
        /// <param name="Dateiname">H:\Projekt\Steuerung\C#\AutoRufVersenden1.ini</param>
        /// <param name="Kapitel">Muss so sein:  [Section]</param>
        /// <param name="Zeile">muss so sein:  Left=100</param>
        /// <returns>Wenn nichts gefunden wird kommt "" bzw die "Vorlage" zurück.</returns>
        public string INIStringHolen(string Dateiname, string Kapitel, string Zeile, string Vorlage = "")
        {
            // A missing file is not an error: the default comes back unchanged.
            bool fileExists = File.Exists(Dateiname);
            if (!fileExists)
            {
                return Vorlage;
            }

            bool bolSection = false; 
            // The file is decoded as UTF-8, the encoding that INISpeichern writes.
            foreach (string line in File.ReadLines(Dateiname, System.Text.Encoding.UTF8))
            {
                // This runs before the header test, so any later "[" line ends the search, even a
                // repeated header of the same section.
                if (bolSection)
                {
                    if (line.Length > 1)
                    {
                        if (line.Substring(0, 1) == "[")
                        {
                            return Vorlage;
                        }
                    }
                }

                // The header must match the whole line exactly; spaces or different letter case
                // mean the section is never found.
                if (line == "[" + Kapitel + "]")
                {
                    bolSection = true;
                }

                if (bolSection)
                {
                    if (line.Length > 1)
                    {
                        // The line must be longer than "key=", so a key with an empty value is
                        // skipped and the default is returned.
                        if (line.Length > Zeile.Length + 1)
                        {
                            if (line.Substring(0, 1) != "[")
                            {
                                // The key must start the line and be followed directly by "=", so
                                // "Left = 100" does not match "Left".
                                if (line.Substring(0, Zeile.Length + 1) == Zeile + "=")
                                {
                                    // Splitting into at most two parts keeps later "=" in the
                                    // value: "Left=a=b" returns "a=b".
                                    string[] splittArray = line.Split(new[] { '=' }, 2);
                                    string strInhalt = splittArray[1];
                                    return strInhalt;
                                }
                            }
                        }
                    }
                }
            }
            return Vorlage;
        }

        /// <summary>   
        /// Schreibt einen Wert in die INI Datei.
        /// </summary>
        /// <param name="Dateiname">H:Projekt\Steuerung\C#\AutoRufVersenden1.ini</param>
        /// <param name="Kapitel">Muss so sein:  [Section]</param>
        /// <param name="Zeile">muss so sein:  Left=100</param>
        /// <param name="Wert">Inhalt</param>
        public void INISpeichern(
            string Dateiname,
            string Kapitel,
            string Zeile,
            string Wert,
            bool bolKeinProtokollEintrag = false,
            int intLeerzeichenVorher = 0,
            bool bolInsFehlerprotokoll = false)
        {
            string Erster = "";
            string Letzter = "";
            string Mittelstueck = "";
            // A new file gets only a comment line with the creation date and time; the date uses
            // the current culture's long format.
            bool fileExists = File.Exists(Dateiname);
            if (!fileExists)
            {
                //Wenn die INI diese Datei nicht gibt, dann wird Sie angelegt: 
                System.DateTime jetzt = System.DateTime.Now;
                string strZeile2 = ";Diese Datei wurde am " + jetzt.ToString("D") + " um " + jetzt.ToString("HH:mm:ss") + " Uhr automatisch erstellt." + System.Environment.NewLine;
                AldaDor.Dateien objDatei = new AldaDor.Dateien();
                objDatei.TextDateiSchreiben(Dateiname, strZeile2); 

            }

            // INI-Datei einlesen: ========================
            AldaDor.Dateien objDateiLesen = new AldaDor.Dateien();
            string strGanzerText = objDateiLesen.TextDateiEinlesen(Dateiname);


            // Prüfung 1: Kapitel in der INI da? Wenn ja Int der Stelle merken, wenn nein hinzufügen.
            string strKapitel = "[" + Kapitel + "]";
            string strZeile = Zeile + "=" + Wert;
            // A plain substring test; if the header is absent, the header and the key line are
            // appended at the end of the file.
            bool bolKapitelVorhanden = strGanzerText.Contains(strKapitel);
            if (!bolKapitelVorhanden)
            {
                AldaDor.Dateien objDateien = new AldaDor.Dateien();
                objDateien.TextZeileHinzuSchreiben(Dateiname, strKapitel + System.Environment.NewLine);
                objDateien.TextZeileHinzuSchreiben(Dateiname, strZeile + System.Environment.NewLine);

                return;
            }

            int intKapitel = strGanzerText.IndexOf(strKapitel, 0);
            Erster = strGanzerText.Substring(0, intKapitel);

            // Any "[" after the header, even inside a value, is taken as the start of the next
            // section. Because the search starts at least three characters in, a found index is
            // always above zero.
            int intKapitelende = strGanzerText.IndexOf("[", intKapitel + 3);
            if (intKapitelende > 0)
            {
                Letzter = strGanzerText.Substring(intKapitelende);
                Mittelstueck = strGanzerText.Substring(intKapitel, (intKapitelende - intKapitel));
            }
            else
            {
                Mittelstueck = strGanzerText.Substring(intKapitel, (strGanzerText.Length - intKapitel));
            }


            // Prüfung 2: Zeile in der INI da? Wenn ja Int der Stelle merken, wenn nein hinzufügen.
            // Mittelstück auf die einzelnen Zeilen verteilen:
            int intZeile = Mittelstueck.IndexOf(System.Environment.NewLine + Zeile + "=", 0);

            // The section text starts with its header, so a real key line is never at index 0. The
            // key must start a line, so "XLeft=" does not count when looking for "Left=".
            if (intZeile > 0)
            {
                // The section is split into lines, which are compared and possibly replaced one by
                // one.
                bool bolAenderungGemacht = false;
                string strNeu = Zeile + "=" + Wert;
                int intUmbruch = 0;
                int intZaehler = 0;
                string strZeilen = "";
                // Slot 0 stays unused. Every line takes at least one character, so the section's
                // length gives enough slots.
                string[] strZeile2 = new string[Mittelstueck.Length + 1];
                do
                {
                    intZaehler = intZaehler + 1;
                    intUmbruch = Mittelstueck.IndexOf(System.Environment.NewLine);
                    int intUmbruchsLaenge = System.Environment.NewLine.Length;
                    if (intUmbruch >= 0)
                    {
                        strZeilen = Mittelstueck.Substring(0, intUmbruch + intUmbruchsLaenge);
                        Mittelstueck = Mittelstueck.Substring(strZeilen.Length);
                        strZeilen = strZeilen.Replace(System.Environment.NewLine, ""); //Weg damit, wird neu angefügt
                        strZeile2[intZaehler] = strZeilen;

                        // If any line already reads exactly "key=value", nothing is written. For
                        // example, "Left=100" with Wert "100" returns at once.
                        if (strZeilen == strNeu)
                        {
                            return;
                        }
                        else
                        {
                            // The key is the text before the first "=", so every line with that
                            // key is replaced, including duplicates.
                            int intGL = strZeilen.IndexOf("=");
                            if (intGL > 0)
                            {
                                string strAnfang = strZeilen.Substring(0, intGL + 1);
                                if (strAnfang == Zeile + "=")
                                {
                                    strZeile2[intZaehler] = Zeile + "=" + Wert;
                                    bolAenderungGemacht = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The last piece had no line break; a stray "\r" is removed as well.
                        strZeilen = Mittelstueck;
                        Mittelstueck = "";
                        strZeilen = strZeilen.Replace(System.Environment.NewLine, ""); //Weg damit, wird neu angefügt
                        strZeilen = strZeilen.Replace("\r", "");
                        strZeile2[intZaehler] = strZeilen;

                        if (strZeilen == strNeu)
                        {
                            return;
                        }
                        else
                        {
                            int intGL = strZeilen.IndexOf("=");
                            if (intGL > 0)
                            {
                                string strAnfang = strZeilen.Substring(0, intGL + 1);
                                if (strAnfang == Zeile + "=")
                                {
                                    strZeile2[intZaehler] = Zeile + "=" + Wert;
                                    bolAenderungGemacht = true;
                                }
                            }
                        }
                    }

                }
                while  (Mittelstueck != "");

                if (bolAenderungGemacht)
                {
                    string strMitte = "";
                    // Every line is written back followed by a line break, including a last line
                    // that had none.
                    for (int i = 1; i <= intZaehler; i++)
                    {
                        strMitte = strMitte + strZeile2[i] + System.Environment.NewLine;
                    }


                    // Only the section part is rebuilt; the text before and after it is joined
                    // back unchanged.
                    string strKomplett = Erster + strMitte + Letzter;
                    AldaDor.Dateien objDatei = new AldaDor.Dateien();
                    objDatei.TextDateiSchreiben(Dateiname, strKomplett);
                }

                return;
            }
            //Jetzt geht es mit der neuen Sache weiter
            else
            {
                // The key was not in the section, so it is added as the section's last line, just
                // before the next header.
                string strNeueZeile = Zeile + "=" + Wert + System.Environment.NewLine;
                Mittelstueck = Mittelstueck + strNeueZeile;

                string strKomplett = Erster + Mittelstueck + Letzter;

                // Datei neu speichern
                AldaDor.Dateien objDatei = new AldaDor.Dateien();
                objDatei.TextDateiSchreiben(Dateiname, strKomplett);
            }

            return;
        }
    }
}
