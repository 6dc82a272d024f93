using System;

namespace Auftrag
{
    /// <summary>
    /// Beispiel: übergibt TelvoLor einen Auftrag, wie es die anderen Programme tun. Wird aus dem
    /// Ausgabeordner gestartet, in dem TelvoLor.exe liegt: mono Auftrag.exe adresse [adresse ...]
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string Fehlermeldung = "";
            var Versand = new ElteVio.EMailsVersenden();
            bool bolErg = Versand.AnValroroMailUebergeben(
                args, args.Length, new string[0], 0,
                "Grüße aus dem Beispiel",
                "Hallo [EMailAdresse]," + Environment.NewLine + "schöne Grüße, auch mit ä, ö, ü und ß.",
                false, false, ref Fehlermeldung);

            Console.WriteLine("Ergebnis: " + bolErg);
            Console.WriteLine("Grund: " + Fehlermeldung);
            return bolErg ? 0 : 1;
        }
    }
}
