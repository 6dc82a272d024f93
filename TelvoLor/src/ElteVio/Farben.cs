/*
 * Picks a contrasting text colour: white only for Color.Green, black for every other colour.
 */
using System.Drawing;

namespace ElteVio
{
    class Farben
    {
        public Color GegenFarbe_sw(Color Farbe)
        {
            if (Farbe == Color.Green)
            {
                return Color.White;
            }
            else
            {
                return Color.Black;
            }
        }
    }
}
