using System;
using System.Collections;

namespace Rodokmen2
{
    /// <summary>
    /// Jeden krok historie zpět/vpřed. Zpět i vpřed volají delegáty dílčích kroků, které
    /// prohodí uložený stav s aktuálním.
    /// </summary>
    public class Krok
    {
        public string nazev;
        public ArrayList dilciKroky = new ArrayList();

        public Krok(string nazev)
        {
            this.nazev = nazev;
        }

        /// <summary>
        /// Posune pozice uložené v dílčích krocích stejně, jako KontrolaPozice posunula lidi. Osoba,
        /// která je právě v databázi, už posunuta byla, a proto se neposouvá znovu.
        /// </summary>
        public void PosunLidi(int x, int y)
        {
            for (int i = 0; i < dilciKroky.Count; i++)
            {
                DilciKrok dk = (DilciKrok)dilciKroky[i];
                dk.x += x;
                dk.y += y;
                Clovek c = dk.clovek;
                if (c != null && !(c.databaze != null && c.cislo < c.databaze.pocetLidi && c.databaze[c.cislo] == c))
                {
                    c.x += x;
                    c.y += y;
                }
            }
        }

        /// <summary>
        /// Dílčí krok: osoba, vztahy, nebo pozice, tučnost a velikost jedné osoby.
        /// </summary>
        public class DilciKrok
        {
            public delegate void Delegat(DilciKrok dilciKrok);

            public Delegat zpet;
            public Delegat vpred;
            public Clovek clovek;
            public ArrayList vztahy = new ArrayList();

            // pozice, velikost a tučnost (UlozPoziciBoldVelik)
            public int cislo;
            public int x;
            public int y;
            public int velikIndex;
            public bool tučne;

            public DilciKrok()
            {
            }

            public DilciKrok(Clovek clovek, Delegat zpet, Delegat vpred)
            {
                SetClovekBezObrazku(clovek);
                this.zpet = zpet;
                this.vpred = vpred;
            }

            /// <summary>
            /// Uloží kopii osoby bez obrázků.
            /// </summary>
            public void SetClovekBezObrazku(Clovek clovek)
            {
                ArrayList obrazky = clovek.obrazky;
                clovek.obrazky = null;
                try
                {
                    this.clovek = (Clovek)Static.Kopiruj(clovek);
                }
                finally
                {
                    clovek.obrazky = obrazky;
                }
            }

            public void PridejVztah(Vztah vztah)
            {
                vztahy.Add(Static.Kopiruj(vztah));
            }

            public void UlozPoziciBoldVelik(Clovek clovek, Delegat zpet, Delegat vpred)
            {
                cislo = clovek.cislo;
                x = clovek.x;
                y = clovek.y;
                velikIndex = clovek.prep.VelikostIndex;
                tučne = clovek.prep.tucne;
                this.zpet = zpet;
                this.vpred = vpred;
            }
        }
    }
}
