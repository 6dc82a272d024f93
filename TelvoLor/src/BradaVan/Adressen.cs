namespace BradaVan
{
    class Adressen
    {
        public bool MailAdresseOK(string EMailAdresse)
        {
            // In Excel: =ZÄHLENWENN(B2;"*@*.*")>0

            // Beispiel
            // 1234@456.de

            if (EMailAdresse == null)
            {
                return false;
            }

            int lngPosAt;
            int lngpunkt;

            // Adressen mit 8 oder weniger Zeichen werden abgelehnt
            if (EMailAdresse.Length <= 8)
            {
                return false;
            }

            // Position des '@' (ab 1 gezählt), gesucht ab dem zweiten Zeichen
            lngPosAt = EMailAdresse.IndexOf("@", 1) + 1;

            // Ganz links einen '@' + links vom '@' muss ein Zeichen sein + Es muss mindestens eine Domain gegeben sein ->  Minimum = 3
            if (lngPosAt < 3)
            {
                return false;
            }

            // after the '@' symbol must be a '.' character
            if (EMailAdresse.Length > lngPosAt)
            {
                // The search starts two places after the '@' index, so at least one character must
                // sit between '@' and the dot. If no dot is found the result is -1, which fails.
                lngpunkt = EMailAdresse.IndexOf(".", lngPosAt + 1);
                if (lngpunkt < lngPosAt)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
    }
}
}
