/*
 * Program-wide static state: a counter of sent mails, a short program code and a fixed timestamp.
 */
using System;

namespace TelvoLor
{
    static public class Global
    {
        static public int VersendeteMails;
        static public string ProgrammKuerzel = "E";
        static public DateTime VersionsDatum = new DateTime(2023, 4, 1, 6, 41, 50);
    }
}
