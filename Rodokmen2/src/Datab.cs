/*
 * Keeps the people of one family-tree document in a fixed array indexed by position, and keeps a
 * list of relationships that refer to people by those positions. Both stay consistent as people
 * are added, removed, pasted or restored. Removing a person shifts later entries down and
 * renumbers references; restoring one shifts entries up. Removal and paste are recorded as a Krok
 * of DilciKrok items whose zpet/vpred delegates point back at methods here, and undo replays them
 * in reverse while redo replays them forward. Redraw requests queue up through PridatKPrekresleni
 * until Prekresli flushes them, and SeznamyPartneru rebuilds the partner and child lists that the
 * drawing and ancestry code read.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Rodokmen2
{
    public class Datab
    {        
        /// <summary>
        /// Serializable container for copied people and relationships. Each add stores what
        /// Static.Kopiruj returns rather than the live object passed in.
        /// </summary>
        [Serializable]
        public class Schranka
        {
            public void PridejCloveka(Clovek clovek)
            {
                osoby.Add(Static.Kopiruj(clovek));
            }

            public void PridejVztah(Vztah vztah)
            {
                vztahy.Add(Static.Kopiruj(vztah));
            }

            /// <summary>
            /// Copied people keep their source cislo, partner and predek numbers, so
            /// VlozZClipBoardu can remap them to new positions.
            /// </summary>
            public ArrayList osoby = new ArrayList();
            public ArrayList vztahy = new ArrayList();
        }

    #region premenne

        /// <summary>
        /// Backing delegate for the event below. The constructor subscribes to it directly, and
        /// PrekreslitVlast invokes it.
        /// </summary>
        private PrekreslitVlastnostiHandler prekreslitVlastnostiHandler;
        public event PrekreslitVlastnostiHandler PrekreslitVlastnosti
        {
            // Synchronized accessors lock on this instance while the handler list is combined or
            // removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            { prekreslitVlastnostiHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            { prekreslitVlastnostiHandler -= value; }
        }

        private bool ZobrazenPanelRychlaZmena = false;
        /// <summary>
        /// Setting the value also calls formChild.ObsluhaNabidek, so the menus follow the
        /// quick-change panel state. NastavDostupnostTlacitekVlozitAtdCloveci reads this value to
        /// disable copy, paste and edit while the panel is shown.
        /// </summary>
        public bool zobrazenPanelRychlaZmena
        {
            get
            {
                return ZobrazenPanelRychlaZmena;
            } 
            set
            {
                ZobrazenPanelRychlaZmena = value;
                formChild.ObsluhaNabidek();
            }
        }
        public bool dataZmenena = false; // vznamena ulozeno/neulozeno
        public bool nejakaZmena = false; // vyznamena otevreno/novy/zavreno

        /// <summary>
        /// Relationship objects. Their partner1 and partner2 are positions in datab, so every
        /// insertion or removal of a person must renumber them.
        /// </summary>
        public ArrayList vztahy = new ArrayList();
        /// <summary>
        /// Fixed capacity of 100000 slots. Only entries 0 to pocet-1 are meaningful; slots above
        /// may still hold references left by shifting.
        /// </summary>
        private Clovek[] datab = new Clovek[100000];

        /// <summary>
        /// Number of valid entries in datab, and also the slot where the next person is appended.
        /// </summary>
        private int pocet = 0;
        public FormChild formChild;

        public UrcovatVztah urcovatVztah; // urcovani partnerskeho/specialniho vztahu

        /// <summary>
        /// Prefix of the one-time hint. The Vyblikej methods append the relationship kind to it.
        /// </summary>
        private string napovedaVztah = "Pomocí vlastností vztahů (nabídka člověk) je možné nastavit detailní informace o právě vloženém ";
        /// <summary>
        /// These flags make each relationship hint appear once. NovyClovek resets them when a
        /// document gets its first person.
        /// </summary>
        private bool vlozenPrvniPartnerskyVztah = false;
        private bool vlozenPrvniSpecialniVztah = false;

        /// <summary>
        /// Raised for the duration of PrekresliZoom.
        /// </summary>
        public bool ZakazEventKresleni = false;

        /// <summary>
        /// Positions queued for redraw, stored as boxed ints. Prekresli converts them, and
        /// VlozCloveka renumbers them when it inserts a person.
        /// </summary>
        private ArrayList prekreslitSeznam = new ArrayList();

        // pro navraty
        private ArrayList provedeneAkce = new ArrayList();
        /// <summary>
        /// Redo stack. PridejAkci empties it whenever a new action is recorded.
        /// </summary>
        private ArrayList akceVpred = new ArrayList();

    #endregion

    #region konstruktor

        public Datab(FormChild formChild, Vlastnosti vlast)
        {
            // urcovatVztah is created before formChild is stored, so it receives the form through
            // its own argument.
            urcovatVztah = new UrcovatVztah(formChild, this);
            this.formChild = formChild;
            // Subscribes to the backing field directly, bypassing the synchronized accessor.
            prekreslitVlastnostiHandler += vlast.Prepis;
        }

    #endregion

        /// <summary>
        /// Raises the properties-redraw event only when at least one handler is attached.
        /// </summary>
        public void PrekreslitVlast()
        {
            if (prekreslitVlastnostiHandler != null)
                prekreslitVlastnostiHandler();
        }

        /// <summary>
        /// While true, Prekresli draws only the symbol and description panels and skips connecting
        /// lines and the final KrPanel call.
        /// </summary>
        public bool presun = false;

    #region nejake udaje okna
        /// <summary>
        /// The asterisk is appended only on the first change after a save, so repeated calls do not
        /// add more asterisks to the title.
        /// </summary>
        public void DataZmenena()
        {
            if (!dataZmenena)
                formChild.Text = formChild.nastaveni.jmenoOriznute + "*";
            dataZmenena = true;
            nejakaZmena = true;
        }

        /// <summary>
        /// Restores the bare title and clears only dataZmenena; nejakaZmena stays set.
        /// </summary>
        public void DataUlozena()
        {
            dataZmenena = false;
            formChild.Text = formChild.nastaveni.jmenoOriznute;
        }

    #endregion nejake udaje okna


    #region vztahy

        /// <summary>
        /// Adds the given object itself, not a copy, and marks the document changed. It records no
        /// undo step and queues no redraw.
        /// </summary>
        public void pridejVztah(Vztah vztah)
        {
            vztahy.Add(vztah);
            DataZmenena();
        }

        /// <summary>
        /// Matches the pair in either order (see rovnostPartneru), and the kind must agree: special
        /// when vztahSpecialni is true, any other type when false. Only the first match is removed,
        /// and the return value tells whether one was found. Example: a stored relationship (3,7)
        /// of type specialni is removed by odeberVztah(7, 3, true).
        /// </summary>
        public bool odeberVztah(int partner1, int partner2, bool vztahSpecialni)
        {
            for (int i = 0; i < vztahy.Count; i++)
            {
                if (rovnostPartneru(i, partner1, partner2))
                {
                    if ((((Vztah)vztahy[i]).typ == TypVztahu.specialni && vztahSpecialni == true) ||
                         (((Vztah)vztahy[i]).typ != TypVztahu.specialni && vztahSpecialni == false))
                    {
                        vztahy.RemoveAt(i);
                        DataZmenena();
                        PrekreslitVlast();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adjusts relationships after person od has left the array: those touching od are dropped
        /// and indices above od drop by one. Example: with od = 5, a relationship (2,9) becomes
        /// (2,8).
        /// </summary>
        private void setrasejVztahy(int od)
        {
            for (int i = 0; i < vztahy.Count; i++)
            {
                if (((Vztah)vztahy[i]).partner1 == od || ((Vztah)vztahy[i]).partner2 == od)
                    vztahy.RemoveAt(i);
                if (((Vztah)vztahy[i]).partner1 > od)
                    ((Vztah)vztahy[i]).partner1--;
                if (((Vztah)vztahy[i]).partner2 > od)
                    ((Vztah)vztahy[i]).partner2--;
            }
        }

        /// <summary>
        /// Searches the same way as odeberVztah but returns a copy from KopirujVztah, so changing
        /// the result does not touch the stored list. It returns null when nothing matches.
        /// </summary>
        public Vztah existujeVztah(int partner1, int partner2, bool specialni)
        {
            for (int i = 0; i < vztahy.Count; i++)
            {
                if (rovnostPartneru(i, partner1, partner2))
                {
                    if ((((Vztah)vztahy[i]).typ == TypVztahu.specialni && specialni == true) ||
                        (((Vztah)vztahy[i]).typ != TypVztahu.specialni && specialni == false))
                    {
                        return KopirujVztah(i);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The two arrays are cloned, so the copy owns its own value strings and visibility flags.
        /// barva and ikona are assigned directly.
        /// </summary>
        public Vztah KopirujVztah(int i)
        {
            Vztah vztah = new Vztah(((Vztah)vztahy[i]).partner1, ((Vztah)vztahy[i]).partner2,
                ((Vztah)vztahy[i]).typ, ((Vztah)vztahy[i]).zarovnani);
            vztah.hodnotyStr = (string[])((Vztah)vztahy[i]).hodnotyStr.Clone();
            vztah.zobrazit = (bool[])((Vztah)vztahy[i]).zobrazit.Clone();
            vztah.barva = ((Vztah)vztahy[i]).barva;
            vztah.ikona = ((Vztah)vztahy[i]).ikona;
            return vztah;
        }

        /// <summary>
        /// The loop does not stop at the first hit. Every matching entry is replaced by the same
        /// vztah object, and each replacement marks the document changed and raises the properties
        /// event.
        /// </summary>
        public void upravVztah(int partner1, int partner2, Vztah vztah, bool specialni)
        {
            for (int i = 0; i < vztahy.Count; i++)
            {
                if (rovnostPartneru(i, partner1, partner2))
                {
                    if ((specialni && ((Vztah)vztahy[i]).typ == TypVztahu.specialni) ||
                        (!specialni && ((Vztah)vztahy[i]).typ != TypVztahu.specialni))
                    {
                        vztahy[i] = vztah;
                        DataZmenena();
                        PrekreslitVlast();
                    }
                }
            }
        }

        /// <summary>
        /// Order-independent pair test on entry i: (a,b) matches both (a,b) and (b,a).
        /// </summary>
        private bool rovnostPartneru(int i, int partner1, int partner2)
        {
            return (
                    (((Vztah)vztahy[i]).partner1 == partner1 && ((Vztah)vztahy[i]).partner2 == partner2)
                    ||
                    (((Vztah)vztahy[i]).partner1 == partner2 && ((Vztah)vztahy[i]).partner2 == partner1)
                    );
        }

    #endregion vztahy


    #region indexer, lidi

        /// <summary>
        /// Count of valid people; the indexer below is meaningful only for 0 to pocetLidi-1.
        /// </summary>
        public int pocetLidi
        {
            get
            { return pocet; }
        }

        /// <summary>
        /// Direct access to the array with no check against pocet.
        /// </summary>
        public Clovek this[int index]
        {
            get
            { return datab[index]; }
            set
            { datab[index] = value; }
        }

    #endregion indexer, lidi

        /// <summary>
        /// Shows the partner-relationship hint in the status bar the first time it is called. The
        /// hint appears again only after NovyClovek resets the flag.
        /// </summary>
        public void VyblikejNapoveduPartnerskyVztah()
        {
            if (!vlozenPrvniPartnerskyVztah)
            {
                formChild.statusBarText.SetNapoveda(napovedaVztah + "partnerském vztahu", true);
                vlozenPrvniPartnerskyVztah = true;
            }
        }

        /// <summary>
        /// Same one-time behaviour for the special-relationship hint.
        /// </summary>
        public void VyblikejNapoveduSpecialniVztah()
        {
            if (!vlozenPrvniSpecialniVztah)
            {
                formChild.statusBarText.SetNapoveda(napovedaVztah + "speciálním vztahu", true);
                vlozenPrvniSpecialniVztah = true;
            }
        }

        /// <summary> pridani clovka do databaze, obslouzi seznamy partneru, pridani panelu... vraci cislo noveho </summary>
        public int NovyClovek(Pohlavi pohlavi, int x, int y, int predek, int partner, Panel panel, Nastav nastaveni, bool oteviraniSouboru)
        {
            // The new person receives its own array position as its number and is appended at slot
            // pocet.
            datab[pocet] = new Clovek(pohlavi, x, y, predek, partner, panel, nastaveni, this, pocet);
            pocet++;
            // While a file is being opened, z-order, partner lists, hints and the changed flag are
            // left untouched.
            if (!oteviraniSouboru)
            {
                // Moves every symbol and description panel to the top of the z-order, so the new
                // person's other panels do not cover them.
                for (int i = 0; i < pocet; i++)
                {
                    datab[i].panely.panelZnak.BringToFront();
                    datab[i].panely.panelPopis.BringToFront();
                }
                SeznamyPartneru();
                // pocet == 1 means this is the document's first person. The hint text depends on
                // Registry.poVlozeniRychlaZmena, and the relationship hints are re-armed.
                if (pocet == 1)
                {
                    if (Registry.poVlozeniRychlaZmena == true)
                        formChild.statusBarText.SetNapoveda("Pomocí tohoto panelu (rychlá změna údajů) je možné změnit základní údaje. K detailní editaci požijde vlastnosti v nabídce člověk (kláv. zkratka Enter)", true);
                    else
                        formChild.statusBarText.SetNapoveda("Údaje je možné editovat pomocí rychlé změny (kláv. zkratka F2) nebo vlastností v nabídce člověk (Enter)", true);
                    vlozenPrvniPartnerskyVztah = false;
                    vlozenPrvniSpecialniVztah = false;
                }
                DataZmenena();
            }
            // pocet was already incremented, so the new person's index is pocet-1.
            return pocet-1;
        }

        /// <summary>
        /// Same z-order pass as in NovyClovek, available on its own.
        /// </summary>
        public void panelyZnakPopisDopredu()
        {
            for (int i = 0; i < pocet; i++)
            {
                datab[i].panely.panelZnak.BringToFront();
                datab[i].panely.panelPopis.BringToFront();
            }
        }

    #region odstraneni cloveka

        /// <summary>
        /// Removes every selected person as a single undoable action whose sub-steps are gathered
        /// from each removal. When zadatPotvrzeni is false, no dialog is shown.
        /// </summary>
        public void OdstranOznacene(bool zadatPotvrzeni)
        {
            if (OznacenoPocet() == 0)
                return;

            Krok krok = new Krok("Vyjmutí osob" + (OznacenoPocet() == 1 ? "y" : ""));

            string textZpravy;
            if (OznacenoPocet() == 1)
            {
                textZpravy = "Opravdu chcete odstranit tuto osobu?";
                krok.nazev = "Ostranění osoby";
            }
            else
            {
                textZpravy = "Opravdu chcete odstranit všechny označené osoby?";
                krok.nazev = "Ostranění osob";
            }
            // Short-circuit: MessageBox.Show runs only when confirmation is requested.
            if (zadatPotvrzeni == false || MessageBox.Show(
                textZpravy, "Odstranění", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Open quick-edit panels are closed first, keeping their data. If that throws,
                // nothing is removed and no action is recorded.
                try{
                    ZrusPanelyPrepisPolozku(true);}
                catch { return; }
                // pocetLidi is re-read on each pass because every removal shrinks the array.
                for (int i = 0; i < pocetLidi; i++)
                {
                    if (datab[i].Oznaceno)
                    {
                        Pridej(krok.dilciKroky, OdstranCloveka(i));
                        i--; // jeden clovek se vyjma a dalsi kroky misto nej zebere
                    }
                }
                // All removals end up in one Krok, so a single undo restores every person removed
                // here.
                PridejAkci(krok);
            }
        }

        /// <summary>
        /// Appends every item of zdroj to cil, keeping their order.
        /// </summary>
        private void Pridej(ArrayList cil, ArrayList zdroj)
        {
            for (int i = 0; i < zdroj.Count; i++)
            {
                cil.Add(zdroj[i]);
            }
        }

        /// <summary>
        /// Removes person cislo and returns the sub-steps that reverse it. In order, it queues
        /// affected people for redraw, detaches the person's panels, re-links partners and
        /// children, removes relationships, and finally shifts the array and renumbers references.
        /// </summary>
        private ArrayList OdstranCloveka(int cislo)
        {
            // kroky - zmena bold atd.
            if (datab[cislo].predek != -1)
            {
                // The ancestor is queued under the index it will have after the shift below, since
                // positions above cislo drop by one. Example: removing 4 with ancestor 9 queues 8.
                int p = datab[cislo].predek;
                PridatKPrekresleni(p > cislo ? p - 1 : p);
            }
            // Starts at 1 because Partneri puts the person itself at position 0 of its partner
            // list.
            for (int i = 1; i < datab[cislo].pocetPartneru; i++)
            {
                int part = datab[cislo].partneri[i];
                PridatKPrekresleni(part > cislo ? part - 1 : part);
            }
            for (int i = 0; i < datab[cislo].potomci.Length; i++)
            {
                int p = datab[cislo].potomci[i];
                PridatKPrekresleni(p > cislo ? p - 1 : p);
            }

            // kroky
            ArrayList dilciKroky = new ArrayList();

            // Detaches all seven of the person's panels from the shared drawing panel.
            Panel panel = datab[cislo].panel;
            panel.Controls.Remove(this[cislo].panely.panelHorni);
            panel.Controls.Remove(this[cislo].panely.panelPopis);
            panel.Controls.Remove(this[cislo].panely.panelRovn);
            panel.Controls.Remove(this[cislo].panely.panelZnak);
            panel.Controls.Remove(this[cislo].panely.panelDolni);
            panel.Controls.Remove(this[cislo].panely.panelVztah);
            panel.Controls.Remove(this[cislo].panely.panelKPredkum);

            // odstranovani cloveka a jeho predka ves s potomky i s manzelkou
            int pocetPartneru; int[] partneri;
            // Partneri returns the connected partner group with cislo at position 0, so
            // pocetPartneru == 1 means the person has no partners.
            Partneri(cislo, out pocetPartneru, out partneri);
            if (pocetPartneru == 1)
            {
                // Without partners, the children whose predek is this person become roots (predek
                // = -1), and each change is recorded.
                Pridej(dilciKroky, OdstranPotomky(partneri[0]));   // odstraneni celeho rodu
            }
            else    // muz nebo mel vice manzelek
            {
                // With partners, the first partner loses its partner link and the group's
                // remaining partners are pointed at it. Example: removing A from group [A, B, C]
                // leaves B.partner = -1 and C.partner = B. Each sub-step is recorded before its
                // field changes, with UpravKrokBezObrazku in both directions.
                dilciKroky.Add(new Krok.DilciKrok(datab[partneri[1]], UpravKrokBezObrazku, UpravKrokBezObrazku));
                datab[partneri[1]].partner = -1;

                for (int i = 2; i < pocetPartneru; i++)
                {
                    if (partneri[i] != partneri[1])
                    {
                        dilciKroky.Add(new Krok.DilciKrok(datab[partneri[i]], UpravKrokBezObrazku, UpravKrokBezObrazku));
                        datab[partneri[i]].partner = partneri[1];
                    }
                }
                // The removed person's children are handed to the first partner, so they stay
                // attached to the family.
                Pridej(dilciKroky, PrepisPotomky(partneri[0], partneri[1]));
            }
            // odebrani vztahu
            Krok.DilciKrok krokVztahy = new Krok.DilciKrok();
            // Undo re-adds these relationships and redo removes them again.
            krokVztahy.zpet = VlozKrok;
            krokVztahy.vpred = OdstranKrok;
            // For each other person, the special and the non-special relationship are copied into
            // the sub-step before being removed. Each odeberVztah call removes at most one match.
            for (int i = 0; i < pocetLidi; i++)
            {
                Vztah vztah = existujeVztah(cislo, i, true);
                if (vztah != null)
                    krokVztahy.vztahy.Add(vztah);
                odeberVztah(cislo, i, true);

                vztah = existujeVztah(cislo, i, false);
                if (vztah != null)
                    krokVztahy.vztahy.Add(vztah);
                odeberVztah(cislo, i, false);
            }
            dilciKroky.Add(krokVztahy);

            // konecne smazani cloveka (z pole, naposled kviuli referenci)
            Krok.DilciKrok krokClovek = new Krok.DilciKrok();
            // Added last, so undo, which replays in reverse, reinserts the person before the
            // relationship and link steps that refer to its index.
            krokClovek.clovek = datab[cislo];
            krokClovek.vpred = OdstranKrok;
            krokClovek.zpet = VlozKrok;
            dilciKroky.Add(krokClovek);

            // partneri[0] equals cislo. The array is shifted first and the relationships second,
            // and both apply the same renumbering.
            SetrasaniDatab(partneri[0]);
            setrasejVztahy(partneri[0]);

            DataZmenena();
            PrekreslitVlast();
            // Draws the queued people, whose indices were already adjusted for the shift.
            Prekresli(false);
            return dilciKroky;
        }

        /// <summary>
        /// Deletes slot odkud by moving the later entries down one place. References above odkud
        /// drop by one: for entries before odkud when above it, and for moved entries when at or
        /// above it. Example: removing 2 of 5 moves datab[3] to slot 2 with cislo 3→2 and a partner
        /// of 4 becoming 3.
        /// </summary>
        private void SetrasaniDatab(int odkud)
        {
            for (int i = 0; i < odkud; i++)
            {
                if (datab[i].partner > odkud)
                    datab[i].partner--;
                if (datab[i].predek > odkud)
                    datab[i].predek--;
            }
            for (int i = odkud; i < pocet-1 ; i++)
            {
                datab[i] = datab[i + 1];
                datab[i].cislo--;
                if (datab[i].partner >= odkud)
                    datab[i].partner--;
                if (datab[i].predek >= odkud)
                    datab[i].predek--;
            }
            // The count drops before the partner lists are rebuilt, so SeznamyPartneru sees only
            // the remaining people.
            pocet--;
            SeznamyPartneru();
        }

        /// <summary>
        /// Turns every child of cislo into a root (predek = -1). A sub-step is recorded before each
        /// change.
        /// </summary>
        private ArrayList OdstranPotomky(int cislo)
        {
            ArrayList dilciKroky = new ArrayList();
            for (int i = 0; i < pocet; i++)
            {
                if (datab[i].predek == cislo)
                {
                    dilciKroky.Add(new Krok.DilciKrok(datab[i], UpravKrokBezObrazku, UpravKrokBezObrazku));
                    datab[i].predek = -1;
                }
            }
            return dilciKroky;
        }

        /// <summary>
        /// Moves every child of odkud to kam and records each change, as OdstranPotomky does.
        /// </summary>
        private ArrayList PrepisPotomky(int odkud, int kam)
        {
            ArrayList dilciKroky = new ArrayList();
            for (int i = 0; i < pocet; i++)
            {
                if (datab[i].predek == odkud)
                {
                    dilciKroky.Add(new Krok.DilciKrok(datab[i], UpravKrokBezObrazku, UpravKrokBezObrazku));
                    datab[i].predek = kam;
                }
            }
            return dilciKroky;
        }

        #endregion odstraneni cloveka


    #region seznamy lidi

        /// <summary>
        /// Gathers the partner group connected to cislo by partner links. It follows each member's
        /// own partner and anyone whose partner is that member, and the loop bound grows as members
        /// are found. Example: with B.partner = A and C.partner = A, the call for A gives [A, B, C]
        /// and pocet 3. The out parameter pocet shadows the field, which is reached as this.pocet.
        /// The result array holds 1000 slots.
        /// </summary>
        public void Partneri(int cislo, out int pocet, out int[] partneri)
        {
            partneri = new int[1000];
            partneri[0] = cislo;
            pocet = 1;
            if (datab[cislo].partner != -1)
            {
                partneri[1] = datab[cislo].partner;
                pocet++;
            }
            for (int clovek = 0; clovek < pocet; clovek++)
            {
                // The clovek > 0 test skips position 0, whose partner was already added before the
                // loop.
                if (datab[partneri[clovek]].partner != -1 && clovek > 0 &&
                    NeobsahujePartnera(datab[partneri[clovek]].partner, partneri, pocet))
                {
                    partneri[pocet] = datab[partneri[clovek]].partner;
                    pocet++;
                }
                for (int part = 0; part < this.pocet; part++)
                {
                    if (datab[part].partner == partneri[clovek] &&
                        NeobsahujePartnera(part, partneri, pocet))
                    {
                        partneri[pocet] = part;
                        pocet++;
                    }
                }
            }
        }

        /// <summary>
        /// Ancestors found by walking predek links through whole partner groups. It starts from the
        /// person's group (or the person alone), and for each listed person adds the partner group
        /// of that person's ancestor. The person's own group is removed at the end. It reads the
        /// precomputed partneri and pocetPartneru, so SeznamyPartneru must be current.
        /// </summary>
        public ArrayList Predci(int cislo, bool zakladPartneri)
        {
            ArrayList seznam = new ArrayList();
            if (zakladPartneri)
                for (int i = 0; i < datab[cislo].pocetPartneru; i++)
                    seznam.Add(datab[cislo].partneri[i]);
            else
                seznam.Add(cislo);
            for (int i = 0; i < seznam.Count; i++)
            {
                if (datab[(int)seznam[i]].predek != -1)
                    for (int j = 0; j < datab[datab[(int)seznam[i]].predek].pocetPartneru; j++)
                        if (!seznam.Contains(datab[datab[(int)seznam[i]].predek].partneri[j]))
                            seznam.Add(datab[datab[(int)seznam[i]].predek].partneri[j]);
            }
            for (int i = 0; i < datab[cislo].pocetPartneru; i++)
                seznam.Remove(datab[cislo].partneri[i]);
            return seznam;
        }

        /// <summary>
        /// Children of any member of the person's partner group, without duplicates. Example: the
        /// group [A, B] with children of both returns each child once.
        /// </summary>
        public ArrayList Potomci(int clovek)
        {
            ArrayList seznam = new ArrayList();
            for (int i = 0; i < datab[clovek].pocetPartneru; i++)
            {
                int partner = datab[clovek].partneri[i];
                for (int p = 0; p < pocetLidi; p++)
                {
                    if (datab[p].predek == partner && !seznam.Contains(p))
                        seznam.Add(p);
                }
            }
            return seznam;
        }

        /// <summary>
        /// Returns true when partner is absent from the first pocet entries of partneri.
        /// </summary>
        private bool NeobsahujePartnera(int partner, int[] partneri, int pocet)
        {
            for (int i = 0; i < pocet; i++)
                if (partneri[i] == partner)
                    return false;
            return true;
        }

        private int[] PotomciPole(int clovek)
        {
            // pole only supplies the element type int for ArrayList.ToArray(Type), which yields an
            // int[].
            int[] pole = new int[] { 1 }; // jen pro ziskani typu prvku
            return (int[])Potomci(clovek).ToArray(pole.GetType().GetElementType());
        }

    #endregion seznamy lidi


    #region prekresleni

        /// <summary>
        /// Queues every person and then does a complete redraw.
        /// </summary>
        public void PrekresliVsechnyOsoby()
        {
            for (int i = 0; i < pocet; i++)
                PridatKPrekresleni(i);
            Prekresli(true);
        }

        /// <summary>
        /// Turns the queue into one flag per person, so duplicates collapse and out-of-range
        /// entries are ignored, such as indices left by a removal. The queue is cleared only after
        /// drawing.
        /// </summary>
        public void Prekresli(bool kompletne)
        {
            bool[] prekreslit = new bool[pocetLidi];
            for (int i = 0; i < pocetLidi; i++)
                prekreslit[i] = false;

            for (int i = 0; i < prekreslitSeznam.Count; i++)
            {
                int index = System.Convert.ToInt32(prekreslitSeznam[i]);
                if (index >= 0 && index < pocet)
                    prekreslit[index] = true;
            }
            
            Prekresli(prekreslit, kompletne);
            prekreslitSeznam.Clear();
        }

        /// <summary>
        /// Works in stages: reset every drawn flag, invalidate the connecting lines of each flagged
        /// person's partner group, draw symbol and description, then draw lines unless presun is
        /// set. kompletne is passed negated to KrZnak and KrPopis.
        /// </summary>
        private void Prekresli(bool[] prekreslit, bool kompletne)
        {
            for (int i = 0; i < pocetLidi; i++)
                datab[i].NastavitPriznakyNenakresleno();

            for (int i = 0; i < pocetLidi; i++)
            {
                if (prekreslit[i])
                {
                    for (int p = 0; p < this[i].pocetPartneru; p++)
                        this[this[i].partneri[p]].ZneplatniSpojCaru();
                }
            }
            for (int i = 0; i < pocetLidi; i++)
            {
                if (prekreslit[i])
                {
                    datab[i].KrZnak(datab[i].panely.panelZnak.CreateGraphics(), !kompletne, true);
                    datab[i].KrPopis(datab[i].panely.panelPopis.CreateGraphics(), !kompletne, true);
                }
            }
            if (presun == false) // kresleni cary se opetovne smysluplne nuti behem presouvani
            {
                for (int i = 0; i < pocetLidi; i++)
                    if (prekreslit[i])
                        datab[i].KrRovn(datab[i].panely.panelRovn.CreateGraphics(), true);

                for (int i = 0; i < pocetLidi; i++)
                {
                    if (prekreslit[i])
                    {
                        datab[i].KrHorni(datab[i].panely.panelHorni.CreateGraphics(), true);
                        // The ancestor's connecting line is redrawn only while its
                        // panelRovnNakreslen is still false after the reset at the top. Its
                        // group's lines are invalidated first.
                        if (datab[i].predek != -1)
                        {
                            if (datab[datab[i].predek].panelRovnNakreslen == false)
                            {
                                for (int p = 0; p < datab[datab[i].predek].pocetPartneru; p++)
                                    datab[datab[datab[i].predek].partneri[p]].ZneplatniSpojCaru();
                                datab[datab[i].predek].KrRovn(datab[datab[i].predek].panely.panelRovn.CreateGraphics(), false);
                            }
                        }
                    }
                }
                formChild.KrPanel(null, 0, 0);
            }
        }

        /// <summary>
        /// Used after a zoom change. The paint flag is held for the duration, every person's panels
        /// are cleared, the drawing panel is painted white, and everyone is redrawn completely.
        /// </summary>
        public void PrekresliZoom()
        {
            ZakazEventKresleni = true;
            bool[] prekreslit = new bool[pocetLidi];
            for (int i = 0; i < pocetLidi; i++)
            {
                datab[i].SmazPanely();
                prekreslit[i] = true;
            }
            // using disposes the Graphics as soon as the clear is done.
            using (Graphics g = formChild.panel.CreateGraphics()) g.Clear(Color.White);
            Prekresli(prekreslit, true);
            ZakazEventKresleni = false;
        }

        /// <summary>
        /// Only queues the index; nothing is drawn until Prekresli runs.
        /// </summary>
        public void PridatKPrekresleni(int cislo)
        {
            prekreslitSeznam.Add(cislo);
        }

    #endregion prekresleni


    #region znaceni osob

        /// <summary>
        /// Queues the selected people and redraws them without a complete redraw.
        /// </summary>
        public void PrekresliOznacene()
        {
            for (int i=0; i<pocet; i++)
                if (datab[i].Oznaceno)
                    PridatKPrekresleni(i);
            Prekresli(false);
        }

        public void OznacenymZneviditelniCary()
        {
            for (int i = 0; i < pocetLidi; i++)
                if (datab[i].Oznaceno)
                    datab[i].ZneviditelniCary();
        }

        /// <summary>
        /// Clears the selection flags but does not redraw.
        /// </summary>
        public void Odznacit()
        {
            for (int i = 0; i < pocet; i++)
                datab[i].Oznaceno = false;
        }

        /// <summary>
        /// Selects only cislo and clears every other person; a value outside 0 to pocet-1 leaves
        /// nobody selected.
        /// </summary>
        public void OdznacitKrome(int cislo)
        {
            for (int i = 0; i < pocet; i++)
                if (i == cislo)
                    datab[i].Oznaceno = true;
                else
                    datab[i].Oznaceno = false;
        }

        /// <summary>
        /// Closes each person's open quick-edit panel. zachovatUdaje is passed to Zrusit.
        /// </summary>
        public void ZrusPanelyPrepisPolozku(bool zachovatUdaje)
        {
            for (int i = 0; i < pocet; i++)
                if (datab[i].zobrazenPanel)
                    datab[i].panelPrepisPolozku.Zrusit(zachovatUdaje);
        }

        /// <summary>
        /// The local pocet shadows the field, so the loop bound uses this.pocet.
        /// </summary>
        public int OznacenoPocet()
        {
            int pocet = 0;
            for (int i = 0; i < this.pocet; i++)
                if (datab[i].Oznaceno)
                    pocet++;
            return pocet;
        }

        /// <summary>
        /// vraci true v pripade, ze je alespon jeden oznacen
        /// </summary>
        public bool OznacenNekdo()
        {
            // Stops at the first selected person found.
            for (int i = 0; i < this.pocet; i++)
                if (datab[i].Oznaceno)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns at the second selected person, without counting the rest.
        /// </summary>
        public bool OznaceniAlesponDva()
        {
            bool prvni = false;
            for (int i=0; i<this.pocet; i++)
                if (datab[i].Oznaceno)
                {
                    if (prvni)
                        return true;
                    prvni = true;
                }
            return false;
        }

        #endregion znaceni osob


    #region presuny lidi

        /// <summary>
        /// Snapshots position, bold and size of each selected person. UpravKrokPoziceBoldVelik
        /// swaps these values in both directions, so the step must be built before the change it
        /// will undo.
        /// </summary>
        public Krok KrokZOznacenych(string nazev)
        {
            Krok krok = new Krok(nazev);
            for (int i = 0; i < pocet; i++)
                if (datab[i].Oznaceno)
                {
                    Krok.DilciKrok dilciKrok = new Krok.DilciKrok();
                    dilciKrok.UlozPoziciBoldVelik(datab[i], UpravKrokPoziceBoldVelik, UpravKrokPoziceBoldVelik);
                    krok.dilciKroky.Add(dilciKrok);
                }

            return krok;
        }

        /// <summary>
        /// Adds the offset to the model coordinates of the selected people without redrawing.
        /// DataZmenena runs once per person, so the document is marked changed whenever it has
        /// anyone, even with nobody selected.
        /// </summary>
        public void PosunOznacene(int x, int y)
        {
            for (int i=0; i<this.pocet; i++)
            {
                if (datab[i].Oznaceno)
                {
                    datab[i].x += x;
                    datab[i].y += y;
                }
                DataZmenena();
            }
        }

        /// <summary>
        /// Grows the base panel so every person keeps at least 300 units from the left and top
        /// edges, and at least 400 from the right and bottom base size. Example: a person at x =
        /// 120 gives vlevoVelikost 180, so the width grows by 180 and everyone moves right by 180.
        /// With width 2000, a person at x = 1700 exceeds 1600 by 100, which gives vpravoVelikost
        /// 100.
        /// </summary>
        public void KontrolaPozice()
        {
            // Returns early on an empty document because the settings and panel are read through
            // datab[0].
            if (pocetLidi == 0)
                return;
            int vlevoVelikost = 0;
            int vpravoVelikost = 0;
            int nahoreVelikost = 0;
            int doleVelikost = 0;
            int minMezeraOdOkraje = 300;
            for (int i = 0; i < pocet; i++)
            {
                if (datab[i].x < minMezeraOdOkraje)
                    vlevoVelikost = (vlevoVelikost > minMezeraOdOkraje - datab[i].x ? vlevoVelikost : minMezeraOdOkraje - datab[i].x);
                if (datab[i].y < minMezeraOdOkraje)
                    nahoreVelikost = (nahoreVelikost > minMezeraOdOkraje - datab[i].y ? nahoreVelikost : minMezeraOdOkraje - datab[i].y);
                if (datab[i].x > datab[0].prep.nastaveni.velikostPaneluZakladni.Width - (minMezeraOdOkraje + 100))
                    vpravoVelikost = (vpravoVelikost > datab[i].x - 
                        (datab[0].prep.nastaveni.velikostPaneluZakladni.Width - (minMezeraOdOkraje + 100)) ? 
                        vpravoVelikost : datab[i].x - (datab[0].prep.nastaveni.velikostPaneluZakladni.Width - (minMezeraOdOkraje + 100)));
                if (datab[i].y > datab[0].prep.nastaveni.velikostPaneluZakladni.Height - (minMezeraOdOkraje + 100))
                    doleVelikost = (doleVelikost > datab[i].y - 
                        (datab[0].prep.nastaveni.velikostPaneluZakladni.Height - (minMezeraOdOkraje + 100)) ? 
                        doleVelikost : datab[i].y - (datab[0].prep.nastaveni.velikostPaneluZakladni.Height - (minMezeraOdOkraje + 100)));
            }
            datab[0].prep.nastaveni.velikostPaneluZakladni.Width += vlevoVelikost + vpravoVelikost;
            datab[0].prep.nastaveni.velikostPaneluZakladni.Height += nahoreVelikost + doleVelikost;
            datab[0].panel.Size = datab[0].prep.nastaveni.VelikostPaneluPrepoctena;

            ((FormChild)datab[0].panel.Parent).AutoScrollPosition = new Point(
                Math.Abs(((FormChild)datab[0].panel.Parent).AutoScrollPosition.X) + 
                datab[0].prep.pozice(vpravoVelikost), 
                Math.Abs(((FormChild)datab[0].panel.Parent).AutoScrollPosition.Y) +
                datab[0].prep.pozice(doleVelikost));

            for (int i=0; i<pocet; i++)
            {
                datab[i].x += vlevoVelikost;
                datab[i].y += nahoreVelikost;
            }
            // Stored undo positions get the same shift, so undoing a move afterwards does not
            // throw people back by the margin.
            PosunLidiVAkcichZpet(vlevoVelikost, nahoreVelikost);

            if (vlevoVelikost != 0 || vpravoVelikost != 0 || doleVelikost != 0 || nahoreVelikost != 0)
                PrekresliVsechnyOsoby();
        }

        /// <summary>
        /// The partner groups are all computed before any child array, because Potomci reads every
        /// person's partneri.
        /// </summary>
        public void SeznamyPartneru()
        {
            for (int i=0; i<pocet; i++)
                Partneri(i, out datab[i].pocetPartneru, out datab[i].partneri);
            for (int i = 0; i < pocet; i++)
                datab[i].potomci = PotomciPole(i);
        }

        /// <summary>
        /// Matches on the stored cislo, that is the person's number in the source document, not the
        /// clipboard position.
        /// </summary>
        private bool UlozenClovekVeSchrance(int cislo, ArrayList osoby)
        {
            for (int i = 0; i < osoby.Count; i++)
            {
                if (((Clovek)osoby[i]).cislo == cislo)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the selected people, cuts links to anyone not copied, then copies the
        /// relationships between copied pairs. The result becomes Static.schranka. A copy failure
        /// shows a message, and the loop goes on with the next person.
        /// </summary>
        public void UlozDoClipBoardu()
        {
            formChild.Cursor = Cursors.WaitCursor;

            Schranka nSchranka = new Schranka();
            
            for (int i = 0; i < pocetLidi; i++)
            {
                if (datab[i].Oznaceno)
                {
                    try
                    {
                        nSchranka.PridejCloveka(datab[i]);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Vybrané osoby nelze uložit do schránky.\n\n" + e.Message);
                    }
                }
            }

            for (int i = 0; i < nSchranka.osoby.Count; i++)
            {
                // vymaz referenci do cloveka, ktery nebude v databazi -> zustane z nej samotnej strom, nikdo neodkazuje do nej
                if (!UlozenClovekVeSchrance(((Clovek)nSchranka.osoby[i]).partner, nSchranka.osoby))
                    ((Clovek)nSchranka.osoby[i]).partner = -1;
                if (!UlozenClovekVeSchrance(((Clovek)nSchranka.osoby[i]).predek, nSchranka.osoby))
                    ((Clovek)nSchranka.osoby[i]).predek = -1;
            }
            // p starts at i, so each unordered pair is checked once. existujeVztah already returns
            // copies.
            for (int i = 0; i < nSchranka.osoby.Count; i++)
            {
                for (int p = i; p < nSchranka.osoby.Count; p++)
                {
                    int c1 = ((Clovek)nSchranka.osoby[i]).cislo;
                    int c2 = ((Clovek)nSchranka.osoby[p]).cislo;
                    Vztah vztah = existujeVztah(c1, c2, true); ;
                    if (vztah != null)
                        try { nSchranka.PridejVztah(vztah); }
                        catch (Exception ex) { MessageBox.Show("Vybrané osoby nelze uložit do schránky.\n\n" + ex.Message); }

                    vztah = existujeVztah(c1, c2, false);
                    if (vztah != null)
                        try { nSchranka.PridejVztah(vztah); }
                        catch (Exception ex) { MessageBox.Show("Vybrané osoby nelze uložit do schránky.\n\n" + ex.Message); }
                }
            }
            Static.schranka = nSchranka;

            // Re-enables paste now that the clipboard may hold people.
            NastavDostupnostTlacitekVlozitAtdCloveci();
            formChild.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Pastes at the top-left of the visible area and lets the conflict shifting below move the
        /// pasted group.
        /// </summary>
        public void VlozZClipBoarduBezPozice()
        {
            VlozZClipBoardu(
                formChild.LevyHorniRohPlochy(),
                true);
        }

        /// <summary>
        /// Pastes the clipboard so that its top-left person lands at bod. Example: people at
        /// (500,400) and (650,400) pasted at (100,50) land at (100,50) and (250,50).
        /// seznamNovychLidi maps each old cislo, up to maxCislo, to its new index.
        /// </summary>
        public void VlozZClipBoardu(Point bod, bool posouvat)
        {
            formChild.Cursor = Cursors.WaitCursor;
            Odznacit();
            Schranka schranka = Static.schranka;
            Point min = new Point();
            int maxCislo = 0;
            for (int i = 0; i < schranka.osoby.Count; i++) // minimum posouvani cloveka (umozni to tez vkladani i do jinych rodokmenu)
            {
                Clovek clovek = ((Clovek)schranka.osoby[i]);
                if (i == 0)
                    min = new Point(clovek.x, clovek.y);
                else
                {
                    min.X = Math.Min(min.X, clovek.x);
                    min.Y = Math.Min(min.Y, clovek.y);
                }
                maxCislo = Math.Max(maxCislo, clovek.cislo);
            }
            int[] seznamNovychLidi = new int[maxCislo + 1];

            int[] posouvaneOsoby = new int[schranka.osoby.Count];
            for (int i = 0; i < schranka.osoby.Count; i++)
            {
                Clovek clovek = (Clovek)schranka.osoby[i];
                int cislo = clovek.cislo;
                // Appended at the end of the array. predek and partner still hold clipboard
                // numbers until they are remapped further down.
                posouvaneOsoby[i] = seznamNovychLidi[cislo] =
                    NovyClovek(clovek, new Point(clovek.x - min.X + bod.X, clovek.y - min.Y + bod.Y));
                PridatKPrekresleni(posouvaneOsoby[i]);
            }

            // While any pasted person reports a conflict, the whole group moves 30 right, and also
            // 30 down when i % 10 == 0, the first round included; at most 300 rounds. Only c == 0
            // adds to posun, so it tracks one shift per round. Example: three conflicting rounds
            // give x+90 and y+30.
            if (posouvat)
            {
                int i = 0;
                bool konflikt = false;
                Size posun = new Size(0, 0);
                do
                {
                    konflikt = false;
                    for (int c = 0; c < posouvaneOsoby.Length; c++)
                        if (datab[posouvaneOsoby[c]].JsemVeVzdKonfliktu())
                            konflikt = true;
                    if (konflikt)
                        for (int c = 0; c < posouvaneOsoby.Length; c++)
                        {
                            datab[posouvaneOsoby[c]].x += 30;
                            posun.Width += 30 * (c == 0 ? 1 : 0);
                            if (i % 10 == 0)
                            {
                                datab[posouvaneOsoby[c]].y += 30;
                                posun.Height += 30 * (c == 0 ? 1 : 0);
                            }
                        }
                    i++;
                } while (konflikt == true && i < 300);

                // The shift is converted to screen units. The view scrolls along only when the
                // shift plus 100 would exceed the client area.
                Prepocty prep = datab[0].prep;
                posun.Width = prep.pozice(posun.Width);
                posun.Height = prep.pozice(posun.Height);
                if (posun.Width + 100 > formChild.ClientSize.Width ||
                    posun.Height + 100 > formChild.ClientSize.Height)
                {
                    Point p = formChild.AutoScrollPosition; // udaj je zaporny - po prepocitani - kladny
                    p.X = -p.X + posun.Width;
                    p.Y = -p.Y + posun.Height;
                    formChild.AutoScrollPosition = p;
                }
            }

            Krok akce = new Krok("Vložení ze schránky");
            // The pasted people occupy the last schranka.osoby.Count slots. Their links are
            // remapped, and each gets a sub-step: undo removes the person, and redo reinserts it
            // without renumbering, because appended people push no existing index.
            for (int i = pocet - schranka.osoby.Count; i < pocet; i++)
            {
                if (datab[i].predek != -1)
                    datab[i].predek = seznamNovychLidi[datab[i].predek];
                if (datab[i].partner != -1)
                    datab[i].partner = seznamNovychLidi[datab[i].partner];

                Krok.DilciKrok krok = new Krok.DilciKrok();
                krok.clovek = datab[i];
                krok.zpet = OdstranKrok;
                krok.vpred = VlozKrokBezPosunuVztahu;

                akce.dilciKroky.Add(krok);
            }
            SeznamyPartneru();

            {
                // One sub-step for all pasted relationships, each copied and remapped to the new
                // indices. It is recorded after the people, so undo removes the relationships
                // before the people.
                Krok.DilciKrok krok = new Krok.DilciKrok();
                krok.zpet = OdstranKrok;
                krok.vpred = VlozKrokBezPosunuVztahu;

                for (int i = 0; i < schranka.vztahy.Count; i++)
                {
                    Vztah vztah = new Vztah((Vztah)schranka.vztahy[i]);
                    vztah.partner1 = seznamNovychLidi[vztah.partner1];
                    vztah.partner2 = seznamNovychLidi[vztah.partner2];
                    vztahy.Add(vztah);

                    krok.PridejVztah(vztah);
                }
                akce.dilciKroky.Add(krok);
            }

            PridejAkci(akce);

            // Runs after the action is recorded, so its margin shift also moves the positions
            // stored in this new action.
            KontrolaPozice();

            for (int i = pocet - schranka.osoby.Count; i < pocet; i++)
                datab[i].Oznaceno = true;
            Prekresli(true);
            formChild.Cursor = Cursors.Default;

            DataZmenena();
        }

        /// <summary>
        /// Appends a copy of clovek at slot pocet. x and y are set after PrepisUdaje, so the given
        /// point is what remains. It returns the slot used and then increments pocet. Partner
        /// lists, z-order and the changed flag are left to the caller.
        /// </summary>
        private int NovyClovek(Clovek clovek, Point bod)
        {
            datab[pocet] = new Clovek(clovek.pohlavi, bod.X, bod.Y, clovek.predek, clovek.partner,
                formChild.panel, formChild.nastaveni, this, pocet);

            datab[pocet].PrepisUdaje(clovek, true);
            datab[pocet].x = bod.X;
            datab[pocet].y = bod.Y;

            return pocet++;
        }

        #endregion presuny lidi

    #region pridavani odebirani 

        /// <summary>
        /// Removes the stored person through OdstranCloveka, which also renumbers everything, and
        /// then removes each stored relationship by pair and kind.
        /// </summary>
        public void OdstranKrok(Krok.DilciKrok dilciKrok)
        {
            if (dilciKrok.clovek != null)
                OdstranCloveka(dilciKrok.clovek.cislo);
            for (int i = 0; i < dilciKrok.vztahy.Count; i++)
            {
                Vztah w = (Vztah)dilciKrok.vztahy[i];
                odeberVztah(w.partner1, w.partner2, w.typ == TypVztahu.specialni);
            }
        }
        
        /// <summary>
        /// Undo path for removals: reinserts at the stored position and renumbers existing
        /// references.
        /// </summary>
        public void VlozKrok(Krok.DilciKrok dilciKrok)
        {
            VlozKrokInterni(dilciKrok, true);
        }

        /// <summary>
        /// Reinserts the person before adding the relationships back, so they refer to valid
        /// positions again.
        /// </summary>
        private void VlozKrokInterni(Krok.DilciKrok dilciKrok, bool posouvatVztahy)
        {
            if (dilciKrok.clovek != null)
                VlozCloveka(dilciKrok.clovek, posouvatVztahy);
            for (int i = 0; i < dilciKrok.vztahy.Count; i++)
                pridejVztah((Vztah)dilciKrok.vztahy[i]);
        }

        /// <summary>
        /// Used when the inserted people go to the end of the array, where no existing index needs
        /// to move.
        /// </summary>
        public void VlozKrokBezPosunuVztahu(Krok.DilciKrok dilciKrok)
        {
            VlozKrokInterni(dilciKrok, false);
        }// pouze pri vkladani z clipbordu

        /// <summary>
        /// Reinserts clovek at its old index cislo and shifts later entries up. Example: with pocet
        /// 5 and cislo 2, pocet becomes 6 and slots 2 to 4 move to 3 to 5. NovyClovek then builds
        /// the person in slot 6 and returns 6, the new person is placed in slot 2, and pocet drops
        /// back to 6. The person's own predek and partner stay in the numbering from before its
        /// removal, which the shift restores.
        /// </summary>
        private void VlozCloveka(Clovek clovek, bool posouvatVztahy)
        {
            int cislo = clovek.cislo;

            pocet++;
            for (int i = pocet - 1; i > cislo; i--)
            {
                datab[i] = datab[i - 1];
            }
            // posunuti cisel do prekreslujiciho seznamu
            for (int i = 0; i < prekreslitSeznam.Count; i++)
            {
                int x = System.Convert.ToInt32(prekreslitSeznam[i]);
                if (x >= cislo)
                    prekreslitSeznam[i] = x + 1;
            }
            if (posouvatVztahy)
            {
                for (int i = 0; i < pocet; i++)
                {
                    // After the shift, slot cislo still points to the same object as slot cislo+1.
                    // Skipping it keeps that object from being renumbered twice. KontrolaCisla
                    // leaves -1 references unchanged.
                    if (i != cislo)
                    {
                        KontrolaCisla(ref datab[i].cislo, cislo);
                        KontrolaCisla(ref datab[i].partner, cislo);
                        KontrolaCisla(ref datab[i].predek, cislo);
                    }
                }
                for (int i = 0; i < vztahy.Count; i++)
                {
                    Vztah w = (Vztah)vztahy[i];
                    KontrolaCisla(ref w.partner1, cislo);
                    KontrolaCisla(ref w.partner2, cislo);
                }
            }
            int noveCislo = NovyClovek(clovek, new Point(clovek.x, clovek.y));
            clovek = datab[noveCislo];
            datab[cislo] = clovek;
            datab[cislo].cislo = cislo;
            // NovyClovek incremented pocet a second time, so one of the two increments is undone
            // here.
            pocet--;

            PridatKPrekresleni(cislo);
        }

        public void UpravKrokBezObrazku(Krok.DilciKrok dilciKrok)
        {
            UpravKrok(dilciKrok, false);
        }

        public void UpravKrokSObrazky(Krok.DilciKrok dilciKrok)
        {
            UpravKrok(dilciKrok, true);
        }
        
        /// <summary>
        /// Swaps the live data with the stored snapshot: the current state is copied, the stored
        /// state is written in, and the copy is kept in the step. This lets the same call serve as
        /// both undo and redo. Without images, the live images are carried into the incoming data
        /// and left out of the snapshot. Relationships are swapped the same way, matched by pair
        /// and kind.
        /// </summary>
        private void UpravKrok(Krok.DilciKrok dilciKrok, bool sObrazky)
        {
            if (dilciKrok.clovek != null)
            {
                int cislo = dilciKrok.clovek.cislo;
                PridatKPrekresleni(cislo); // musi zde, v metode volane rekurzivne nesmi byt -> jinak preteceni
                Clovek aktualni = (Clovek)Static.Kopiruj(datab[cislo]);
                Clovek novy = dilciKrok.clovek;
                if (!sObrazky)
                {
                    novy.obrazky = aktualni.obrazky;
                    aktualni.obrazky = null;
                }
                datab[cislo].PrepisUdaje(novy, sObrazky);

                dilciKrok.clovek = aktualni;
            }
            for (int i = 0; i < dilciKrok.vztahy.Count; i++)
            {
                Vztah novy = (Vztah)dilciKrok.vztahy[i];
                Vztah stary = existujeVztah(novy.partner1, novy.partner2, novy.typ == TypVztahu.specialni);
                Vztah aktualni = (Vztah)Static.Kopiruj(stary);

                odeberVztah(stary.partner1, stary.partner2, stary.typ == TypVztahu.specialni);
                vztahy.Add(novy);

                dilciKrok.vztahy[i] = aktualni;
            }
        }

        #endregion pridavani odebirani

        /// <summary>
        /// Swaps position, size index and bold between the live person and the step. Example: the
        /// step holds x = 100 and the person is at 160; after the call the person is at 100 and the
        /// step holds 160, and a second call restores 160.
        /// </summary>
        public void UpravKrokPoziceBoldVelik(Krok.DilciKrok dilciKrok)
        {
            int cislo = dilciKrok.cislo;
            int x = datab[cislo].x;
            int y = datab[cislo].y;
            int velikIndex = datab[cislo].prep.VelikostIndex;
            bool tucne = datab[cislo].prep.tucne;

            datab[cislo].x = dilciKrok.x;
            datab[cislo].y = dilciKrok.y;
            datab[cislo].prep.VelikostIndex = dilciKrok.velikIndex;
            datab[cislo].prep.tucne = dilciKrok.tučne;

            dilciKrok.x = x;
            dilciKrok.y = y;
            dilciKrok.velikIndex = velikIndex;
            dilciKrok.tučne = tucne;
            PridatKPrekresleni(cislo);
        }

        /// <summary>
        /// Bumps a reference that sits at or above the insertion point. Example: inserting at 3
        /// turns 3 into 4 and leaves 2 and -1 unchanged.
        /// </summary>
        private void KontrolaCisla(ref int cislo, int stareCislo)
        {
            if (cislo >= stareCislo)
                cislo = cislo + 1;
        }

        /// <summary>
        /// Only the description panel's cursor is compared; when it differs, both that panel and
        /// the symbol panel get the new cursor.
        /// </summary>
        public void NastavKurzory(Cursor kurzor)
        {
            for (int i = 0; i < pocetLidi; i++)
                if (datab[i].panely.panelPopis.Cursor != kurzor)
                {
                    datab[i].panely.panelPopis.Cursor = kurzor;
                    datab[i].panely.panelZnak.Cursor = kurzor;
                }
        }

        /// <summary>
        /// With jenJedenOznacen set, returns the selected person only when exactly one is selected,
        /// and null otherwise. Without it, returns the first selected person. Either way it returns
        /// null when nobody is selected.
        /// </summary>
        public Clovek GetCloveka(bool jenJedenOznacen)
        {
            Datab databaze = this;
            Clovek clovek = null;
            for (int i = 0; i < databaze.pocetLidi; i++)
            {
                if (databaze[i].Oznaceno)
                {
                    if (jenJedenOznacen)
                    {
                        if (clovek != null)
                            return null;
                        else
                            clovek = databaze[i];
                    }
                    else
                        return databaze[i];
                }
            }
            return clovek;
        }

        /// <summary>
        /// Undo and redo controls are enabled only when their stacks are non-empty.
        /// </summary>
        public void NastavDostupnostTlacitekVpredZpet()
        {
            FormRP f = (FormRP)formChild.MdiParent;
            f.toolStripButton20.Enabled = !(provedeneAkce.Count == 0);
            f.toolStripButton21.Enabled = !(akceVpred.Count == 0);
            f.zpětToolStripMenuItem.Enabled = !(provedeneAkce.Count == 0);
            f.vpředToolStripMenuItem.Enabled = !(akceVpred.Count == 0);
        }

        /// <summary>
        /// lzeKopirovat means at least one person is selected, and lzeZmenu exactly one; paste
        /// needs a non-empty clipboard. While the quick-change panel is shown, all three are off.
        /// The local pocet shadows the field.
        /// </summary>
        public void NastavDostupnostTlacitekVlozitAtdCloveci()
        {
            int pocet = OznacenoPocet();
            bool lzeKopirovat = pocet > 0;
            bool vlozit = Static.schranka.osoby.Count > 0;
            bool lzeZmenu = pocet == 1;
            FormRP f = (FormRP)formChild.MdiParent;
            if (zobrazenPanelRychlaZmena == true)
            {
                lzeKopirovat = false;
                vlozit = false;
                lzeZmenu = false;
                f.vybratVšeToolStripMenuItem.Enabled = false;
            }
            else
                f.vybratVšeToolStripMenuItem.Enabled = true;

            f.toolStripButton17.Enabled = lzeKopirovat;
            f.toolStripButton18.Enabled = lzeKopirovat;
            f.toolStripButton19.Enabled = vlozit;

            // With exactly one selection, the size items reflect its VelikostIndex 0 to 4 and the
            // bold controls reflect its flag. Otherwise the size items are cleared and bold
            // follows the first selected person, if any.
            if (pocet == 1)
            {
                Clovek clovek = GetCloveka(true);
                f.nejmenšíToolStripMenuItem1.Checked = 
                    f.nejmenšíToolStripMenuItem.Checked = clovek.prep.VelikostIndex == 0;
                f.menšíToolStripMenuItem1.Checked = 
                    f.menšíToolStripMenuItem.Checked = clovek.prep.VelikostIndex == 1;
                f.normálníToolStripMenuItem3.Checked = 
                    f.normálníToolStripMenuItem2.Checked = clovek.prep.VelikostIndex == 2;
                f.většíToolStripMenuItem2.Checked = 
                    f.většíToolStripMenuItem.Checked = clovek.prep.VelikostIndex == 3;
                f.největšíToolStripMenuItem1.Checked = 
                    f.největšíToolStripMenuItem.Checked = clovek.prep.VelikostIndex == 4;
                f.toolStripButton8.Checked = 
                    f.tučněToolStripMenuItem.Checked = clovek.prep.tucne;
            }else
            {
                f.nejmenšíToolStripMenuItem1.Checked = f.nejmenšíToolStripMenuItem.Checked = false;
                f.menšíToolStripMenuItem1.Checked = f.menšíToolStripMenuItem.Checked = false;
                f.normálníToolStripMenuItem3.Checked = f.normálníToolStripMenuItem2.Checked = false;
                f.většíToolStripMenuItem2.Checked = f.většíToolStripMenuItem.Checked = false;
                f.největšíToolStripMenuItem1.Checked = f.největšíToolStripMenuItem.Checked = false;
                if (lzeKopirovat)
                    f.toolStripButton8.Checked = f.tučněToolStripMenuItem.Checked = GetCloveka(false).prep.tucne;
                else
                    f.toolStripButton8.Checked = f.tučněToolStripMenuItem.Checked = false;
            }

            f.vyjmoutToolStripMenuItem.Enabled = lzeKopirovat;
            f.kopírovatToolStripMenuItem.Enabled = lzeKopirovat;
            f.vložitToolStripMenuItem.Enabled = vlozit;
            f.odstranitToolStripMenuItem.Enabled = lzeKopirovat;

            f.přidatToolStripMenuItem.Enabled = lzeZmenu;
            f.odebratVztahToolStripMenuItem.Enabled = lzeZmenu;
            f.přemístitSpeciálníVztahToolStripMenuItem.Enabled = lzeZmenu;
            f.určitVztahToolStripMenuItem.Enabled = lzeZmenu;
            f.velikostTučněToolStripMenuItem.Enabled = lzeKopirovat;
            f.jednoducháZměnaÚdajůToolStripMenuItem.Enabled = lzeZmenu;
            f.vlastnostiVztahůToolStripMenuItem.Enabled = lzeZmenu;
            f.vlastnostiToolStripMenuItem1.Enabled = lzeZmenu;
            f.toolStripButton4.Enabled = lzeZmenu;
            f.toolStripButton5.Enabled = lzeZmenu;
            f.toolStripButton6.Enabled = lzeZmenu;
            f.toolStripButton27.Enabled = lzeZmenu;
            f.toolStripButton12.Enabled = lzeZmenu;
            f.toolStripButton7.Enabled = lzeZmenu;
            f.toolStripButton10.Enabled = lzeZmenu;
            f.toolStripButton9.Enabled = lzeZmenu;
            
            f.toolStripButton8.Enabled = lzeKopirovat;
            f.toolStripSplitButton3.Enabled = lzeKopirovat;
            f.toolStripButton11.Enabled = lzeZmenu;
            f.toolStripButton2.Enabled = lzeZmenu;
        }

        #region zpet a vpred

        /// <summary>
        /// Pushes the action and drops the oldest one above Registry.maxPocetAkciZpet. A new action
        /// clears the redo stack, as any new edit does.
        /// </summary>
        public void PridejAkci(Krok krok)
        {
            provedeneAkce.Add(krok);
            if (provedeneAkce.Count > Registry.maxPocetAkciZpet)
                provedeneAkce.RemoveAt(0);
            akceVpred.RemoveRange(0, akceVpred.Count);
            NastavDostupnostTlacitekVpredZpet();
        }

        /// <summary>
        /// Shifts the people stored in every action of the undo history. The redo stack is not
        /// touched.
        /// </summary>
        private void PosunLidiVAkcichZpet(int x, int y)
        {
            for (int i=0; i<provedeneAkce.Count; i++)
                ((Krok)provedeneAkce[i]).PosunLidi(x, y);
        }

        /// <summary>
        /// Closes edit panels first and returns without refreshing if that fails. The sub-steps are
        /// replayed in reverse through zpet, and the action moves to the redo stack.
        /// </summary>
        public void ProvedAkciZpet()
        {
            if (provedeneAkce.Count == 0)
                return;
            try {
                try{ZrusPanelyPrepisPolozku(true);}
                    catch { return; }

                Krok akce = (Krok)provedeneAkce[provedeneAkce.Count-1];
                for (int i = akce.dilciKroky.Count - 1; i >= 0; i--)
                {
                    Krok.DilciKrok dk = (Krok.DilciKrok)akce.dilciKroky[i];
                    dk.zpet(dk);
                }
                akceVpred.Add(akce);
                provedeneAkce.RemoveAt(provedeneAkce.Count - 1);

                SeznamyPartneru();
            }catch(Exception ex)
            {
                // After a failed step both stacks are cleared, because a partly replayed action no
                // longer matches the data. A failure of the message box itself is ignored.
                try{MessageBox.Show("Chyba provádění kroku zpět.\n\n" + ex.Message, "Chyba kroku zpět", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                catch { };
                akceVpred.RemoveRange(0, akceVpred.Count);
                provedeneAkce.RemoveRange(0, provedeneAkce.Count);
            }

            // Runs after success or failure: clears the selection, marks the document changed,
            // redraws completely and refreshes buttons and properties.
            Odznacit();
            DataZmenena();
            Prekresli(true);
            NastavDostupnostTlacitekVpredZpet();
            PrekreslitVlast();
        }

        /// <summary>
        /// Mirror of ProvedAkciZpet: sub-steps are replayed in recorded order through vpred and the
        /// action returns to the undo stack. Here the empty-stack check comes after the panels are
        /// closed, and both early returns skip the refresh at the end.
        /// </summary>
        public void ProvedAkciVpred()
        {
            try{
                try{ZrusPanelyPrepisPolozku(true);}
                    catch { return; }

                if (akceVpred.Count == 0)
                    return;
                Krok akce = (Krok)akceVpred[akceVpred.Count-1];
                for (int i = 0; i < akce.dilciKroky.Count; i++)
                {
                    Krok.DilciKrok dk = (Krok.DilciKrok)akce.dilciKroky[i];
                    dk.vpred(dk);
                }
                provedeneAkce.Add(akce);
                akceVpred.RemoveAt(akceVpred.Count - 1); 

                SeznamyPartneru();
            }catch (Exception ex)
            {
                try{MessageBox.Show("Chyba provádění kroku vpřed.\n\n" + ex.Message, "Chyba kroku vpřed", MessageBoxButtons.OK, MessageBoxIcon.Error);}
                catch {};
                akceVpred.RemoveRange(0, akceVpred.Count);
                provedeneAkce.RemoveRange(0, provedeneAkce.Count);
            }

            Odznacit();
            DataZmenena();
            Prekresli(true);
            NastavDostupnostTlacitekVpredZpet();
            PrekreslitVlast();
        }

        #endregion zpet a vpred

    }
}
