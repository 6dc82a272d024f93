/*
 * Folder helpers built on Directory and Environment. OrdnerFindenOderAnlegen checks with
 * OrdnerExistiert and calls OrdnerAnlegen only for a missing folder. OrdnerAnlegen creates the
 * folder and confirms success by checking again.
 */
using System;
using System.IO;

namespace AldaDor
{
    class Ordner
    {
        public string OrdnerSpezial(string Typ)
        {
            string strTemp = Typ.ToLower();
            string Erg = "";



            // Typ is lowered first, so Desktop and DESKTOP both give the desktop path; any other
            // name gives an empty string.
            switch (strTemp)
            {
                case "desktop":
                    Erg = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    return Erg;
                default:
                    return "";
            }
          

        }
        public string OrdnerDerAnwendung()
        {
            // This is the current working directory, which can differ from the folder that holds
            // the executable.
            string strErg = System.IO.Directory.GetCurrentDirectory();
            return strErg;
        }
        public bool OrdnerExistiert(string GanzerPfad)
        {
            if (System.IO.Directory.Exists(GanzerPfad) == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool OrdnerAnlegen(string GanzerPfad)
        {
            // CreateDirectory also creates missing parent folders and leaves an existing folder
            // untouched. An invalid path or missing rights throws here instead of returning false.
            System.IO.Directory.CreateDirectory(GanzerPfad);
            return OrdnerExistiert(GanzerPfad);
        }
        public bool OrdnerFindenOderAnlegen(string GanzerPfad)
        {
            bool bolOrdnerVorhanden = OrdnerExistiert(GanzerPfad);
            if (bolOrdnerVorhanden == true)
            {
                return true;
            }

            bool bolOrdnerAngelegt = OrdnerAnlegen(GanzerPfad);
            if (bolOrdnerAngelegt == true)
            {
                return true;
            }

            return false; // "Der Ordner konnte nicht angelegt werden."

        }



    }

}
