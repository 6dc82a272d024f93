/*
 * Appends one line per call to a log file named after the current day, written with a path
 * relative to the working directory, retrying briefly when the file cannot be opened.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace AldaDor
{
    class Protokolle
    {
        public bool ProtokollEintragSchreiben(string Kennung, string Protokolltext, short Leerzeichen = 0, short AnzahlFehlversuche = 10)
        {
            bool interneFunktionIstOK = false;
            int intFertig;
            int intErrorHandlerCounter = 0;
            // The German culture is applied only to the file-name date; the time in the line
            // itself uses the current culture.
            var provider = new CultureInfo("de-DE");
            string stringSpace;
            DateTime DatumZeitStempel;
            string DateinameMitPfad;

            intFertig = 0;
            if (Leerzeichen == 0)
            {
                stringSpace = "";
            }
            else
            {
                stringSpace = _Space(Leerzeichen);
            }
            // The timestamp is taken once before the loop, so a line written after retries still
            // carries the time of the call.
            DatumZeitStempel = DateTime.Now;
            // Two-digit year, month and day joined by underscores give one file per day, shared by
            // every caller.
            DateinameMitPfad = DatumZeitStempel.ToString("yy_MM_dd", provider) + ".txt";
            while (intFertig < 1)
            {
                try
                {
                    using (StreamWriter w = File.AppendText(DateinameMitPfad))
                    {
                        // Line layout: Kennung, a space, the time, two spaces, the optional indent
                        // of Leerzeichen spaces, then the text.
                        w.WriteLine(Kennung + " " + DatumZeitStempel.ToString("HH:mm:ss") + "  " + stringSpace + Protokolltext);
                        intFertig = 1;
                        interneFunktionIstOK = true;
                    }
                }
                catch
                {
                    intErrorHandlerCounter += 1;
                    // The loop always makes at least one attempt; even with AnzahlFehlversuche 0
                    // or 1 it stops after the first failure, returning false.
                    if (!(intErrorHandlerCounter < AnzahlFehlversuche))
                    {
                        intFertig = 1;
                    }
                    Thread.Sleep(500);
                }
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


        private static String _Space(int intNumberOfSpaces)
        {
            return new string(' ', intNumberOfSpaces);
        }
    }
}
