/*
 * Appends one line per call to a log file named after the current day. It retries while the file
 * cannot be opened, for example while another writer holds it.
 */
using System;
using System.IO;

namespace AldaDor
{
    class Protokolle
    {
        public bool ProtokollEintragSchreiben(
            string Kennung
            , string Protokolltext
            , short Leerzeichen = 0
            , short AnzahlFehlversuche = 10)
        {

            bool Erfolgreich = false;
            int Waehrend = 0;
            int Fehlversuche = 0;

            System.Globalization.CultureInfo deDE = new System.Globalization.CultureInfo("de-DE");

            string m_Space;
            m_Space = _Space(Leerzeichen);

            DateTime MeinDatum = System.DateTime.Now;
            // The name is the two-digit year, month and day joined by underscores, plus .txt.
            // Because the name is relative, the file lands in the current working directory.
            string Dateiname = MeinDatum.ToString("yy_MM_dd", deDE) + ".txt";

            // At most AnzahlFehlversuche attempts are made, 500 ms apart, so the default 10 gives
            // up after about five seconds. A count of zero or less stops after the first failure.
            while (Waehrend < 1)
            {
                try
                {
                    using (StreamWriter sw = File.AppendText(Dateiname))
                    {
                        sw.WriteLine(Kennung + " " + MeinDatum.ToString("HH:mm:ss") + "  " + m_Space + Protokolltext);
                        Waehrend = 1;
                        Erfolgreich = true;
                    }
                }
                catch
                {
                    Fehlversuche++;
                    if (Fehlversuche >= AnzahlFehlversuche)
                    {
                        Waehrend = 1;
                    }
                    System.Threading.Thread.Sleep(500); // 0.5 seconds
                }
            }
            if (Erfolgreich)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        private static string _Space(int intNumberOfSpaces)
        {
            return new string(' ', intNumberOfSpaces);
        }
    }
}
