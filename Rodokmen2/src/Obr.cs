using System;

namespace Rodokmen2
{
    /// <summary>
    /// Obrázek
    /// </summary>
    [Serializable]
    public class Obr
    {
        /// <summary>
        /// Obrázek, který je zakódovaný
        /// </summary>
        public Obrazek obr;
        /// <summary>
        /// Název
        /// </summary>
        public string nazev;
        /// <summary>
        /// Popis
        /// </summary>
        public string popis;
        /// <summary>
        /// Datum vyfocení
        /// </summary>
        public string vyfoceno;
        /// <summary>
        /// Zobrazit u člověka
        /// </summary>
        public bool zobrazit;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="obr">obr</param>
        public Obr(Obrazek obr, string nazev, string popis, string vyfoceno, bool zobrazit)
        {
            // The Obrazek is stored as passed. This constructor does not duplicate it.
            this.obr = obr;
            this.nazev = nazev;
            this.popis = popis;
            this.vyfoceno = vyfoceno;
            this.zobrazit = zobrazit;
        }

        /// <summary>
        /// Pro texty ve statusStrip.
        /// </summary>
        public override string ToString()
        {
            // An empty name shows as "bez názvu". The date is appended after a comma only when it
            // is not empty.
            return (nazev == "" ? "bez názvu" : nazev) + (vyfoceno == "" ? "" : ", " + vyfoceno);
        }

        /// <summary>
        /// Vrátí kopii obrázku.
        /// </summary>
        public Obr KopirujObr()
        {
            // The new Obr refers to the same Obrazek value. The strings are immutable, so sharing
            // them is harmless.
            return new Obr(obr, nazev, popis, vyfoceno, zobrazit);
        }
    }
}
