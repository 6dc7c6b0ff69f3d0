using System;
using System.Drawing;

namespace Rodokmen2
{
    /// <summary>
    /// Nastavení jednoho rodokmenu (záložky).
    /// </summary>
    public class Nastav
    {
        public string defaultJmeno = "Nový rodokmen";
        public string jmeno;
        public string autor = "";
        public string klicSlova = "";
        public string komentar = "";
        public bool skrtatMrtve = true;
        public bool vekVeZnaku = false;
        public bool kontrolovatDatumy = true;
        public string font = "Microsoft Sans Serif";

        /// <summary>
        /// Krok mřížky v modelovém světě.
        /// </summary>
        public int mriz = 10;

        /// <summary>
        /// Mocnitel zvětšení pro export a tisk.
        /// </summary>
        public int mocnitelTisk = 0;

        /// <summary>
        /// Velikost plochy v modelovém světě.
        /// </summary>
        public Size velikostPaneluZakladni = new Size(2000, 1500);

        public float zvetseni = 1f;
        private int mocnitel = 0;

        public Nastav()
        {
            jmeno = defaultJmeno;
        }

        /// <summary>
        /// Stupeň zvětšení; zvetseni se přepočítá.
        /// </summary>
        public int Mocnitel
        {
            get { return mocnitel; }
            set
            {
                mocnitel = value;
                zvetseni = VypocetZvetseni(mocnitel);
            }
        }

        public float VypocetZvetseni(int mocnitel)
        {
            return (float)Math.Pow(1.25, mocnitel);
        }

        public Size VelikostPaneluPrepoctena
        {
            get
            {
                return new Size((int)Math.Round(velikostPaneluZakladni.Width * zvetseni),
                    (int)Math.Round(velikostPaneluZakladni.Height * zvetseni));
            }
        }

        /// <summary>
        /// Jméno, jak je ukazuje titulek okna.
        /// </summary>
        public string jmenoOriznute
        {
            get { return jmeno.Length > 40 ? jmeno.Substring(0, 37) + "..." : jmeno; }
        }
    }
}
