/*
 * Tells whether the running executable sits in one of two fixed development folders by comparing
 * the start of its path.
 */
using System.Reflection;

namespace ElteVio
{
    class Umgebung
    {

        public static bool ProgrammierOberflaeche()
        {


            // "C:\vs\XXXXXXXXXX.exe"
            string vs_ursprung = "C:\\vs\\";
            string executable;
            string vs_test;
            executable = Assembly.GetExecutingAssembly().Location;
            // Compares the first 6 or 7 characters case-sensitively, so a lower-case drive letter
            // does not match. A path shorter than the prefix makes Substring throw.
            vs_test = executable.Substring(0, 6);

            if (vs_test == vs_ursprung)
            {
                return true;
            }
            else
            {
                // "C:\vb6\XXXXXXXX.exe"
                string vs_ursprung1 = "C:\\vb6\\";
                string vs_test1;
                executable = Assembly.GetExecutingAssembly().Location;
                vs_test1 = executable.Substring(0, 7);

                if (vs_test1 == vs_ursprung1)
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
}
