using System;

namespace Rodokmen2
{
    /// <summary>
    /// Výpočty velikosti a pozice objektů podle
    /// úrovně zvětšení.
    /// </summary>
    [Serializable]
    public class Prepocty
    {
        /// <summary>
        /// Nastavení záložky
        /// </summary>
        [NonSerialized]
        public Nastav nastaveni;

        /// <summary>
        /// Clověk - pokud je null, nepoužívá se. Kvůli změně databáze.
        /// </summary>
        [NonSerialized] private Clovek clovek;

        /// <summary>
        /// Text tučně
        /// </summary>
        private bool Tucne;
        /// <summary>
        /// Text tučně
        /// </summary>
        public bool tucne
        {
            // The setter below marks the database changed only when a person is attached. Without
            // a person, the value is stored silently.
            get { return Tucne; }
            set
            {
                Tucne = value;
                if (clovek != null) clovek.databaze.DataZmenena();
            }
        }

        /// <summary>
        /// Index velikosti
        /// </summary>
        private int velikIndex;
        /// <summary>
        /// Index velikosti
        /// </summary>
        public int VelikostIndex
        {
            get { return velikIndex; }
            set
            {
                // The value is not range-checked here. Reading velikost with an index outside 0 to
                // 4 throws IndexOutOfRangeException.
                velikIndex = value;
                if (clovek != null) clovek.databaze.DataZmenena();
            }
        }

        /// <summary>
        /// Velikost objektu.
        /// </summary>
        public float velikost { get { return velikosti[velikIndex]; } }

        /// <summary>
        /// Velikosti.
        /// </summary>
        private float[] velikosti = new float[5];

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Prepocty(Nastav nastaveni, int velikostIndex, bool tucne, Clovek clovek)
        {
            this.nastaveni = nastaveni;
            // tucne is set before clovek is assigned, so this assignment cannot fire DataZmenena.
            this.tucne = tucne;
            this.clovek = clovek;
            // VelikostIndex is set after clovek is assigned, so with a non-null person the
            // constructor itself marks the database changed.
            VelikostIndex = velikostIndex;

            // Size factors by index. For example, index 1 turns a model size of 40 into 34.
            velikosti[0] = 0.7f;
            velikosti[1] = 0.85f;
            velikosti[2] = 1f;
            velikosti[3] = 1.25f;
            velikosti[4] = 1.50f;
        }

        /// <summary>
        /// Převede pozici (souřadnici) z modelové hodnoty na pozici ve scaleZoom.
        /// </summary>
        /// <param name="souradnice">Pozice v modelovém světě</param>
        public int pozice(int souradnice)
        {
            // Model position to screen position. With zoom 1.5, 100 becomes 150. Math.Round rounds
            // halves to even, so 2.5 becomes 2.
            return (int)Math.Round(souradnice * nastaveni.zvetseni);
        }

        /// <summary>
        /// Zjistí fyzickou velikost podle Size, zjištěnou z ScaleZoom.
        /// </summary>
        /// <param name="velikost">Velikost v modelovém světě</param>
        public int size(int velikost)
        {
            // Applies both the size factor and the zoom. A size of 40 with index 3 (1.25) and zoom
            // 2 becomes 100.
            return (int)Math.Round(velikost * this.velikost * nastaveni.zvetseni);
        }

        /// <summary>
        /// Převede ScaleZoom pozici zpět na modelový rozměr.
        /// </summary>
        public int zpetPozice(int souradnice)
        {
            // Inverse of pozice. With zoom 1.5, 150 becomes 100. Because both directions round, a
            // round trip can drift by one unit.
            return (int)Math.Round(souradnice / nastaveni.zvetseni);
        }

        /// <summary>
        /// Zarovnání souřadnice na mřížku.
        /// </summary>
        /// <param name="souradnice">Pozice v modelovém světě</param>
        public int mrizka(int souradnice)
        {
            // The cast to int truncates toward zero, so positive values snap down: with grid 10,
            // 27 becomes 20. Negative values snap up: -27 becomes -20.
            return (int)(((float)souradnice / nastaveni.mriz)) * nastaveni.mriz;
        }

        /// <summary>
        /// Pouze velikost v modelovém světě dle indexu.
        /// </summary>
        /// <param name="vstup">Velikost pro výpočet</param>
        public int jenVelikost(int vstup)
        {
            // The product is computed in float before rounding. With factor 0.85, 20 becomes 17.
            return (int)Math.Round(vstup * velikost);
        }

        /// <summary>
        /// Pouze velikost v modelovém světě dle indexu.
        /// </summary>
        /// <param name="vstup">Velikost pro výpočet</param>
        public float jenVelikost(float vstup)
        {
            return (vstup * velikost);
        }

        /// <summary>
        /// Zmenšení velikosti, pokud ještě současně exportuji.
        /// </summary>
        /// <param name="vstup">Pouze velikost</param>
        public float jenVelikostExport(float vstup)
        {
            // Divides out the print zoom computed from mocnitelTisk and applies the current zoom
            // instead, so export sizes follow the current scale.
            return (float)(vstup * velikost / nastaveni.VypocetZvetseni(nastaveni.mocnitelTisk) * nastaveni.zvetseni);
        }

        /// <summary>
        /// Zmenšení hodnot, pokud ještě současně exportuji.
        /// </summary>
        /// <param name="vstup">Šířka nebo výška</param>
        public int Export(int vstup)
        {
            // Same rescaling as jenVelikostExport, but without the size factor, and rounded to a
            // whole number.
            return (int)Math.Round(vstup / nastaveni.VypocetZvetseni(nastaveni.mocnitelTisk) * nastaveni.zvetseni);
        }
    }
}
