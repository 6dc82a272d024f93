/*
 * Positions Windows Forms controls. EinstellungenImFensterEinblenden pins a panel to the top right
 * of a form and shows it. CenterForm centres a form on the primary screen and then shows it.
 */
using System.Drawing;

namespace ElteVio
{
    class Fenster
    {
        public void EinstellungenImFensterEinblenden(
          System.Windows.Forms.Form MeinFenster
          , System.Windows.Forms.Panel MeinPanel
          )
        {

            int intAbstand = MeinFenster.Width - MeinPanel.Width;
            // Leaves a 17 pixel margin on the right: a form 800 wide with a panel 300 wide puts
            // the panel at x = 800 - 300 - 17 = 483.
            intAbstand = intAbstand - 17;
            MeinPanel.Location = new Point(intAbstand, 0);
            MeinPanel.Visible = true;

        }
        public void CenterForm(System.Windows.Forms.Form MeinFenster)
        {

            int MeinFensterBreite = MeinFenster.Width;
            int MeinFensterHoehe = MeinFenster.Height;

            int intScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width; // Aktuelle Breite des Bildschirms 
            int intScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height; // Aktuelle Hoehe des Bildschirms 


            int intAbstandHorizontal = intScreenWidth - MeinFensterBreite;
            int intAbstandVertikal = intScreenHeight - MeinFensterHoehe;


            // Integer division rounds the offsets down. A form larger than the screen gets a
            // negative position. The full screen bounds are used, including any taskbar area.
            MeinFenster.Location = new Point(intAbstandHorizontal / 2, intAbstandVertikal / 2);

            MeinFenster.Show();

        }
    }
}
