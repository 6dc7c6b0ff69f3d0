using System;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace Tisk
{
    /// <summary>
    /// Nastavení stránky pro tisk, uložené v registrech.
    /// </summary>
    public class Nastaveni
    {
        public bool zadanyUdaje = false;
        public bool nasirku = false;
        /// <summary>
        /// Margins are in hundredths of an inch, so 50 is half an inch.
        /// </summary>
        public Margins okraje = new Margins(50, 50, 50, 50);

        public void NactiZRegistru(RegistryKey klic)
        {
            // SetValue stores a bool as the string "True" or "False". A missing value reads as
            // null, which gives false.
            zadanyUdaje = (string)klic.GetValue("zadanyUdaje") == true.ToString();
            nasirku = (string)klic.GetValue("nasirku") == true.ToString();
            // Convert.ToInt32 turns a missing value (null) into 0, so margins never saved become
            // 0.
            okraje = new Margins(Convert.ToInt32(klic.GetValue("okrajVlevo")), Convert.ToInt32(klic.GetValue("okrajVpravo")),
                Convert.ToInt32(klic.GetValue("okrajNahore")), Convert.ToInt32(klic.GetValue("okrajDole")));
        }

        public void UlozDoRegistru(RegistryKey klic)
        {
            klic.SetValue("zadanyUdaje", zadanyUdaje);
            klic.SetValue("nasirku", nasirku);
            // Margins are stored as strings and parsed back by Convert.ToInt32 when loading.
            klic.SetValue("okrajVlevo", okraje.Left.ToString());
            klic.SetValue("okrajVpravo", okraje.Right.ToString());
            klic.SetValue("okrajNahore", okraje.Top.ToString());
            klic.SetValue("okrajDole", okraje.Bottom.ToString());
        }
    }
}
