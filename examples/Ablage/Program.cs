/*
 * Runs the AldaDor helpers in sequence on one note. It makes sure the Ablage folder exists and
 * removes any earlier note there. It then writes the joined command-line words to Notiz.txt in the
 * current folder, reads them back and moves the file into Ablage. Finally it counts the files
 * there, extracts the name from the full target path and appends a log line. Every result is
 * printed, and the exit code depends only on whether the move succeeded.
 */
using System;
using System.IO;

namespace Ablage
{
    /// <summary>
    /// Beispiel: legt mit der Hilfsbibliothek AldaDor (Teil 1) eine Notiz im Unterordner Ablage
    /// des aktuellen Ordners ab: mono Ablage.exe text [text ...]
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // With no arguments there is no note text, so only the usage line is printed and the
            // exit code is 1.
            if (args.Length == 0)
            {
                Console.WriteLine("Aufruf: mono Ablage.exe text [text ...]");
                return 1;
            }

            var COrdner = new AldaDor.Ordner();
            var CDateien = new AldaDor.Dateien();
            var CProtokoll = new AldaDor.Protokolle();
            string Ziel = Path.Combine("Ablage", "Notiz.txt");

            bool bolErg = COrdner.OrdnerExistiert("Ablage");
            Console.WriteLine("OrdnerExistiert(Ablage): " + bolErg);
            if (bolErg == false)
            {
                Console.WriteLine("OrdnerAnlegen(Ablage): " + COrdner.OrdnerAnlegen("Ablage"));
            }
            // The old target has to go first because DateiVerschieben refuses to overwrite an
            // existing target, as the library tests show.
            Console.WriteLine("DateiLoeschen(" + Ziel + "): " + CDateien.DateiLoeschen(Ziel));
            Console.WriteLine("TextDateiSchreiben(Notiz.txt): " + CDateien.TextDateiSchreiben("Notiz.txt", string.Join(" ", args)));
            Console.WriteLine("TextDateiEinlesen(Notiz.txt): " + CDateien.TextDateiEinlesen("Notiz.txt"));
            // The first argument is the identifier under which a failed move is logged.
            bolErg = CDateien.DateiVerschieben("Ablage", "Notiz.txt", Ziel);
            Console.WriteLine("DateiVerschieben(Notiz.txt, " + Ziel + "): " + bolErg);
            Console.WriteLine("DateienImOrdner(Ablage): " + CDateien.DateienImOrdner("Ablage"));
            Console.WriteLine("DateinamenExtrahieren(" + Path.GetFullPath(Ziel) + "): " + CDateien.DateinamenExtrahieren(Path.GetFullPath(Ziel)));
            Console.WriteLine("ProtokollEintragSchreiben: " + CProtokoll.ProtokollEintragSchreiben("Ablage", "Notiz abgelegt in " + Ziel));
            return bolErg ? 0 : 1;
        }
    }
}
