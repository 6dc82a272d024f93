/*
 * Wraps common file-system tasks (starting a file, cutting the folder off a path, counting,
 * deleting, moving, creating, writing and reading text files, reading timestamps) in methods that
 * mostly report failure as false or an empty string instead of throwing. Each method stands alone
 * and needs no call order; the only shared piece is the move, which writes every failed attempt
 * through Protokolle into the daily log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace AldaDor
{
    class Dateien
    {
        /// <summary>
        /// Hands the name to Process.Start; any exception from starting yields false, otherwise
        /// true.
        /// </summary>
        public bool DateiAusfuehren(string Dateiname)
        {
            bool interneFunktionIstOK = true;

            try
            {
                Process.Start(Dateiname);
            }
            catch
            {
                interneFunktionIstOK = false;
            }

            if (interneFunktionIstOK is true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns everything after the last backslash, e.g. "C:\Daten\a.txt" gives "a.txt"; a path
        /// ending in a backslash gives "", and forward slashes are not treated as separators.
        /// </summary>
        public string DateinamenExtrahieren(string DateinameMitPfad)
        {
            int intLaufindex;
            string DateinameOhnePfad;
            string Zeichen;

            if (DateinameMitPfad.Length == 0)
            {
                return "";
            }

            DateinameOhnePfad = "";

            for (intLaufindex = 0; intLaufindex < DateinameMitPfad.Length; intLaufindex++)
            {
                Zeichen = DateinameMitPfad.Substring(intLaufindex, 1);
                // Each backslash throws away the characters collected so far, so only the last
                // segment survives the loop.
                if (Zeichen == "\\")
                {
                    // Pfadtrenner, Ergebnisstring löschen
                    DateinameOhnePfad = "";
                }
                else
                {
                    DateinameOhnePfad = DateinameOhnePfad + Zeichen;
                }
            }
            return DateinameOhnePfad;
        }

        /// <summary>
        /// A missing folder and an empty folder both give 0.
        /// </summary>
        public int DateienImOrdner(string Ordner)
        {
            if (!Directory.Exists(Ordner))
            {
                return 0;
            }
            else
            {
                var Verzeichnis = new DirectoryInfo(Ordner);
                // GetFiles without options counts only files directly in the folder, not
                // subfolders or files inside them.
                var AnzahlDateien = Verzeichnis.GetFiles().Length;
                return AnzahlDateien;
            }
        }

        /// <summary>
        /// A missing file gives false without an attempt; only IOException is turned into false,
        /// other exceptions from Delete reach the caller.
        /// </summary>
        public bool DateiLoeschen(string Dateiname)
        {
            if (System.IO.File.Exists(Dateiname) == true)
            {
                try
                {
                    System.IO.File.Delete(Dateiname);
                    return true;
                }
                catch (System.IO.IOException)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// With AnzahlFehlversuche zero or less no move is tried and the result is false.
        /// </summary>
        public bool DateiVerschieben(string Kennung, string Quelle, string Ziel, short AnzahlFehlversuche = 10)
        {
            bool interneFunktionIstOK = false;
            int WiederholerCounter;        //funktion
            int fehlerCounter;            //gesamt
            Protokolle CProtokoll = new Protokolle();

            WiederholerCounter = 0;
            fehlerCounter = 0;
            // At most AnzahlFehlversuche attempts, one second apart. Each failure is logged under
            // Kennung with the full exception text.
            while (WiederholerCounter < AnzahlFehlversuche)
            {
                try
                {
                    File.Move(Quelle, Ziel);
                    interneFunktionIstOK = true;
                    break;
                }
                catch (Exception exc)
                {
                    CProtokoll.ProtokollEintragSchreiben(Kennung, exc.ToString());
                    fehlerCounter++;
                    // The pause follows every failure, including the last, so the default of 10
                    // can block for about ten seconds before returning false.
                    System.Threading.Thread.Sleep(1000);
                    WiederholerCounter++;
                }
            }
            return interneFunktionIstOK;
        }

        /// <summary>
        /// FileInfo.Create empties an existing file, so this also clears content; the stream is
        /// closed at once so the file is not left locked.
        /// </summary>
        public bool TextDateiAnlegen(string PfadUndName)
        {
            try
            {
                FileInfo t = new FileInfo(PfadUndName);
                FileStream fs = t.Create();
                fs.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// WriteAllText replaces any existing content instead of appending.
        /// </summary>
        public bool TextDateiSchreiben(string Dateiname, string Inhalt)
        {
            try
            {
                System.IO.File.WriteAllText(Dateiname, Inhalt);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A missing file and an empty file both return "", so callers cannot tell them apart.
        /// </summary>
        public string TextDateiEinlesen(string Dateiname)
        {
            string DateiInhalt = "";

            if (System.IO.File.Exists(Dateiname) == false)
            {
                return "";
            }

            try
            {
                // Reads as UTF-8; exceptions while reading are not caught here and reach the
                // caller.
                StreamReader objReader = new StreamReader(Dateiname, System.Text.Encoding.UTF8);
                DateiInhalt = objReader.ReadToEnd();
                objReader.Close();
            }
            finally
            {

            }
            return DateiInhalt;
        }

        /// <summary>
        /// The three times are local times; when false is returned the ref arguments keep their
        /// previous values.
        /// </summary>
        public bool ReadFileTime(string Dateiname, ref DateTime Erstellt, ref DateTime LetzterZugriff, ref DateTime LetztesSchreiben)
        {
            if (!File.Exists(Dateiname))
            {
                return false;
            };
            Erstellt = File.GetCreationTime(Dateiname);
            LetzterZugriff = File.GetLastAccessTime(Dateiname);
            LetztesSchreiben = File.GetLastWriteTime(Dateiname);
            return true;
        }
    }
}
