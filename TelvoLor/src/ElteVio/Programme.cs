using System.Reflection;
using System.Diagnostics;
using System.IO;

namespace ElteVio
{
    class Programme
    {
        /// <summary>
        /// An empty name means this program's own file name without its last four characters, e.g.
        /// ElteVio.exe gives ElteVio. Process names carry no extension, and the comparison is
        /// case-sensitive.
        /// </summary>
        public static bool ProgrammIstSchonOffen(string ProgrammBezeichnungOhneExe)
        {
            string m_Programm;

            if (ProgrammBezeichnungOhneExe == "")
            {
                m_Programm = System.IO.Path.GetFileName(Assembly.GetExecutingAssembly().Location);
                m_Programm = m_Programm.Substring(0, m_Programm.Length - 4);
            }
            else
            {
                m_Programm = ProgrammBezeichnungOhneExe;
            }

            int intAnzahlGleiche = 0;
            Process[] arrProcesse = Process.GetProcesses();



            foreach (Process p in arrProcesse)
            {
                if (p.ProcessName == m_Programm)
                {
                    intAnzahlGleiche = intAnzahlGleiche + 1;
                }
            }
            // Needs more than one match because the calling process matches its own name. For
            // another program's name, one running instance still returns false.
            if (intAnzahlGleiche > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
