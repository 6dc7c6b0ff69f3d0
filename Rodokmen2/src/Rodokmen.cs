/*
 * Starts the program: loads the stored settings and the shared infinity picture, then runs the
 * main form only if the usage check passes; otherwise Main returns and no window opens.
 */
using System;		// kvuli basic type
using System.Collections;	// for Hashtable
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;		// kvuli XMLWriter
using System.Xml.XPath;

namespace Rodokmen2
{
    static class Rodokmen
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Popisky.Inicializace();
            Registry.NactiNastaveniPopisku();
            Registry.NactiDalsiNastaveni();
            Registry.NactiNastaveniExportu();
            Registry.NactiNastaveniTisku();
            Registry.NacteniVlastnichBarev();
            // Set before any form runs, because a new infinity special relation takes this shared
            // picture as its icon.
            Static.nekonecno = new Obrazek(Properties.Resources.nekonecno, false);
            if (!Registry.MoznoPouzivat(true, true))
            {
                return;
            }
            Application.Run(new FormRP());
        }
    }
}
