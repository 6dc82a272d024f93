namespace ElteVio
{
    class Eingabezeilen
    {
        /// <summary>
        /// Accepts the digits 0 to 9 and Backspace (8), ',' and '.' if DezimalErlaubt
        /// and '-' if NegativErlaubt. Every other key returns false.
        /// </summary>
        public static bool Check_NumericKey(
           System.Windows.Forms.KeyPressEventArgs e
            , bool DezimalErlaubt = true
            , bool NegativErlaubt = true)
        {

            //  Verarbeitung nur wenn größer oder gleich 0 bis einschließlich 9
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                return true;
            }
            else
            {
                if (e.KeyChar == 8)
                {
                    return true;
                }
                //  Dezimaltrennzeichen und Minus nur wenn erlaubt
                if (DezimalErlaubt && (e.KeyChar == ',' || e.KeyChar == '.'))
                {
                    return true;
                }
                if (NegativErlaubt && e.KeyChar == '-')
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Selects the whole text, so the next typed character replaces it.
        /// </summary>
        public void TextzeileInvertieren(System.Windows.Forms.TextBox Texteingabe)
        {
            Texteingabe.SelectAll();
        }
    }
}
