/*
 * Checks whether a folder exists and creates folders, reporting success by testing existence
 * afterwards.
 */
using System.IO;

namespace AldaDor
{
    class Ordner
    {
        public bool OrdnerExistiert(string GanzerPfad)
        {
            if (!Directory.Exists(GanzerPfad))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// CreateDirectory also builds missing parent folders and does nothing if the folder
        /// already exists; its exceptions reach the caller.
        /// </summary>
        public bool OrdnerAnlegen(string GanzerPfad)
        {
            Directory.CreateDirectory(GanzerPfad);
            return this.OrdnerExistiert(GanzerPfad);
        }
    }
}
