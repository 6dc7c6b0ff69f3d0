/*
 * Shared types for the family-tree model: enums for gender, relationship kind, alignment and
 * indexes into a person's value rows, a repaint delegate, the Vztah relationship record between
 * two partners, and UrcovatVztah, which holds the state of a mode in which the user clicks a
 * person to finish a relationship action. UrcovatVztah keeps the status-bar hint and the cursors
 * in step with that mode each time it is read or changed. When the move of a relationship is
 * cancelled, it adds the held relationship back into the database and redraws.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using Rodokmen2;

namespace Rodokmen2
{
    public enum Pohlavi { muz, zena, zvire, nezname }

    public enum TypVztahu { neni, manzelstvi, rozvedeni, zasnoubeni, zijiSpolu, jiny, specialni, vyhozena }

    public enum Zarovnani { vlevo, naStred, vpravo }

    /// <summary>
    /// Řádky hodnot osoby (index do hodnotyStr a vykreslit), viz Popisky.vlastOsoby.
    /// </summary>
    public enum Radky { jmeno = 1, rodnePrijmeni = 3, pravni = 4 }

    /// <summary>
    /// Sloupce pole vykreslit: 0 textové hodnoty.
    /// </summary>
    public enum Sloupce { zacatek = 0 }

    public delegate void PrekreslitVlastnostiHandler();

    [Serializable]
    public class Vztah
    {
        public int partner1, partner2;
        public TypVztahu typ;
        public Zarovnani zarovnani;
        /// <summary>
        /// Starts as black; the copy constructor copies it, and the main constructor keeps the
        /// default.
        /// </summary>
        public Color barva = Color.Black;

        public string[] hodnotyStr = new string[4];//0-Souřadnice horního kolena = 1-Souřadnice dolního kolena = 2-Délka horního kolena = 3-Délka dolního kolena
        public bool[] zobrazit = new bool[6];//0-Zobrazit horní kolenka=1-Zobrazit dolní kolenka=2-Zobrazit šipku z partnera 1 do kolena=3-Zobrazit šipku z partnera 2 do kolena=4-Zobrazit šipku z kolena k partnerovi 1=5-Zobrazit šipku z kolena k partnerovi 2

        /// <summary>
        /// Defaults to the shared Static.nekonecno instance; only the copy constructor builds a
        /// separate Obrazek.
        /// </summary>
        public Obrazek ikona = Static.nekonecno;

        public Vztah(int partner1, int partner2, TypVztahu typ, Zarovnani zarovnani)
        {
            this.partner1 = partner1;
            this.partner2 = partner2;
            this.typ = typ;
            this.zarovnani = zarovnani;

            // Without this loop the strings would be null; the flag loop only restates the false
            // values that a new bool array already holds.
            for (int i = 0; i < 4; ++i) hodnotyStr[i] = "";
            for (int i = 0; i < 6; ++i) zobrazit[i] = false;
        }

        public Vztah(Vztah vztah)
        {
            partner1 = vztah.partner1;
            partner2 = vztah.partner2;
            typ = vztah.typ;
            zarovnani = vztah.zarovnani;
            barva = vztah.barva;

            // Clone gives the copy its own arrays, so changing an entry of hodnotyStr or zobrazit
            // on one Vztah leaves the other unchanged.
            hodnotyStr = (string[])vztah.hodnotyStr.Clone();
            zobrazit = (bool[])vztah.zobrazit.Clone();
            // A new Obrazek is constructed from the source icon instead of sharing the reference.
            ikona = new Obrazek(vztah.ikona);
        }
    }

    [Serializable]
    public class UrcovatVztah
    {
        private bool urcovat;
        public enum UrcovatVztahTyp { partner = 1, predek = 2, pridatSpecVztahCarou = 3, odebratSpecVztah = 4, pridatSpecVztahNekonecnem = 5, premisteniSpecOdkud = 6, premisteniSpecKam = 7 }

        public UrcovatVztahTyp typ;
        /// <summary>
        /// Excluded from serialization, unlike databaze, so a deserialized instance holds null
        /// here.
        /// </summary>
        [NonSerialized]
        private FormChild formChild;
        public int zdroj;

        public Vztah premistovanyVztah;//pokud se vztah zde přechovává při přemísťování nemělo by se stát, že by tato proměnná měla hodnotu, ale vztah by se nepřesunul. Pak se vztah přidá a proměnná se vynuluje.
        private Datab databaze;

        public UrcovatVztah(FormChild formChild, Datab databaze)
        {
            urcovat = false;
            this.formChild = formChild;
            this.databaze = databaze;
        }

        /// <summary>
        /// Reading also calls UrcovatZmeneno, so every read rewrites the status-bar hint and the
        /// cursors.
        /// </summary>
        public bool Urcovat
        {
            get 
            {
                UrcovatZmeneno();
                return urcovat;
            }
            set
            {
                
                // Applies only when an active premisteniSpecKam mode is being switched off while a
                // relationship is still held: that relationship is added back through databaze and
                // the diagram is redrawn, so cancelling a move does not lose it.
                if(typ==UrcovatVztahTyp.premisteniSpecKam && premistovanyVztah!=null && value==false && urcovat)
                {
                    databaze.pridejVztah(premistovanyVztah);
                    databaze.Prekresli(true);
                }

                // Assigned only after the check above, which needs the old value.
                urcovat = value; 
                UrcovatZmeneno();
            }
        }

        /// <summary>
        /// When the mode is on, remove and move modes get their own hints and every other type gets
        /// a generic one; the panel cursor becomes No and the person cursors become Hand. When it
        /// is off, the hint is cleared and all cursors return to Default.
        /// </summary>
        public void UrcovatZmeneno()
        {
            if (urcovat)
            {
                if(typ==UrcovatVztahTyp.odebratSpecVztah)
                {
                    formChild.statusBarText.SetNapoveda("Teď klikněte na člověka, se kterým se má vztah zrušit. Pro zrušení klikněte do bílé plochy nebo stiskněte ESC.", true);
                }
                else if (typ == UrcovatVztahTyp.premisteniSpecOdkud)
                {
                    formChild.statusBarText.SetNapoveda("Teď klikněte na člověka, kam nyní vztah vede. Tímto určíte, který vztah se bude přemisťovat. Pro zrušení klikněte do bílé plochy nebo stiskněte ESC.", true);
                }
                else if (typ == UrcovatVztahTyp.premisteniSpecKam)
                {
                    formChild.statusBarText.SetNapoveda("Klikněte na člověka, kam má vztah nově vést Pro zrušení klikněte do bílé plochy nebo stiskněte ESC.", true);
                }
                else
                {
                    formChild.statusBarText.SetNapoveda("Teď klikněte na člověka, kam má nový vztah vést. Pro zrušení klikněte do bílé plochy nebo stiskněte ESC.", true);
                }
                formChild.panel.Cursor = Cursors.No;
                // Goes through formChild.databaze, not the databaze field passed to the
                // constructor.
                formChild.databaze.NastavKurzory(Cursors.Hand);
            }
            else
            {
                formChild.statusBarText.SetNapoveda("", false);
                formChild.panel.Cursor = Cursors.Default;
                formChild.databaze.NastavKurzory(Cursors.Default);
            }
        }
    }
}
