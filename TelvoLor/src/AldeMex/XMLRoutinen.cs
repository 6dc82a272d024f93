/*
 * Builds an XML declaration line and pulls the text between a named opening tag and its closing
 * tag using plain string search, not a parser. A tag with attributes does not match, because the
 * search looks for exactly "<name>".
 */
namespace AldeMex
{
    class XMLRoutinen
    {
        public static string XMLKopfzeile()
        {
            // Only the declaration text is returned; nothing here encodes data in ISO-8859-15.
            string kopf = "<?xml version=\"1.0\" encoding=\"iso-8859-15\"?>";
            return kopf;
        }

        /// <summary>
        /// Holt einen Inhalt aus irgendeinem Text zwischen &lt;tagname&gt; und &lt;/tagname&gt;
        /// </summary>
        /// <param name="strGanzerText">Der Text, in welchem nachgeschaut wird</param>
        /// <param name="strTagName">Der Tag Name.</param>
        /// <param name="bolOhneAbschlussKlammer">Hint: es gibt &lt;/XYZ oder auch XYZ&gt; - dann wäre der Tagname ohne "&lt;/"</param>
        public string TagInhaltIrgendwoHolen
            (string strGanzerText,
            string strTagName,
            bool bolOhneAbschlussKlammer = false,
            bool bolGrossKleinIgnorieren = false)
        {
            string strInhalt = "";
            string strEndeTag = "";
            int intText, intAnfang, intAnfangEnde;
            int sGesAnz = strGanzerText.Length;

            if (sGesAnz == 0)
            {
                return strInhalt;
            }

            // Both strings are lowercased, so a case-insensitive lookup also returns the content
            // in lowercase.
            if (bolGrossKleinIgnorieren)
            {
                strGanzerText = strGanzerText.ToLower();
                strTagName = strTagName.ToLower();
            }

            intAnfang = strGanzerText.IndexOf("<" + strTagName + ">", 0);
            if (intAnfang == -1)
            {
                return "";
            }

            // Some "name>" must follow the opening tag, or the result is empty; the search starts
            // one character past the opening tag's end.
            intAnfangEnde = strGanzerText.IndexOf(strTagName + ">", intAnfang + strTagName.Length + 3);
            if (intAnfangEnde == -1)
            {
                return strInhalt;
            }

            if (bolOhneAbschlussKlammer)
            {
                // Without the closing bracket, "</name" also matches a longer tag that starts with
                // it, such as "</names>".
                intText = strGanzerText.IndexOf("</" + strTagName, intAnfang + 1);
            }
            else
            {
                intText = strGanzerText.IndexOf("</" + strTagName + ">", intAnfang + 1);
            }

            if (intText == -1)
            {
                return strInhalt;
            }

            // strEndeTag is empty, so the cut stops just before the closing tag:
            // "<Name>Max</Name>" with tag "Name" gives "<Name>Max", and the Replace below leaves
            // "Max".
            strInhalt = strGanzerText.Substring(intAnfang, intText + strEndeTag.Length - intAnfang);

            strInhalt = strInhalt.Replace("<" + strTagName + ">", "");
            if (bolOhneAbschlussKlammer)
            {
                strInhalt = strInhalt.Replace("</" + strTagName, "");
            }
            else
            {
                strInhalt = strInhalt.Replace("</" + strTagName + ">", "");
            }

            return strInhalt;
        }
    }
}
