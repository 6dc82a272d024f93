/*
 * Holds a person ID and a mail address as plain get/set properties over private fields, with no
 * checks on the values.
 */
using System.Net.Mail;


namespace TelvoLor
{
    public class Daten
    {

        string ID;
        string EMail;

        public string PersonenID
        {
            get
            {
                return ID;
            }
            set
            {
                ID = value;
            }
        }

        public string Mailadresse
        {
            get
            {
                return EMail;
            }
            set
            {
                EMail = value;
            }
        }

    }
}
