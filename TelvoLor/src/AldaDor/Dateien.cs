/*
 * Wraps file operations: copying, moving, deleting, running, reading and writing text, and reading
 * timestamps. Several methods catch exceptions and return false. Dateien keeps no state, so each
 * call works only on the paths it is given. DateiKopieren writes a start entry through Protokolle
 * and removes an existing target through DateiLoeschen before copying. DateiVerschieben asks
 * DateiExistiert first and logs each failed attempt. Relative paths resolve against the current
 * working directory.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;


namespace AldaDor
{
    /// <summary>
    /// Result of DateiExistiert. LetztesSchreiben is filled only when Existiert is true and
    /// otherwise keeps DateTime's default value.
    /// </summary>
    public class DateiTyp
    {
        public bool Existiert;
        public DateTime LetztesSchreiben;
    }


    class Dateien
    {
        /// <summary>
        /// Any copy failure returns false instead of throwing. When overwriting is requested, an
        /// existing target is deleted first. If that delete fails or throws, false comes back.
        /// </summary>
        public bool DateiKopieren(
           string strQuelle,
           string strZiel,
           bool bolFehlerMelden = false,
           bool bolWennVorhandenUeberschreiben = false,
           string strReferenzdateiFuerFortschrittbalken = "",
           bool bolVerstecken = false,
           int intFehlerNummer = 0,
           bool bolLockDateiVerwenden = false)
        {
            bool bolErg;
            Protokolle Prot = new Protokolle();
            Prot.ProtokollEintragSchreiben("", "DateiKopieren von " + strQuelle + " zu " + strZiel + " beginnt.");

            try
            {
                if (bolWennVorhandenUeberschreiben == true)
                {
                    bool bolVorhanden;
                    bolVorhanden = System.IO.File.Exists(strZiel);
                    if (bolVorhanden == true)
                    {
                        this.DateiLoeschen(strZiel);
                    }
                }

                // File.Copy is called without its overwrite flag, so it throws, and false comes
                // back, whenever the target still exists, for example when
                // bolWennVorhandenUeberschreiben is false and the target is present.
                System.IO.File.Copy(strQuelle, strZiel);
                bolErg = true;
            }
            catch
            {
                bolErg = false;
            }

            return bolErg;
        
            }
        public bool DateiAusfuehren(string Dateiname)
        {
            try
            {
                // Returns once the process has started and does not wait for it to finish; any
                // start failure, such as a missing file, is caught and gives false.
                Process.Start(Dateiname);


                return true;
            }
            catch
            {
                return false;
            }
        
        }
        public string DateinamenExtrahieren(string DateinameMitPfad)
        {
            if (DateinameMitPfad.Length == 0)
            {
                return "";
            }

            string strErg = "";

            // Builds the name one character at a time and empties it at every backslash, so only
            // the text after the last backslash remains: C:\a\b.txt gives b.txt, a path ending in
            // a backslash gives an empty result, and forward slashes stay as ordinary characters.
            for (int iii = 0; iii < DateinameMitPfad.Length; iii++)
            {
                string Buchstabe = DateinameMitPfad.Substring(iii, 1);
                if (Buchstabe == "\\")
                {
                    strErg = "";
                }
                else
                {
                    strErg = strErg + Buchstabe;
                }

            }
            return strErg;
        }
        public Int32 DateienImOrdner(string Ordner)
        {
            // A missing folder gives 0, the same as an empty one. GetFiles counts only files
            // directly in the folder, not those in subfolders.
            if (System.IO.Directory.Exists(Ordner) == false)
            {
                return 0;
            }

            // By using the class DirectoryInfo
            DirectoryInfo Verzeichnis = new DirectoryInfo(Ordner);

            // Get the number of files
            int NumberOfFiles = Verzeichnis.GetFiles().Length;

            return NumberOfFiles;
        }
        public bool DateiLoeschen(string Dateiname)
        {
            if (System.IO.File.Exists(Dateiname) == true)
            {
                try
                {
                    // Only IOException is caught, so other exceptions from Delete, such as
                    // UnauthorizedAccessException for a read-only file, reach the caller.
                    System.IO.File.Delete(Dateiname);

                    //* Also zulassen, dass die Zeile geschrieben wird, bevor die nächste z.B. löschen kommt
                    System.Windows.Forms.Application.DoEvents();

                    // Checking again after the delete means true comes back only when the file
                    // existed and is now gone.
                    bool bolExistiert = System.IO.File.Exists(Dateiname);
                    if (bolExistiert == false) return true;

                    return false;
                }
                catch (System.IO.IOException)
                {
                    return false;
                }
            }
            else
            {
                //gibt es nicht es kann also auch nicht gelöscht werden
                return false;
            }

        }
        public DateiTyp DateiExistiert(string PfadUndName)
        {
            DateiTyp DT = new DateiTyp();

            bool bExistiert = System.IO.File.Exists(PfadUndName);
            if (bExistiert == false)
            //gibt es nicht
              DT.Existiert = false;
            else
            {
                //muss es geben
                DT.Existiert = true;
                DT.LetztesSchreiben = System.IO.File.GetLastWriteTime(PfadUndName);
            }

            return DT;
        }
        public bool DateiVerschieben(string Kennung, string Quelle, string Ziel, short AnzahlFehlversuche = 10)
        {
            Protokolle Prot = new Protokolle();
            DateiTyp Datei = DateiExistiert(Ziel);

            // An existing target counts as success: nothing is moved, Quelle stays where it is,
            // and only a log entry is written.
            if (Datei.Existiert == true)
            {
                Prot.ProtokollEintragSchreiben(Kennung, Ziel + " existiert bereits!");
                return true;
            }


            // Up to AnzahlFehlversuche attempts are made, one second apart, and each failure is
            // logged. The default 10 gives at most 10 attempts and 9 pauses. A count of zero or
            // less skips the loop and returns false.
            for (int ii = 0; ii < AnzahlFehlversuche; ii++)
            {
                try
                {
                    System.IO.File.Move(Quelle, Ziel);
                    return true;
                }
                catch (System.Exception ex)
                {
                    Prot.ProtokollEintragSchreiben(Kennung, ex.ToString(), 0, 10);
                    if (ii == AnzahlFehlversuche - 1)
                    {
                        return false;
                    }

                    System.Threading.Thread.Sleep(1000);
                }
            }

            return false;

        }
        public bool TextDateiAnlegen(string PfadUndName)
        {
            try
            {
                FileInfo DateiInformation = new FileInfo(PfadUndName);
                // Create makes the file, or cuts an existing one to zero length. The stream is
                // closed at once so that no handle stays open.
                FileStream OB = DateiInformation.Create();

                OB.Close();
                return true;
            }
            catch
            {
                return false;
            }            
        }
        /// <summary>
        /// Replaces the whole file content. Without Kodierung, File.WriteAllText writes UTF-8
        /// without a byte order mark.
        /// </summary>
        public bool TextDateiSchreiben(string Dateiname, string Inhalt, Encoding Kodierung = null)
        {
            try
            {
                System.IO.File.WriteAllText(Dateiname, Inhalt, Kodierung ?? new UTF8Encoding(false));
                return true;
            }
            catch {
                return false;
            }
        }
        public bool TextZeileHinzuSchreiben(string Dateiname, string Zeile)
        {
            // Schreibt eine Zeile in die letzte Zeile der angegebenen Datei.
            // Arbeitet wie ein Protokoll-Schreiben
            try
            {
                // AppendAllText creates a missing file and adds no line break, so Zeile must carry
                // its own if entries are to land on separate lines.
                System.IO.File.AppendAllText(Dateiname, Zeile);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public string TextDateiEinlesen(string Dateiname)
        {
            string strErg;

            if (!System.IO.File.Exists(Dateiname))
            {
                return "";
            }

            strErg = "";

            // A byte order mark is still honoured. Files without one are decoded as UTF-8,
            // including files written by TextDateiSchreiben in another Kodierung. Errors while
            // reading are not caught.
            System.IO.StreamReader objReader =
 new System.IO.StreamReader(Dateiname, System.Text.Encoding.UTF8);
            strErg = objReader.ReadToEnd();
            objReader.Close();
            return strErg;
        }
        public bool ReadFileTime(string Dateiname, ref DateTime Erstellt, ref DateTime LetzterZugriff, ref DateTime LetztesSchreiben)
        {

            // When the file is missing, false comes back and the three ref arguments keep the
            // values the caller passed in.
            bool bolErg = System.IO.File.Exists(Dateiname);
            if (bolErg == false)
            {
                return false;
            }

            Erstellt = System.IO.File.GetCreationTime(Dateiname);
            LetzterZugriff = System.IO.File.GetLastAccessTime(Dateiname);
            LetztesSchreiben = System.IO.File.GetLastWriteTime(Dateiname);
            return true;

        }
    }
}
