using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace TelvoLor.Tests
{
    /// <summary>Zugriff auf Form1 wie ein Benutzer: Steuerelemente nach Namen, Ereignisse der Designer-Verdrahtung.</summary>
    static class FensterHilfe
    {
        public static T Element<T>(this Form1 Fenster, string Name) where T : Control
        {
            return (T)Fenster.Controls.Find(Name, true)[0];
        }

        /// <summary>Ruft den Handler auf, den der Designer für das Ereignis verdrahtet hat.</summary>
        public static void Ausloesen(this Form1 Fenster, string Handler, EventArgs Argumente)
        {
            typeof(Form1).GetMethod(Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Fenster, new object[] { null, Argumente });
        }

        public static Timer Zeitgeber(this Form1 Fenster)
        {
            return (Timer)typeof(Form1).GetField("EineMailSendenTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Fenster);
        }

        public static string Base64(string Text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text));
        }

        /// <summary>Gespeicherte Einstellungen für das Konto absender@firma.example auf localhost.</summary>
        public static void Konto1Einstellen()
        {
            Properties.Settings.Default.SMTPServer = "localhost";
            Properties.Settings.Default.Benutzername = "absender";
            Properties.Settings.Default.Passwort = Base64("geheim1");
            Properties.Settings.Default.MeineEMail = "absender@firma.example";
        }
    }
}
