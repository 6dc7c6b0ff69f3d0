/*
 * Models one person in a family-tree diagram and draws that person with seven WinForms panels
 * placed on a shared canvas: symbol, label, line up to the parent, label on that line, line down
 * to the couple line, couple line and relation text. Each Kr* method sizes and positions its
 * panel, then paints into a cached bitmap or straight onto a Graphics. Paint handlers and the
 * export methods call these methods. The couple line is computed once, cached in spojCaraVyp and
 * shared by every partner, and the lowest-numbered partner draws it. Mouse handlers select and
 * drag people, finish relation picks started from the context menu, and open the quick-edit panel
 * or the properties dialog. Every edit is recorded as a Krok in the database's undo history.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Timers;

namespace Rodokmen2
{
	/// <summary>
	/// Fields marked NonSerialized hold UI objects: panels, brushes, the database link and drag
	/// state. The other fields, including the two cached bitmaps, are saved with the person.
	/// </summary>
	[Serializable]
	public class Clovek
	{
		// callbacky pro psani do GUI
		private delegate void PrepisPolozkuCallBack(bool prvniZmenaPriVlozeni, string nazevAkce);
		/// <summary>
		/// Callback types used to re-enter PrepisPolozku and the export methods through
		/// panel.Invoke when they are called from a thread other than the panel's.
		/// </summary>
		private delegate void UlozSeKromeDolniCallBack(Bitmapy bitmapy);
		private delegate void UlozSeDolniCallBack(Bitmapy bitmapy);

		/// <summary>
		/// Stores the person's place in the database and tree coordinates, then creates the seven
		/// child panels on the shared panel. All panels start at size 0x0 and appear only when a
		/// Kr* method sizes them. Only the symbol and label panels receive mouse events. The person
		/// gets a Prepocty with size index 2 and bold off; PrepisUdaje and the size/bold menu items
		/// replace or change it later.
		/// </summary>
		public Clovek(Pohlavi pohlavi, int x, int y, int predek, int partner, Panel panel, Nastav nastaveni, Datab databaze, int cislo)
		{
			this.pohlavi = pohlavi;
			this.x = x;
			this.y = y;
			this.predek = predek;
			this.partner = partner;
			this.databaze = databaze;
			this.cislo = cislo;
			this.panel = panel;
			oznaceno = false;
			// vynulovani vsech hodnot
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < 50; j++)
				{
					vykreslit[i, j] = false;
				}
			}
			for (int i = 0; i < 50; i++)
			{
				hodnotyStr[i] = "";
			}
			for (int i = 0; i < 2; i++)
			{
				hodnotyCasu[i] = "";
			}
			// panely
			stringFormatCenter.LineAlignment = StringAlignment.Center;
			stringFormatCenter.Alignment = StringAlignment.Center;
			// barva textu pro oznacene panely - panel popis
			ColorMap[] remapTable = new ColorMap[2];
			// When the label is selected, its white background is remapped to the highlight colour
			// and its black text to the highlight-text colour. The near-white separator strip from
			// KrPopis (254,255,255) is not pure white, so it stays unchanged and keeps adjacent
			// labels visibly apart.
			remapTable[0] = new ColorMap();
			remapTable[0].OldColor = Color.White;
			remapTable[0].NewColor = SystemColors.Highlight;
			remapTable[1] = new ColorMap();
			remapTable[1].OldColor = Color.Black;
			remapTable[1].NewColor = SystemColors.HighlightText;
			atribOznacenoPopis.SetRemapTable(remapTable);
			// barva textu pro oznacene panely - panel znak
			ColorMap[] remapTable2 = new ColorMap[1];
			// For a selected plain symbol, only the black outline is remapped to the highlight
			// colour and the white background stays white.
			remapTable2[0] = new ColorMap();
			remapTable2[0].OldColor = Color.Black;
			remapTable2[0].NewColor = SystemColors.Highlight;
			atribOznacenoZnak.SetRemapTable(remapTable2);
			// inicializace panelu			
			panely.panelHorni = new Panel();
			panely.panelKPredkum = new Panel();
			panely.panelDolni = new Panel();
			panely.panelZnak = new Panel();
			panely.panelPopis = new Panel();
			panely.panelRovn = new Panel();
			panely.panelVztah = new Panel();
			// The panels are added in this order, so their initial z-order follows it. KrHorni,
			// KrDolni, KrVztah and the mouse handler later reorder them with BringToFront or
			// SendToBack.
			panel.Controls.AddRange(new Control[] { panely.panelHorni,panely.panelKPredkum, panely.panelDolni, panely.panelRovn, panely.panelZnak, panely.panelPopis, panely.panelVztah });
			panely.panelHorni.BackColor = Color.White;
			panely.panelKPredkum.BackColor = Color.White;
			panely.panelDolni.BackColor = Color.White;
			panely.panelZnak.BackColor = Color.White;
			panely.panelPopis.BackColor = Color.White;
			panely.panelRovn.BackColor = Color.White;
			panely.panelVztah.BackColor = Color.White;
			// zajisteni prekresleni
			panely.panelHorni.Paint += new PaintEventHandler(EventKresliHorni);
			// The parent-line label panel shares the parent-line handler, because KrHorni
			// positions that label relative to panelHorni and redraws it.
			panely.panelKPredkum.Paint += new PaintEventHandler(EventKresliHorni);
			panely.panelDolni.Paint += new PaintEventHandler(EventKresliDolni);
			panely.panelZnak.Paint += new PaintEventHandler(EventKresliZnak);
			panely.panelPopis.Paint += new PaintEventHandler(EventKresliPopis);
			panely.panelRovn.Paint += new PaintEventHandler(EventKresliRovn);
			panely.panelVztah.Paint += new PaintEventHandler(EventKresliRovn);
			// inicializace rozmeru panelu
			panely.panelHorni.Size = new Size(0, 0);
			panely.panelKPredkum.Size = new Size(0, 0);
			panely.panelDolni.Size = new Size(0, 0);
			panely.panelZnak.Size = new Size(0, 0);
			panely.panelPopis.Size = new Size(0, 0);
			panely.panelRovn.Size = new Size(0, 0);
			panely.panelVztah.Size = new Size(0, 0);
			// mys ruci
			panely.panelZnak.MouseDown += new MouseEventHandler(panel_MouseDown);
			// Both visible parts of the person react to the same press, release, move and
			// double-click handlers. Only the label gets MouseClick, which starts the delayed
			// quick edit.
			panely.panelPopis.MouseDown += new MouseEventHandler(panel_MouseDown);
			panely.panelZnak.MouseUp += new MouseEventHandler(panel_MouseUp);
			panely.panelPopis.MouseUp += new MouseEventHandler(panel_MouseUp);
			panely.panelZnak.MouseMove += new MouseEventHandler(panel_MouseMove);
			panely.panelPopis.MouseMove += new MouseEventHandler(panel_MouseMove);
			panely.panelPopis.MouseClick += new MouseEventHandler(panel_MouseClick);
			panely.panelZnak.DoubleClick += new EventHandler(panel_DoubleClick);
			panely.panelPopis.DoubleClick += new EventHandler(panel_DoubleClick);
			// prepocty
			prep = new Prepocty(nastaveni, 2,false,this);

		}


		// true -> misto znaku se zobrazuje obrazek
		bool zobrObr;

        /// <summary>
        /// Per-pass guards for KrHorni, KrRovn and KrDolni. Once set, the matching method returns
        /// immediately until NastavitPriznakyNenakresleno or a paint handler clears the flag. This
        /// stops the same line being redrawn several times when partners and children trigger each
        /// other's drawing.
        /// </summary>
        public bool panelHorniNakreslen;
        public bool panelRovnNakreslen;
        public bool panelDolniNakreslen;

        /// <summary>
        /// Set on left press and cleared on release; panel_MouseMove drags the selection only while
        /// it is true.
        /// </summary>
        [NonSerialized]
        private bool mysStisknuta;
        /// <summary>
        /// Press point converted back to tree coordinates with prep.zpetPozice. Drag offsets are
        /// measured from it.
        /// </summary>
        [NonSerialized]
        private Size pocPoziceRodokmen;
        /// <summary>
        /// Undo step snapshotting the selected people at press time. It is pushed on release only
        /// if a move actually happened.
        /// </summary>
        [NonSerialized]
        private Krok krokPosun;
        /// <summary>
        /// Becomes true at the first grid-snapped move of a drag. It stops the release from acting
        /// as a plain click and lets the move step be recorded.
        /// </summary>
        [NonSerialized]
        private bool dosloKPosunu;

        [NonSerialized]
        private System.Timers.Timer casovac;

        /// <summary>
        /// Press position in pixels relative to the panel under the pointer. Release and click
        /// compare against it to tell a click from a drag.
        /// </summary>
        private Point pocPozice;			// pozice mysi pri stisknuti tlacitka



		//
		// promenne serializovane
		//

		public int velObrMistoZnaku = 4;
		/// <summary>
		/// Position in unscaled tree units; prep.pozice converts it to pixels and prep.mrizka snaps
		/// it to the grid.
		/// </summary>
		public int x;						// x souradnice v pixelech rodokmenu
		public int y;						// y souradnice jtd
        /// <summary>
        /// The new-person and relation code also uses these indices to find the line owner:
        /// children point at one parent via predek, and a partner points at its partner.
        /// </summary>
        public int predek;					// -1 -> nema, jinak index predka v databazi
		public int partner;					// -1 -> nema partnera, tzn singl, jinak index partnera v databazi
		public Pohlavi pohlavi;					// pohlavi
		public bool zemrel;					// true -> je mrtvy
		/// <summary>
		/// Replaced in PrepisUdaje and changed by the size and bold menu items. Every Kr* method
		/// reads font size, line width and pixel positions through it.
		/// </summary>
		public Prepocty prep;					// prepocty pozic a velikosti
		/// <summary>
		/// List of the couple group's database indices. partneri, pocetPartneru and potomci are
		/// read here and filled elsewhere (see databaze.SeznamyPartneru). KrDolni treats a count of
		/// 1 as having no partner.
		/// </summary>
		public int[] partneri;					// indexy partneru v databazi
		public int pocetPartneru;				// pocet partneru
		public int[] potomci;					// indexy potomku v databazi
		public Size rozmeryZnakuSObr;			// rozmery znaku, je li misto nej zobrazen obrazek
		/// <summary>
		/// Label rows by index. Row 49 is reserved for the birth/death year summary built by
		/// TextKVypsaniPopis, and the properties dialog fills rows 0 to 20.
		/// </summary>
		public string[] hodnotyStr = new string[50];	// pole se sttringovymi hlavickami
		public string[] hodnotyCasu = new string[2];	// pole se vznikem a ukoncenim vztahu
		/// <summary>
		/// Row [0, i] says whether hodnotyStr[i] is shown and row [1, i] whether hodnotyCasu[i] is
		/// shown. [1, 2] is not a time row: it switches on the year summary in row 49.
		/// </summary>
		public bool[,] vykreslit = new bool[2, 50];			// pole, kde se da precist jesli se maji dana hlavicka vykreslit
		public bool zobrazitZnak = true;			// jestli se zobrazuje znak
		/// <summary>
		/// Holds Obr items. KrZnak shows the last one whose zobrazit flag is set instead of the
		/// drawn symbol.
		/// </summary>
		public ArrayList obrazky = new ArrayList();	// obrazky
		public Color barvaKPredkum = Color.Black;
		public string popisKPredkum = "";
		public string poznamkyKPredkum = "";
		/// <summary>
		/// 0 places the parent-line label near the top of the line, 1 centres it, and any other
		/// value places it near the bottom (see KrKPredkum).
		/// </summary>
		public int zarovnaniKPredkum;
        public bool zobrazitPopisKpredkum = false;
        public bool zobrazitPoznamkyKPredkum = false;
		
		
		
		//
		// promenne neserializovane
		//

		[NonSerialized]
		public Panely panely = new Panely();	// panely ktera pak tento clovek zobrazuje
		/// <summary>
		/// Links to all other people through its indexer. Almost every method here reads or changes
		/// other people through it, so a person without it cannot draw or react.
		/// </summary>
		[NonSerialized]
		public Datab databaze;
		/// <summary>
		/// Must equal this person's index in databaze. Relation picking, the couple-line owner
		/// choice and redraw queueing all compare or pass this number.
		/// </summary>
		public int cislo;						// 0-n, index cloveka v databazi, podle nej lze najit ostatni osoby dulezite
												// pro zobrazeni daneho cloveka (napr. partner, predek)
		[NonSerialized]
		public Panel panel;						// panel na kterem je pak zobrazovany clovek
		/// <summary>
		/// Label remap used while selected; it is set up in the constructor.
		/// </summary>
		[NonSerialized]
		private ImageAttributes atribOznacenoPopis = new ImageAttributes();	// atributy, ktere nastavuji barvu pisma u textu popisku pri zobrazeni
		/// <summary>
		/// Has no remap table, so bitmaps drawn with it keep their colours.
		/// </summary>
		[NonSerialized]
		private ImageAttributes atribNormalne = new ImageAttributes();	// ty samy atributy, ale pro normalni zobrazeni
		[NonSerialized]
		private ImageAttributes atribOznacenoZnak = new ImageAttributes();// atributy pro oznaceny znak
		/// <summary>
		/// Written either through the Oznaceno property, which repaints, or directly by the mouse
		/// handlers, which queue a redraw through the database instead.
		/// </summary>
		private bool oznaceno;					// jestlize je oznacen, potom je true
		public string textPanelPopis = "";		// text pro panel popisku
		/// <summary>
		/// Cached label image. KrPopis rebuilds it when called with zBitmapy false and only copies
		/// it when called with true.
		/// </summary>
		Bitmap bitmapaPanelPopis = new Bitmap(10, 10);	// bitmap popisku
		[NonSerialized]
		SolidBrush stetecCerny = new SolidBrush(Color.Black);	// stetec pouzivany pro vykreslovani textu popisku - cerny
		[NonSerialized]
		SolidBrush stetecSkoroBily = new SolidBrush(Color.FromArgb(254, 255, 255)); // stetec skoro bily pro oddelovnicku u popisku, aby tam bylo videt odkud kde zacinaji popisky
		[NonSerialized]
		SolidBrush stetecPrusvitnyOznaceno = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight));	// stetec pro vrstvu vrchem znaku, kdyz je osoba v oznacenych
		[NonSerialized]
		StringFormat stringFormatCenter = new StringFormat();	// stringFormat pro vykresleni textu na stred
		/// <summary>
		/// Cached symbol image, rebuilt by KrZnak and copied by KrBitmapuZnaku.
		/// </summary>
		Bitmap bitmapaPanelZnak = new Bitmap(10, 10);	// bitmapa pro panel znaku
        /// <summary>
        /// X = -1 means not computed. The SpojCaraVyp getter fills it on demand and
        /// ZneplatniSpojCaru resets it.
        /// </summary>
        Rectangle spojCaraVyp = new Rectangle(-1, -1, 0, 0);	// rectangle pro spojujici caru, je li X ruzne od -1, znamena to, ze je vypocitany


		//
		// properties
		//
        
        public bool Oznaceno
		{
			// Reading is free; writing can open dialogs-side effects in the database, so bulk
			// selection changes in this class assign the field directly.
			get { return oznaceno; }
			// If the quick-edit panel is open, it is closed first. If closing throws, the setter
			// returns without changing the selection. The symbol and label are repainted only on a
			// real change, but the button state and navigator are refreshed on every assignment.
			set
			{
                // kdyz je zobrazeny panel, tak ho prvne deaktivuje
                if (zobrazenPanel)
                {
                    try
                    {
						databaze.ZrusPanelyPrepisPolozku(true);
                    }
                    catch
                    {
                        return;
                    }
                }
				bool predm = oznaceno;
				oznaceno = value;
				if (predm != oznaceno)
				{
					ZmenOznaceni();
				}
				// kontrola dostupnosti tlacitek
				databaze.NastavDostupnostTlacitekVlozitAtdCloveci();
				// Runs even when the value did not change, so assigning the same value still
				// refreshes the tool buttons and navigator.
				databaze.formChild.PrekrNavigator();
			}
		}

        /// <summary>
        /// Makes this person take on another person's saved data, for example from an undo
        /// snapshot. Arrays are assigned, not copied, so afterwards both objects share hodnotyStr,
        /// hodnotyCasu and vykreslit. Images are taken only when obrazky is true. cislo, oznaceno
        /// and the partner lists stay as they are. The label text is rebuilt at the end, because
        /// row 49 depends on the copied dates.
        /// </summary>
        public void PrepisUdaje(Clovek clovek, bool obrazky)
		{
            this.hodnotyCasu = clovek.hodnotyCasu;
            this.hodnotyStr = clovek.hodnotyStr;
            if (obrazky)
            {
                this.obrazky = clovek.obrazky;
            }
			this.partner = clovek.partner;
			this.pohlavi = clovek.pohlavi;
			this.predek = clovek.predek;
			// A fresh Prepocty is built from the source's size index and bold flag and owned by
			// this person, so the source's calculator is not shared.
			this.prep = new Prepocty(databaze.formChild.nastaveni, clovek.prep.VelikostIndex, clovek.prep.tucne, this);
			this.vykreslit = clovek.vykreslit;
			this.x = clovek.x;
			this.y = clovek.y;
			this.zemrel = clovek.zemrel;
			this.zobrazitZnak = clovek.zobrazitZnak;
			this.barvaKPredkum = clovek.barvaKPredkum;
			this.popisKPredkum = clovek.popisKPredkum;
			this.poznamkyKPredkum = clovek.poznamkyKPredkum;
			this.zarovnaniKPredkum = clovek.zarovnaniKPredkum;
			this.zobrazitPopisKpredkum = clovek.zobrazitPopisKpredkum;
			this.zobrazitPoznamkyKPredkum = clovek.zobrazitPoznamkyKPredkum;
			this.velObrMistoZnaku = clovek.velObrMistoZnaku;
			this.TextKVypsaniPopis();
		}

        // prekresleni po zmene oznaceni
        private void ZmenOznaceni()
		{
			// prekresleni znaku a popisku
			this.KrZnak(panely.panelZnak.CreateGraphics(), true, true);
			// Both parts are repainted from their cached bitmaps; the current oznaceno value picks
			// the normal or highlight colour mapping.
			this.KrPopis(panely.panelPopis.CreateGraphics(), true, true);
		}

        // urceni sirky vysky popisku pro pote vytvareni bitmapy popisku
        public System.Drawing.Size UrciSirkuVyskuPopisku(System.Drawing.Font font, System.Drawing.Graphics grfx)
		{
			// Gives the widest shown row in pixels as Width and the number of shown rows, not
			// pixels, as Height. It goes over the same rows TextKVypsaniPopis joins. For example,
			// two shown name rows measuring 80 and 120 px plus one shown date give (120, 3).
			int maxSirkaStr = 0;
			int vyskaStr = 0;
			for (int i = 0; i < hodnotyStr.Length; i++)
			{
				if (vykreslit[0, i])
				{
					SizeF stringVelikost = grfx.MeasureString(hodnotyStr[i], font);
					maxSirkaStr = (int)stringVelikost.Width > maxSirkaStr ? (int)stringVelikost.Width : maxSirkaStr;
					vyskaStr += 1;
				}
			}
			for (int i = 0; i < hodnotyCasu.Length; i++)
			{
				if (vykreslit[1, i])
				{
					SizeF stringVelikost = grfx.MeasureString(Convert.ToString(hodnotyCasu[i]), font);
					maxSirkaStr = (int)stringVelikost.Width > maxSirkaStr ? (int)stringVelikost.Width : maxSirkaStr;
					vyskaStr += 1;
				}
			}
			return new Size(maxSirkaStr, vyskaStr);
		}

		// metoda pro vytahnuti roku z konce datumu
		int NajdiRok(string datum) // dd.mm.rrrr
		{
			// Letters around the date are removed first, so trailing text after the year does not
			// hide it.
			datum = OdstranPismena(datum);

			// pocet cislic na konci retezce
			int check = 0;

			// Counts the digits at the end. For example, "cca 12.3.1890?" becomes "12.3.1890", the
			// count reaches 4 and the result is 1890. If no digit remains, Convert.ToInt32
			// receives an empty string and throws; the callers catch that.
			while (check < datum.Length && char.IsDigit(datum[datum.Length - check - 1]))
				check += 1;

			// vracim posledni souvislou skupinu cislic
			return Convert.ToInt32(datum.Substring((datum.Length - check), check));
		}

		// metoda vykresli popisek na panelPopis
		public void KrPopis(Graphics grfx, bool zBitmapy, bool naObrazovku)
		{
			// Label panel below the symbol, centred on the person's x. The symbol's location and
			// height must already be set by KrZnak, because this position is derived from them.
			Panel panelP = panely.panelPopis;
			// Fast path for paint events and selection changes: only reposition the panel and copy
			// the cached bitmap through the selection-dependent colour mapping.
			if (zBitmapy)
			{
				// nastaveni pozice
				panelP.Location = new Point(prep.pozice(x) - panelP.Size.Width / 2, panely.panelZnak.Location.Y + panely.panelZnak.Height);
				// vlozeni bitmapy na panel
				grfx.DrawImage(bitmapaPanelPopis, new Rectangle(0, 0, panelP.Width, panelP.Height), 0, 0, panelP.Width, panelP.Height, GraphicsUnit.Pixel, oznaceno ? atribOznacenoPopis : atribNormalne);
				return;
			}

			// Font size is scaled through prep.size and bold follows the person's setting, so the
			// label grows with the size index.
			Font fontik = new Font(prep.nastaveni.font, prep.size(8), (prep.tucne ? FontStyle.Bold : FontStyle.Regular));
			SizeF stringVelikost = grfx.MeasureString(textPanelPopis, fontik);
			int vaha = prep.size(5);
			// An empty label measures 0 high. It still gets a minimum panel of size(30) x
			// size(10), so the person remains clickable and visible to JsemVidet.
			if (stringVelikost.Height == 0)	// prazdny text, nastavim
			{								// minimalni velikost panelu
				panelP.Size = new Size(prep.size(30), prep.size(10));
				panelP.Location = new Point(prep.pozice(x) - panelP.Size.Width / 2, panely.panelZnak.Location.Y + panely.panelZnak.Height);
			}
			else
			{
				// The panel is the text size plus a margin of vaha (size(5)) in each direction.
				// The extra height sits above the text and holds the separator strip.
				panelP.Size = new Size((int)stringVelikost.Width + vaha, (int)stringVelikost.Height + vaha);
				panelP.Location = new Point(prep.pozice(x) - panelP.Size.Width / 2, panely.panelZnak.Location.Y + panely.panelZnak.Height);
			}
			// A new cached bitmap is made for every rebuild. Its size must match the panel,
			// because the copy below takes exactly panel width x height pixels from it.
			bitmapaPanelPopis = new Bitmap(panelP.Size.Width, panelP.Size.Height);
			Graphics grfxTmp;
			grfxTmp = Graphics.FromImage(bitmapaPanelPopis);
			grfxTmp.Clear(Color.White);
			if (naObrazovku)
			{
				// On screen, single-bit text keeps pure black and white pixels, so the colour
				// remap of a selected label changes the whole text. Anti-aliased grey edges would
				// not match the remap colours.
				grfxTmp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			}
			else
			{
				grfxTmp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			}
			// Text is centred horizontally and centred vertically in the area below the margin.
			// For example, with height 40 and vaha 5 the centre line is at (40-5)/2+5 = 22. After
			// that a near-white strip vaha-1 px high is painted across the top.
			grfxTmp.DrawString(textPanelPopis, fontik, stetecCerny, (float)(panelP.Width / 2), (float)((panelP.Height - vaha) / 2) + vaha, stringFormatCenter);

			// vykreslim skorobilou lazku pro oddelovani textu jednotlivych osob od sebe
			grfxTmp.FillRectangle(stetecSkoroBily, 0, 0, panelP.Width, vaha - 1);
			// vlozeni bitmapy na panel
			grfx.DrawImage(bitmapaPanelPopis, new Rectangle(0, 0, panelP.Width, panelP.Height), 0, 0, panelP.Width, panelP.Height, GraphicsUnit.Pixel, oznaceno ? atribOznacenoPopis : atribNormalne);
		}

		// sestaveni textu pro panel popisku
		public void TextKVypsaniPopis()
		{
			// The year summary is cleared first, so it disappears when the switch [1, 2] is off or
			// no year can be read.
			vykreslit[0, 49] = false;
			// roky narozeni a umrti
			if (vykreslit[1, 2])
			{
				// Each year is taken separately through VytahniDatum. Any exception, including an
				// empty or unreadable field, leaves that year as "" instead of stopping the label
				// build.
				string rokNarozeni = "";
				try
				{
					rokNarozeni = VytahniDatum(hodnotyCasu[0]).Year.ToString();
				}
				catch
				{
				}
				string rokUmrti = "";
				try
				{
					rokUmrti = VytahniDatum(hodnotyCasu[1]).Year.ToString();
				}
				catch
				{
				}
				// Shows both years, or only the one that exists. For example, birth 1890 and death
				// 1950 give "*1890 †1950", and a death date alone gives "†1950". Without either
				// year the row stays hidden.
				if (rokNarozeni != "" && rokUmrti != "")
				{
					hodnotyStr[49] = "*" + rokNarozeni + " †" + rokUmrti;
					vykreslit[0, 49] = true;
				}
				else if (rokNarozeni == "" && rokUmrti != "")
				{
					hodnotyStr[49] = "†" + rokUmrti;
					vykreslit[0, 49] = true;
				}
				else if (rokNarozeni != "" && rokUmrti == "")
				{
					hodnotyStr[49] = "*" + rokNarozeni;
					vykreslit[0, 49] = true;
				}
			}
			// spojeni vsech vykreslovanych hodnot do radku
			string text = "";
			// Shown header rows are joined first in index order, so the summary row 49 comes after
			// all other header rows, followed by the shown times. Rows are separated by "\n" with
			// no leading separator.
			bool prvni = true;
			for (int i = 0; i < hodnotyStr.Length; i++)
			{
				if (vykreslit[0, i])
				{
					text += prvni ? "" : "\n";
					text += hodnotyStr[i];
					prvni = false;
				}
			}
			// Only hodnotyCasu indices 0 and 1 exist, so vykreslit[1, 2] is never read as a time
			// row here.
			for (int i = 0; i < hodnotyCasu.Length; i++)
			{
				if (vykreslit[1, i])
				{
					text += prvni ? "" : "\n";
					text += hodnotyCasu[i];
					prvni = false;
				}
			}
			// Stored for KrPopis; callers must run this after changing rows or flags, otherwise
			// the label shows old text.
			textPanelPopis = text;
		}

        // vykresli jednu bitmapu, jestlize je oznaceno je podbarvena modre
		void KrBitmapuZnaku(Graphics grfx, Panel panel)
		{
			// Three cases: a selected plain symbol is remapped (black outline turns highlight), a
			// selected image gets a translucent overlay, and anything not selected is copied
			// unchanged. zobrObr comes from the last KrZnak rebuild.
			if (oznaceno && zobrObr == false)
			{
				grfx.DrawImage(bitmapaPanelZnak, new Rectangle(0, 0, panel.Width, panel.Height), 0, 0, panel.Width, panel.Height, GraphicsUnit.Pixel, atribOznacenoZnak);
			}
			else if (oznaceno && zobrObr)
			{
				// jestlize je zobrazovan obrazek musim vytvorit bitmapu podbarvenou obrazku
				// kterou pozdeji dam na panel, problem je v tom ze obrazky jsou kresleny na transparent pozadi takze
				// se mi podbarveni prepise i tam kde nemam byt
				// vytvorim si bitmapu o velikosti panelu
				Bitmap bitmapa = new Bitmap(panel.Width, panel.Height);

				// nastaveni toho jak se bude kreslit
				Graphics gr = Graphics.FromImage(bitmapa);

				// The image is first copied unchanged into a bitmap the size of the panel, so the
				// overlay covers only that panel-sized area when it is put onto the target.
				gr.DrawImage(bitmapaPanelZnak, new Rectangle(0, 0, panel.Width, panel.Height), 0, 0,
					panel.Width, panel.Height, GraphicsUnit.Pixel, atribNormalne);
				// Alpha 80 lets the picture show through the highlight tint.
				gr.FillRectangle(stetecPrusvitnyOznaceno, 0, 0, panel.Width, panel.Height);
				grfx.DrawImage(bitmapa, 0, 0);
				gr.Dispose();
				bitmapa.Dispose();
			}
			else
			{
				// vlozeni bitmapy na panel
				grfx.DrawImage(bitmapaPanelZnak, new Rectangle(0, 0, panel.Width, panel.Height), 0, 0, panel.Width, panel.Height, GraphicsUnit.Pixel, atribNormalne);
			}
		}

        // vykresleni symbolu osoby
        public void KrZnak(System.Drawing.Graphics grfxPozadi, bool zBitmapy, bool naObrazovku)
        {
			// Fills the cached symbol bitmap and sizes the symbol panel, then draws the result
			// through KrBitmapuZnaku. With zBitmapy true it only repositions and copies. With
			// false it rebuilds the bitmap from the person's sex, image, death and age.
			Panel panelZnak = panely.panelZnak;
            // A hidden symbol keeps a 0x0 panel at the person's position, so KrPopis places the
            // label directly at y and JsemVidet falls back to the label alone.
            if (!this.zobrazitZnak)
            {
                panelZnak.Location = new Point(prep.pozice(x), prep.pozice(y));
                panelZnak.Size = new Size(0, 0);
                return;
            }

            // The symbol panel is centred horizontally on x with its top edge at y.
            if (zBitmapy)	// vykreslim si pouze bitmapu
            {
                // prekresleni panelu
                panelZnak.Location = new Point(prep.pozice(x) - panelZnak.Size.Width / 2, prep.pozice(y));

                KrBitmapuZnaku(grfxPozadi, panelZnak);
                return;
            }


            // Line width follows scale and bold: size(1) normally, size(2) when bold.
            int velikostCaryKresleni = prep.size(prep.tucne ? 2 : 1);
            Pen peroCerne = new Pen(stetecCerny, velikostCaryKresleni);
            // hledam posledni obrazek, ktery se ma zobrazit
            int indexObrazku = -1;
            // The last image marked for display wins; indexObrazku stays -1 when no image is
            // marked.
            for (int i = 0; i < obrazky.Count; i++)
            {
                if (((Obr)obrazky[i]).zobrazit == true)
                {
                    indexObrazku = i;
                }
            }
            // Stored so KrBitmapuZnaku later knows whether to use the remap or the overlay for a
            // selected person.
            if (indexObrazku == -1)
            {
                zobrObr = false;
            }
            else
            {
                zobrObr = true;
            }
            // Set in both branches below and then shared by the death cross and age drawing.
            Graphics grfx;
            if (indexObrazku == -1)
            {
                // zobrazuji normalni znak
                Point[] body;
                // Plain symbols fit a size(20) square panel.
                Size rozmerTvaru = new Size(prep.size(20), prep.size(20));
                panelZnak.Size = rozmerTvaru;
                bitmapaPanelZnak = new Bitmap(panelZnak.Width, panelZnak.Height);
                grfx = Graphics.FromImage(bitmapaPanelZnak);
                panelZnak.Location = new Point(prep.pozice(x) - panelZnak.Size.Width / 2, prep.pozice(y));

                grfx.Clear(Color.White);
                // Man: square with doubled line width; woman: circle inset by half a line; animal:
                // diamond; unknown: a Bezier curve. No other Pohlavi value draws anything, leaving
                // a white square.
                switch (pohlavi)
                {
                    case Pohlavi.muz:
						// The doubled width is kept in velikostCaryKresleni but only used for this
						// rectangle; the death cross uses peroCerne, created with the original
						// width.
						velikostCaryKresleni *= 2;
                        Pen peroCerneDvojite = new Pen(stetecCerny, velikostCaryKresleni);
                        grfx.DrawRectangle(peroCerneDvojite, 0, 0, prep.size(20), prep.size(20));
                        break;
                    case Pohlavi.zena:
                        // The ellipse starts half a line width in, so its stroke stays inside the
                        // panel.
                        grfx.DrawEllipse(peroCerne, velikostCaryKresleni / 2, velikostCaryKresleni / 2,
                            prep.size(18), prep.size(18));
                        break;
                    case Pohlavi.zvire:
                        // Diamond points are top, right, bottom and left midpoints of an 18-unit
                        // box.
                        body = new Point[4];
                        body[0].X = prep.size(9);
                        body[1].X = prep.size(18);
                        body[2].X = prep.size(9);
                        body[3].X = 0;

                        body[0].Y = 0;
                        body[1].Y = prep.size(9);
                        body[2].Y = prep.size(18);
                        body[3].Y = prep.size(9);

                        grfx.DrawPolygon(peroCerne, body);
                        break;
                    case Pohlavi.nezname:
                        // Two control points lie outside the panel, at size(27), size(-5) and
                        // size(-12), size(28). They pull the curve into an S shape between
                        // size(3), size(5) and size(13), size(15).
                        body = new Point[4];
                        body[0].X = prep.size(3);
                        body[1].X = prep.size(27);
                        body[2].X = prep.size(-12);
                        body[3].X = prep.size(13);

                        body[0].Y = prep.size(5);
                        body[1].Y = prep.size(-5);
                        body[2].Y = prep.size(28);
                        body[3].Y = prep.size(15);

                        // pouzivam bezier krivky
                        grfx.DrawBezier(peroCerne, body[0], body[1], body[2], body[3]);
                        break;
                }
            }
            else
            {
                // Box sizes for the nine steps 0 to 8 of velObrMistoZnaku; the default 4 gives 74
                // before scaling. An index outside 0 to 8 throws IndexOutOfRangeException.
                int[] rozmeryObr = { 20, 33, 45, 58, 74, 98, 130, 170, 210 };
                rozmeryZnakuSObr = new Size(prep.size(rozmeryObr[velObrMistoZnaku]), prep.size(rozmeryObr[velObrMistoZnaku]));
                // zobrazuji obrazek
                System.Drawing.Image obrazek = ((Obr)obrazky[indexObrazku]).obr.GetObrPodleVelikosti(panelZnak.Size);
                // The picture's physical size in inches (pixels / DPI), so images with different
                // resolutions keep their true proportions.
                SizeF velikostObr = new SizeF(obrazek.Width / obrazek.HorizontalResolution, obrazek.Height / obrazek.VerticalResolution);
                // Scales to fit the square box while keeping the aspect ratio. For example, a
                // 200x100 px image at 96 DPI is 2.083x1.042 in. With a 74 box the factor is
                // min(35.5, 71.0) = 35.5, giving about 74x37.
                float koeficient = Math.Min(rozmeryZnakuSObr.Width / velikostObr.Width, rozmeryZnakuSObr.Height / velikostObr.Height);
                velikostObr.Width *= koeficient;
                velikostObr.Height *= koeficient;
                // kontrola minimalniho rozmeru
                velikostObr.Width = velikostObr.Width < prep.size(10) ? prep.size(10) : velikostObr.Width;
                // Each side is at least size(10), so very narrow images stay clickable.
                velikostObr.Height = velikostObr.Height < prep.size(10) ? prep.size(10) : velikostObr.Height;
                panelZnak.Size = new Size((int)velikostObr.Width, (int)velikostObr.Height);
                bitmapaPanelZnak = new Bitmap(panelZnak.Width, panelZnak.Height);
                grfx = Graphics.FromImage(bitmapaPanelZnak);
                panelZnak.Location = new Point(prep.pozice(x) - panelZnak.Size.Width / 2, prep.pozice(y));

                grfx.Clear(Color.White);
                grfx.DrawImage(obrazek, 0, 0, velikostObr.Width, velikostObr.Height);
            }
            // Plain symbols of dead people are crossed from corner to corner, but only when the
            // skrtatMrtve setting is on; images get a small corner cross further down instead.
            if (zemrel && prep.nastaveni.skrtatMrtve && indexObrazku == -1) // jestlize je mrtvy, udelam mu krizek
            {
                // preskrtnuti znaku krizkem
                grfx.DrawLine(peroCerne, 1, 1, panelZnak.Size.Width - 1, panelZnak.Size.Height - 1);
                grfx.DrawLine(peroCerne, panelZnak.Size.Width - 2, 1, 1, panelZnak.Size.Height - 2);

            }
            // Without the age option this stays 2x2, which makes the corner cross on images tiny.
            Size velVek = new Size(2, 2);
            // vek
            if (prep.nastaveni.vekVeZnaku == true)
            {
                Font fontik = new Font(prep.nastaveni.font, prep.size(8), (prep.tucne ? FontStyle.Bold : FontStyle.Regular));
                // Vek returns -1 when the age is unknown; then no number is drawn, but a
                // placeholder size is still measured for the cross.
                int vek = Vek();
                if(vek != -1)
                {
                    SizeF stringVelikost = grfx.MeasureString(Convert.ToString(vek), fontik);
                    velVek = stringVelikost.ToSize();
                    // On plain symbols the age sits in the centre on a backing with alpha 200. On
                    // images it sits in the bottom-right corner on a lighter alpha-170 backing.
                    if (indexObrazku == -1)
                    {
                        grfx.FillRectangle(new SolidBrush(Color.FromArgb(200, Color.White)), panelZnak.Width / 2 - (int)(velVek.Width / 2.0), panelZnak.Height / 2 - (int)(velVek.Height / 2.0), velVek.Width, velVek.Height);
                        grfx.DrawString(Convert.ToString(vek), fontik, stetecCerny, (float)(panelZnak.Width / 2), (float)(panelZnak.Height / 2), stringFormatCenter);
                    }
                    else
                    {
                        // The rectangle is anchored to the bottom-right corner, and the text is
                        // centred in it.
                        grfx.FillRectangle(new SolidBrush(Color.FromArgb(170, Color.White)), panelZnak.Width - velVek.Width, panelZnak.Height - velVek.Height, velVek.Width, velVek.Height);
                        grfx.DrawString(Convert.ToString(vek), fontik, stetecCerny, (float)(panelZnak.Width - velVek.Width / 2), (float)(panelZnak.Height - velVek.Height / 2), stringFormatCenter);
                    }
                }
                else
                {
                    // When there is no age, the size of "20" minus size(2) per side is used, so
                    // the cross box for images still fits a two-digit label area.
                    velVek = grfx.MeasureString("20", fontik).ToSize(); // 20 je tu pro zajisteni mensi velikosi
                    velVek.Width -= prep.size(2);
                    velVek.Height -= prep.size(2);

                }


            }
            // For images the cross is drawn in a bottom-left square whose side equals the age
            // label height, so it matches the age box on the opposite corner.
            if (zemrel && prep.nastaveni.skrtatMrtve && indexObrazku != -1)
            {
                // krizek v rohu obrazku
                Rectangle obdelnik = new Rectangle(0, panelZnak.Height - velVek.Height,
                    velVek.Height, velVek.Height);
                // Lightens the picture under the cross so the lines stay visible.
                grfx.FillRectangle(new SolidBrush(Color.FromArgb(170, Color.White)), obdelnik);
                grfx.DrawLine(peroCerne, obdelnik.Location, new Point(obdelnik.X + obdelnik.Width,
                    obdelnik.Y + obdelnik.Height));
                grfx.DrawLine(peroCerne, obdelnik.X + obdelnik.Width, obdelnik.Y, obdelnik.X, obdelnik.Y + obdelnik.Height);
            }


            // Copies the new bitmap onto the target, applying the selection effect.
            KrBitmapuZnaku(grfxPozadi, panelZnak);
        }

        // odstrani pismena ze zacatku a konce retezce
        string OdstranPismena(string a)
		{

			// odstranim z pole pismena ze zacatku
			while (true)
			{
				// Removes non-digits from the front, then from the back. For example, "asi 1900
				// r." becomes "1900". A string without any digit keeps shrinking until indexing
				// throws; VytahniDatum and its callers catch this.
				if (char.IsDigit(a[0]) || a.Length == 0)
					break;

				a = a.Substring(1);
			}

			// odstranim z pole pismena z konce
			while (!char.IsDigit(a[a.Length - 1]) && a.Length != 0)
			{
				a = a.Substring(0, a.Length - 1);
			}
			return a;
		}

        // pokusi se vytahnout datum a pokud se mu to nepovede pouze rok
        DateTime VytahniDatum(string a)
		{
			// The value of DateTime.Now only stays in place if a parse sets it again; each path
			// below either assigns dt or throws.
			DateTime dt = DateTime.Now;
			// hledam datum, nebo jestlize je to pouze rok, doplnim do pozice dne a mesice datum 1.1.
			try
			{
				// pokusim se vytahnout datum, pokud se mi to nepovede odstranim nedigitove znaky, v pripade ze ani toto
				// nepomuze, vezmu alespon rok
				dt = Convert.ToDateTime(a);
			}
			catch
			{
				// odstranim pismena ze zacatku a konce a opetovne prevedu na datum
				try
				{
					// Three attempts in order: the whole text, the text with letters removed, and
					// finally 1 January of the trailing year from NajdiRok. If the last attempt
					// throws too, the exception reaches the caller. Convert.ToDateTime uses the
					// current culture, so day and month order follows the system settings.
					dt = Convert.ToDateTime(OdstranPismena(a));
				}
				catch
				{
					// vytahne mi alespon rok
					dt = new DateTime(NajdiRok(a), 1, 1);
				}
			}
			return dt;
		}

        // vrati mi vek zjisteny z dat u osoby
        public int Vek()
		{
			// Gives whole years, or -1. A dead person needs both birth and death text. A living
			// person needs a birth date and is measured up to now. Any other combination gives -1.
			int vek;
			if (zemrel && hodnotyCasu[0] != "" && hodnotyCasu[1] != "")
			{
				try
				{
					DateTime dt = VytahniDatum(hodnotyCasu[1]);
					// Subtracting ticks turns the difference into a DateTime counted from 1
					// January of year 1. For example, born 1.1.1950 and died 1.6.2000 gives year
					// 51, so the age is 50. If death comes before birth, the negative ticks throw
					// and the result is -1.
					DateTime rozp = dt.AddTicks(-1 * VytahniDatum(hodnotyCasu[0]).Ticks);
					vek = rozp.Year - 1;
				}
				catch
				{
					vek = -1;
				}
			}
			else if (zemrel == false && hodnotyCasu[0] != "")
			{
				try
				{
					DateTime datumNarozeni = VytahniDatum(hodnotyCasu[0]);
					// Same subtraction against the current date, so the age shown for living
					// people changes as time passes.
					DateTime rozp = DateTime.Now.AddTicks(-1 * datumNarozeni.Ticks);
					vek = rozp.Year - 1;
				}
				catch
				{
					vek = -1;
				}
			}
			else
			{
				return -1;
			}
			return vek;
		}

        // horni cast cary
        public void KrHorni(Graphics grfx, bool kresleniNaMonitor)
        {
			// The guard is set before any work, so a recursive call through SpojCaraVyp or a
			// partner's KrRovn during this pass returns immediately.
			if (panelHorniNakreslen) return;
			panelHorniNakreslen = true;
            // While many selected people are dragged (presun) or when there is no parent, the
            // vertical line and its label are hidden.
            if (databaze.presun == true || predek == -1)
            {
                panely.panelHorni.Size = new Size(0, 0);
				panely.panelKPredkum.Size = new Size(0, 0);
                return;
            }
            // The line starts just below the parent's shared couple line; reading SpojCaraVyp
            // computes that line if it is not cached.
            Rectangle spRodice = databaze[predek].SpojCaraVyp;
            int kreslitOd = spRodice.Y + prep.pozice(1);
            // The line ends pozice(3) above the top of this person's symbol.
            int kreslitDo = prep.pozice(y) - prep.pozice(3);
            Color barva = barvaKPredkum;
            // If the child sits above its parents' line, the ends are swapped so the height stays
            // positive, and the line turns red. It is brought to front on screen unless the
            // quick-edit panel is open; a normal line is sent to the back.
            if (kreslitOd > kreslitDo)
            {
                int t = kreslitOd;
                kreslitOd = kreslitDo;
                kreslitDo = t;
                if (kresleniNaMonitor == true && !databaze.zobrazenPanelRychlaZmena)
                {
                    panely.panelHorni.BringToFront();
                }
                barva = Color.Red;
            }
            else
            {
                if (kresleniNaMonitor == true)
                {
                    panely.panelHorni.SendToBack();
                }
            }
            // The panel is pozice(1) wide at the person's x and spans the computed range. For
            // example, line Y 184 plus 1 and child top 300 minus 3 gives a height of 112.
            panely.panelHorni.Location = new Point(prep.pozice(x), kreslitOd);
            panely.panelHorni.Size = new Size(prep.pozice(1), kreslitDo - kreslitOd);

            // The panel itself is the line, so filling it with the colour draws it.
            grfx.Clear(barva);
			// The label's position depends on panelHorni's new location and height, so it must be
			// drawn after them.
			KrKPredkum(panely.panelKPredkum.CreateGraphics());
        }

		/// <summary>
		/// Joins the description and the notes, each only if its flag is set, with a line break
		/// only when both are shown. Both flags off give "", which hides the label.
		/// </summary>
		public string TextKVypsaniKPredkum()
		{
            return (this.zobrazitPopisKpredkum ? this.popisKPredkum : "") + (this.zobrazitPopisKpredkum && this.zobrazitPoznamkyKPredkum ? "\n" : "") +
				(this.zobrazitPoznamkyKPredkum ? this.poznamkyKPredkum : "");
		}
        // kresleni popisku ke vztahu
        public void KrKPredkum(Graphics grfx)
        {
			// Without a parent or without text the label panel is set to 0x0 and nothing is drawn.
			if (predek == -1)
			{
				panely.panelKPredkum.Size = new Size(0, 0);
				return;
			}
			string text = TextKVypsaniKPredkum();
			if (text == "")
			{
				panely.panelKPredkum.Size = new Size(0, 0);
				return;
			}
			// Font size goes through prep.pozice here, not prep.size as in the person's label.
			Font font = new Font(prep.nastaveni.font, prep.pozice(8), FontStyle.Regular);
			StringFormat sfCenter = new StringFormat();
			sfCenter.Alignment = StringAlignment.Center;
			sfCenter.LineAlignment = StringAlignment.Center;
			// The panel is the measured text plus pozice(4) in each dimension, with the text
			// centred.
			Size sizeVelikost = Size.Round(grfx.MeasureString(text, font));
			sizeVelikost.Width += +prep.pozice(4);
			sizeVelikost.Height += prep.pozice(4);
			int posy = 0;
			int odsazeniNoveho = prep.pozice(10);
			// The vertical place follows zarovnaniKPredkum. For example, with a parent line at Y
			// 100 and height 200, a label 30 high and an offset of 10: top gives 110, middle
			// 100+100-15 = 185, bottom 100+200-30-10 = 260.
			if (zarovnaniKPredkum == 0)
			{
				posy = panely.panelHorni.Location.Y + odsazeniNoveho;
			}
			else if (zarovnaniKPredkum == 1)
			{
				posy = panely.panelHorni.Location.Y + panely.panelHorni.Height / 2 - (sizeVelikost.Height / 2);
			}
			else
			{
				posy = panely.panelHorni.Location.Y + panely.panelHorni.Height - sizeVelikost.Height - odsazeniNoveho;
			}
			panely.panelKPredkum.Location = new Point(prep.pozice(x) - sizeVelikost.Width / 2, posy);
			panely.panelKPredkum.Size = sizeVelikost;
			grfx.Clear(Color.White);
			SolidBrush stetec = new SolidBrush(barvaKPredkum);
			grfx.DrawString(text, font, stetec, panely.panelKPredkum.Width / 2, panely.panelKPredkum.Height / 2, sfCenter);

		}

		// kresleni symbolu vztahu
		public void KrVztah(Rectangle spojujiciCara, Graphics grfxVztah, Graphics grfxRovn)
		{
			// Relation text goes above the couple line, and the coloured segments go onto the
			// couple-line graphics passed in.
			Panel panelVztah = panely.panelVztah;
			// Sent to the back so people's panels overlapping the text strip stay clickable and
			// visible.
			panelVztah.SendToBack();
			// A strip pozice(13) high that ends one unit above the line and is inset one pixel
			// from each end.
			panelVztah.Location = new Point(spojujiciCara.X + 1, spojujiciCara.Y - prep.pozice(14));
			panelVztah.Size = new Size(spojujiciCara.Width - 2, prep.pozice(13));
			grfxVztah.Clear(Color.White);
			SolidBrush stetec = new SolidBrush(Color.Black);

			Font font = new Font(prep.nastaveni.font, prep.pozice(8), System.Drawing.FontStyle.Regular);
			StringFormat sf = new StringFormat();

			// pruchod vsemi partnery
			for (int i = 0; i < pocetPartneru; i++)
			{
				// pruchod vsemi partnery partnera
				for (int j = 0; j < (databaze[partneri[i]].pocetPartneru); j++)
				{
					int p1 = partneri[i];
					int p2 = databaze[partneri[i]].partneri[j];
					// Goes over every partner pair of the group, including pairs seen from both
					// sides. The x comparison keeps only the pair with p1 on the left, so each
					// relation is drawn once and equal x values draw nothing.
					if (p1 != p2 && (databaze[p1].x < databaze[p2].x))
					{
						// vztah kreslim jen jednou, z partnera vlevo
						Vztah vztah;
						// Only ordinary relations are looked up here (last argument false);
						// special relations are not drawn by this method.
						if ((vztah = databaze.existujeVztah(p1, p2, false)) != null)
						{
							int x1 = prep.pozice(databaze[p1].x);
							int x2 = prep.pozice(databaze[p2].x);
							Panel panelRovn = panely.panelRovn;
							stetec = new SolidBrush(vztah.barva);
							// The part of the couple line between the two partners is repainted in
							// the relation's colour. x1 is shifted by the panel's left edge
							// because the graphics are panel-relative.
							grfxRovn.FillRectangle(stetec, x1 - panelRovn.Location.X, 0, x2 - x1, prep.pozice(1));
							int pozice = 0;

							// vytvorim string
							string textVztahu = "";
							// Up to three values are joined, with "- " inserted between the first
							// and second only when both are shown. For example, "1950" and "1970"
							// give "1950 - 1970 ".
							for (int k = 0; k < 3; k++)
							{
								// mezi prvni a druhou hodnotu vlozim pomlcku
								if (k == 1 && vztah.zobrazit[0] == true && vztah.zobrazit[1] == true)
									textVztahu += "- ";
								textVztahu += vztah.zobrazit[k] ? vztah.hodnotyStr[k] + " " : "";
							}
							// Left: pozice(15) right of the left partner; right: pozice(15) left
							// of the right partner; centre: midpoint between them. All positions
							// are relative to the relation panel.
							if (vztah.zarovnani == Zarovnani.vlevo)
							{
								sf.Alignment = StringAlignment.Near;
								pozice = x1 - panelVztah.Location.X + prep.pozice(15);
							}
							if (vztah.zarovnani == Zarovnani.vpravo)
							{
								sf.Alignment = StringAlignment.Far;
								pozice = x2 - panelVztah.Location.X - prep.pozice(15);
							}
							if (vztah.zarovnani == Zarovnani.naStred)
							{
								sf.Alignment = StringAlignment.Center;
								pozice = x1 - panelVztah.Location.X + (x2 - x1) / 2;
							}

							// The brush is the relation colour set above, so the text matches the
							// line segment.
							grfxVztah.DrawString(textVztahu, font, stetec, pozice, 0, sf);
						}
					}
				}
			}
		}

		public void KrRovn(Graphics grfx, bool kreslitHorniDolni)
		{
			// Guard for the couple line in this pass; the same flag is set on all partners below
			// so each shared line is handled once.
			if (panelRovnNakreslen) return;

			// potvrdim nakresleni
			panelRovnNakreslen = true;

			// The line is hidden while a large selection is dragged.
			if (databaze.presun == true)
			{
				panely.panelRovn.Size = new Size(0, 0);
				return;
			}

			// panel pro vykreslovani vodorovne cary
			Panel panelRovn = panely.panelRovn;

			// najdu cislo (index) cloveka s nejmensim cislem v databazi
			int index = cislo;
			// Picks the smallest index among partneri[1..] and this person. That person draws the
			// shared line, and any other partner passes the call on.
			for (int i = 1; i < pocetPartneru; i++)
			{
				if (partneri[i] < index)
				{
					index = partneri[i];
				}
			}

			// jsem li tento clovek ten s nejnizsim cislem provedu kresleni, jinak zavolam jeho rovnou caru aby ji resil on
			if (index == cislo)
			{
				// kresleni parnerske cary
				Rectangle spojujiciCara = SpojCaraVyp;
				// A line no wider than one unit means there are no other partners and no children
				// to the side, so the line and relation text are hidden.
				if (spojujiciCara.Width > prep.pozice(1))
				{
					panelRovn.Location = new Point(spojujiciCara.Location.X, spojujiciCara.Location.Y);
					panelRovn.Size = new Size(spojujiciCara.Size.Width, prep.pozice(1));
					grfx.Clear(Color.Black);
					// The line panel is filled black first; KrVztah then paints relation colours
					// over the parts between partners.
					KrVztah(spojujiciCara, panely.panelVztah.CreateGraphics(), panely.panelRovn.CreateGraphics());
				}
				else
				{
					panelRovn.Size = new Size(0, 0);
					panely.panelVztah.Size = new Size(0, 0);
				}

				// nastaveni, ze jsem nakreslil i ostatni partnery, aby nemuseli resit problem znovu
				for (int i = 0; i < pocetPartneru; i++)
				{
					// Each partner's lower line ends at this shared line, so it is drawn now.
					// Marking the partner's couple line as drawn stops them from starting the same
					// work again in this pass.
					Clovek clovekNaKterehoMamKreslit = databaze[partneri[i]];
					clovekNaKterehoMamKreslit.KrDolni(clovekNaKterehoMamKreslit.panely.panelDolni.CreateGraphics());
					clovekNaKterehoMamKreslit.panelRovnNakreslen = true;
					// ostatnim partnerum skryji vodorovnou caru a vztah, aby se nekreslily dvakrat
					if (i != 0)
					{
						clovekNaKterehoMamKreslit.panely.panelRovn.Size = new Size(0, 0);
						clovekNaKterehoMamKreslit.panely.panelVztah.Size = new Size(0, 0);
					}

				}
				// Children's upper lines start at this line, so they are drawn after it is set.
				for (int i = 0; i < potomci.Length; i++)
				{
					Clovek ditko = databaze[potomci[i]];
					ditko.KrHorni(ditko.panely.panelHorni.CreateGraphics(),true);
				}
			}
			else
			{
				// Not the owner: the call goes to the lowest-numbered partner so the shared line
				// is drawn by one person only.
				databaze[index].KrRovn(panely.panelRovn.CreateGraphics(), kreslitHorniDolni);
			}
		}

		/// <summary>
		/// Metoda na nastaveni toho, ze se neco prekreslovalo, metoda slouzi spis pro metodu JsemVidet
		/// </summary>
		public void NastavitPriznakyNenakresleno()
		{
			// Must run before a full redraw or export. Otherwise KrHorni, KrRovn and KrDolni
			// return at once and keep stale panels.
			panelHorniNakreslen = false;
			panelRovnNakreslen = false;
			panelDolniNakreslen = false;
		}

		public void KrDolni(Graphics grfx)
		{
			// Guard for this pass; KrRovn and SpojujiciCara call this for every partner.
			if (panelDolniNakreslen) return;
			panelDolniNakreslen = true;
			Panel panelDolni = panely.panelDolni;
			if (databaze.presun == true)
			{
				panelDolni.Size = new Size(0, 0);
				return;
			}

			// jestlize nema partnera ani potomky, nemam na co vazat dolni caru
			if (pocetPartneru == 1 && potomci.Length == 0)
			{
				// A count of 1 with no children has nothing below to connect to, so no lower line
				// is drawn.
				panelDolni.Size = new Size(0, 0);
				return;
			}

			// Reading the shared line may compute it.
			Rectangle spojCara = SpojCaraVyp;
			// kresleni dolni cary
			Panel panelPop = panely.panelPopis;
			int sil = prep.pozice(1);

			if (!databaze.zobrazenPanelRychlaZmena)
				panelDolni.BringToFront();
			// Starts size(1) below the label and at the person's x. It is brought to front unless
			// the quick-edit panel is open.
			panelDolni.Location = new Point(prep.pozice(x), panelPop.Location.Y + panelPop.Size.Height + prep.size(1));
			// Height runs down to the couple line and includes its thickness. For example, top
			// 150, line Y 184 and thickness 1 give 35.
			panelDolni.Size = new Size(sil, spojCara.Y - panely.panelDolni.Location.Y + sil);

			grfx.Clear(Color.Black);
		}

		/// <summary>
		/// Fills the symbol, label, parent-line, lower-line, couple-line and parent-label panels
		/// with white through fresh screen graphics.
		/// </summary>
		public void SmazPanely()
		{
			Color clear = Color.White;
			panely.panelZnak.CreateGraphics().Clear(clear);
			panely.panelPopis.CreateGraphics().Clear(clear);
			panely.panelHorni.CreateGraphics().Clear(clear);
			panely.panelDolni.CreateGraphics().Clear(clear);
			panely.panelRovn.CreateGraphics().Clear(clear);
			panely.panelKPredkum.CreateGraphics().Clear(clear);
		}

        /// <summary>
        /// True when the box around the symbol and label overlaps vyrez. The box takes its x and
        /// width from the label; a hidden symbol (height 0) leaves only the label. A touching edge
        /// gives an empty intersection, so it counts as not visible.
        /// </summary>
        public bool JsemVidet(Rectangle vyrez)
        {
            Rectangle oblast = new Rectangle();
            Panel panelZnak = panely.panelZnak;
            Panel panelPopis = panely.panelPopis;
            oblast.X = panelPopis.Location.X;
            oblast.Width = panelPopis.Size.Width;
            if (panelZnak.Height > 0)
            {
                oblast.Y = panelZnak.Location.Y;
                oblast.Height = panelZnak.Height + panelPopis.Height;
            }
            else
            {
                oblast.Y = panelPopis.Location.Y;
                oblast.Height = panelPopis.Height;
            }
            Rectangle test = Rectangle.Intersect(oblast, vyrez);
            if (test.Width > 0 && test.Height > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // spojujici cara se pocita az pri potrebe, jestlize neni spoctena
        // je X nastaveno na -1
        public void ZneplatniSpojCaru() // zneplatni vypocitanou spojujici caru
        {
            // Marks the cached couple line as stale; the next SpojCaraVyp read computes it again.
            spojCaraVyp.X = -1;
        }
        /// <summary>
        /// Gives the shared couple line, computed only when X is -1 by SpojujiciCara with
        /// zjistitVse true and no redraw.
        /// </summary>
        public Rectangle SpojCaraVyp
        {
            // Setting the line copies the same rectangle to every partner's field, so the whole group
            // of partners shares one cached line without the partners' setters calling back.
            set {
                spojCaraVyp = value;
                for (int i = 0; i < pocetPartneru; i++)
                {
                    databaze[partneri[i]].spojCaraVyp = value;
                }
            }
            get
            {
                // Only this person's cache is filled here; partners compute their own copy when
                // they read it, unless the setter was used.
                if (spojCaraVyp.X == -1)
                {
                    spojCaraVyp = SpojujiciCara(cislo, true, false);
                }
                return spojCaraVyp;
            }
        }

        /// <summary>
        /// Computes the couple line for person clovek's group, using this person's prep for
        /// scaling. With prekreslovat true it also redraws partners' lower lines and children's
        /// upper lines while it goes over them.
        /// </summary>
        public Rectangle SpojujiciCara(int clovek, bool zjistitVse, bool prekreslovat)
        {
            int x1, x2, y;
            // Shadows the fields, so the group's data, not necessarily this person's, is used
            // below.
            int pocetPartneru = databaze[clovek].pocetPartneru;
            int[] partneri = databaze[clovek].partneri;
            int[] deti = databaze[clovek].potomci;
            // nemam zjistit vse, zjistim jen vysku cary
            if (zjistitVse == false)
            {
                // Height only: pozice(14) below the lowest label bottom among the partners. The
                // returned x is 0 and the width is only a marker: 10 for a couple, 1 for a single
                // person.
                y = databaze[partneri[0]].panely.panelPopis.Location.Y + databaze[partneri[0]].panely.panelPopis.Size.Height + prep.pozice(14);

                for (int i = 0; i < pocetPartneru; i++)
                {
                    if (databaze[partneri[i]].panely.panelPopis.Location.Y + databaze[partneri[i]].panely.panelPopis.Size.Height +
                        prep.pozice(14) > y)
                    {
                        y = databaze[partneri[i]].panely.panelPopis.Location.Y + databaze[partneri[i]].panely.panelPopis.Size.Height
                            + prep.pozice(14);
                    }
                }
                return new Rectangle(0, y, pocetPartneru > 1 ? 10 : 1, 1);

            }
            // zjisteni minX, maxX a maxY pro vodorovnou caru z partneru a deti
            Panel panR = databaze[partneri[0]].panely.panelPopis;
            // Same height rule as above, then x1 and x2 start at the first partner's pixel x and
            // are widened to cover every partner and child.
            int mezera = prep.pozice(14);
            y = panR.Location.Y + panR.Size.Height + mezera;
            x2 = x1 = prep.pozice(databaze[partneri[0]].x);
            for (int i = 0; i < pocetPartneru; i++)
            {
                panR = databaze[partneri[i]].panely.panelPopis;

                int tmp = panR.Location.Y + panR.Size.Height + mezera;
                if (tmp > y)
                {
                    y = tmp;
                }
                tmp = prep.pozice(databaze[partneri[i]].x);
                if (tmp < x1)
                {
                    x1 = tmp;
                }
                if (tmp > x2)
                {
                    x2 = tmp;
                }

                // Partners' lower lines end at this line, so they are redrawn when asked.
                if (prekreslovat)
                {
                    // prekresleni dolni cary partnera
                    databaze[partneri[i]].KrDolni(databaze[partneri[i]].panely.panelDolni.CreateGraphics());
                }


            }


            // deti, prekresleni jejich horni cary
            for (int i = 0; i < deti.Length; i++)
            {
                Clovek dit = databaze[deti[i]];
                if (prekreslovat)
                {
                    dit.KrHorni(dit.panely.panelHorni.CreateGraphics(), true);
                }
                // Children widen the line too. For example, partners at 100 and 300 and a child at
                // 350 give x1 100 and x2 350.
                int tm = prep.pozice(dit.x);
                if (tm < x1)
                {
                    x1 = tm;
                }
                if (tm > x2)
                {
                    x2 = tm;
                }
            }
            // Width x2 - x1 plus one line thickness. With label bottoms 150 and 170, a gap of 14
            // and pozice as identity, the example above gives (100, 184, 251, 1).
            return new Rectangle(x1, y, x2 - x1 + prep.pozice(1), 1);
        }

		// pomocne funkce vkladajici panelu eventy
		


		private void EventKresliZnak(object sender, PaintEventArgs e)
		{
			// The database can switch off event drawing, for example during bulk work; then paints
			// leave the panels as they are.
			if (databaze.ZakazEventKresleni == false)
			{
				// Symbol and label repaint from their caches; the event's own Graphics is not
				// used.
				using (Graphics g = panely.panelZnak.CreateGraphics()) this.KrZnak(g, true, true);
			}
		}
		private void EventKresliPopis(object sender, PaintEventArgs e)
		{
			if (databaze.ZakazEventKresleni == false)
			{
				using (Graphics g = panely.panelPopis.CreateGraphics()) this.KrPopis(g, true, true);
			}
		}
		private void EventKresliHorni(object sender, PaintEventArgs e)
		{
			if (databaze.ZakazEventKresleni == false)
			{
				// The guard is cleared first so a paint message always redraws the line, even
				// after a pass already set the flag.
				panelHorniNakreslen = false;
				using (Graphics g = panely.panelHorni.CreateGraphics()) this.KrHorni(g, true);
			}
		}
		private void EventKresliDolni(object sender, PaintEventArgs e)
		{
			if (databaze.ZakazEventKresleni == false)
			{
				panelDolniNakreslen = false;
				using (Graphics g = panely.panelDolni.CreateGraphics()) this.KrDolni(g);
			}
		}
        private void EventKresliRovn(object sender, PaintEventArgs e)
        {
            if (databaze.ZakazEventKresleni == false)
            {
				// Also serves the relation panel. Redrawing the couple line goes through KrRovn,
				// which may pass the call to the lowest-numbered partner.
				panelRovnNakreslen = false;
                using (Graphics g = panely.panelRovn.CreateGraphics()) this.KrRovn(g, false);
            }
        }


		/// <summary>
		/// promenna urcujici, ze je aktualne zobrazeny panel
		/// </summary>
		public bool zobrazenPanel = false;

		/// <summary>
		/// Set together with zobrazenPanel by PrepisPolozku. The database's ZrusPanelyPrepisPolozku
		/// closes it before other actions.
		/// </summary>
		[NonSerialized]
		public PanelPrepisPolozku panelPrepisPolozku = null;

        // eventy mysi
        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press first closes an open quick-edit panel. If that throws, the press is
            // ignored entirely.
            try
            {
                databaze.ZrusPanelyPrepisPolozku(true);
            }
            catch
            {
                return;
            }
            // jestlize se urcuje vztah, nastavim urceny vztah a vypnu urcovani nebo jen pridam/odeberu vztah
            if (databaze.urcovatVztah.Urcovat)
            {
				// In relation-pick mode, zdroj is the person the menu action started from, and
				// this person is the target just clicked.
				int zdroj = this.databaze.urcovatVztah.zdroj;


				this.databaze.PridatKPrekresleni(zdroj);
				// Ancestors and descendants of the source are used to reject partner and parent
				// links that would create a loop.
				ArrayList alPredek = databaze.Predci(zdroj, true);
				ArrayList alPotomci = databaze.Potomci(zdroj);

				Krok krok;

				// Set only when a special relation is added; it triggers the special-relation hint
				// at the end.
				bool bezKroku = false;

				// Only the first click of a move keeps pick mode on; every other branch, including
				// errors, ends it.
				bool ukoncitUrcovani = true;

				// Choosing the source person again only shows an error, and the pick mode still
				// ends below because ukoncitUrcovani stays true.
				if (zdroj == this.cislo)
				{
					MessageBox.Show("Nelze určit, přemístit nebo odstranit vztah mezi jednou a tou samou osobou.", "Chyba vytváření vztahu",
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (this.databaze.urcovatVztah.typ == UrcovatVztah.UrcovatVztahTyp.partner)
				{
					// kontrola, ze tento clovek neni predek ani potomek
					if (alPredek.Contains(this.cislo) || alPotomci.Contains(this.cislo))
					{
						MessageBox.Show("Nelze vytvořit další partnerský vztah s předkem nebo potomkem.\n\nPro tento účel použijte speciální vztah.",
							"Chyba vytváření vztahu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						// All members of the source's group get this person as partner. Each
						// member is snapshotted before the change, so undo restores the old links.
						krok = new Krok("Určení jiného partnera");
						for (int i = 0; i < databaze[this.databaze.urcovatVztah.zdroj].pocetPartneru; i++)
						{
							// ulozeni stavu do kroku a zmena partnera
							Clovek cl1 = this.databaze[this.databaze[this.databaze.urcovatVztah.zdroj].partneri[i]];
							this.databaze.PridatKPrekresleni(cl1.cislo);
							Krok.DilciKrok clOld = new Krok.DilciKrok();
							clOld.SetClovekBezObrazku(cl1);
							clOld.vpred = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
							clOld.zpet = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
							
							krok.dilciKroky.Add(clOld);
							// Links the member to the clicked person; SeznamyPartneru at the end
							// rebuilds the partner lists from these links.
							cl1.partner = cislo;
							this.databaze.DataZmenena();
						}
						databaze.PridejAkci(krok);
					}
				}
				else if (this.databaze.urcovatVztah.typ == UrcovatVztah.UrcovatVztahTyp.predek)
				{
					// kontrola vztahu k partnerum a potomkum
					bool partner = false;
					// partner
					for (int i = 0; i < this.databaze[zdroj].pocetPartneru; i++)
					{
						// Rejects making the source's partner or descendant its parent; ancestors
						// are allowed.
						if (this.databaze[zdroj].partneri[i] == this.cislo)
						{
							partner = true;
						}
					}
					if (partner == true || alPotomci.Contains(this.cislo))
					{
						MessageBox.Show("Nelze určit jako předka svého potomka nebo partnera.\n\nPro tento účel použijte speciální vztah.",
							"Chyba vytváření vztahu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						Clovek cl = this.databaze[zdroj];
						krok = new Krok("Určení jiného předka");
						Krok.DilciKrok clPredek = new Krok.DilciKrok();
						clPredek.SetClovekBezObrazku(cl);
						clPredek.vpred = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
						clPredek.zpet = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
						krok.dilciKroky.Add(clPredek);
						this.databaze.PridejAkci(krok);
						// The snapshot is taken and the step is pushed before this assignment, so
						// the step holds the state before the change.
						cl.predek = cislo;
						this.databaze.DataZmenena();
						this.databaze.PridatKPrekresleni(cislo);
					}
				}
				else if (this.databaze.urcovatVztah.typ == UrcovatVztah.UrcovatVztahTyp.pridatSpecVztahCarou)
				{
					// kontrola, ze uz neexistuje se spec. vztahem
					if (this.databaze.existujeVztah(cislo, zdroj, true) != null)
					{
						MessageBox.Show("Speciální vztah mezi těmito osobami již existuje.", "Chyba vytváření vztahu",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						// New special relations get the clicked person as first partner and the
						// source as second, aligned left. This one shows its first value, the
						// infinity variant below shows the second value and an icon.
						Vztah vz = new Vztah(cislo, this.databaze.urcovatVztah.zdroj, TypVztahu.specialni, Zarovnani.vlevo);
						vz.zobrazit[0] = true;
						this.databaze.pridejVztah(vz);
						krok = new Krok("Přidání speciálního vztahu");
						Krok.DilciKrok dilc = new Krok.DilciKrok();
						dilc.PridejVztah(vz);
						dilc.vpred = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
						dilc.zpet = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
						krok.dilciKroky.Add(dilc);
						this.databaze.PridejAkci(krok);
						bezKroku = true;
					}
				}
				else if (this.databaze.urcovatVztah.typ == UrcovatVztah.UrcovatVztahTyp.odebratSpecVztah)
				{
					// Removes the special relation if one exists; no message is shown when there
					// is none.
					Vztah vz = this.databaze.existujeVztah(cislo, this.databaze.urcovatVztah.zdroj, true);
					if (vz != null)
					{
						this.databaze.odeberVztah(cislo, this.databaze.urcovatVztah.zdroj, true);
						krok = new Krok("Odebrání speciálního vztahu");
						Krok.DilciKrok dilc = new Krok.DilciKrok();
						dilc.PridejVztah(vz);
						dilc.vpred = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
						dilc.zpet = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
						krok.dilciKroky.Add(dilc);
						this.databaze.PridejAkci(krok);
					}
				}
				else if (this.databaze.urcovatVztah.typ == UrcovatVztah.UrcovatVztahTyp.pridatSpecVztahNekonecnem)
				{
					// kontrola, ze uz neexistuje se spec. vztahem
					if (this.databaze.existujeVztah(cislo, zdroj, true) != null)
					{
						MessageBox.Show("Speciální vztah mezi těmito osobami již existuje.", "Chyba vytváření vztahu",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						Vztah vz = new Vztah(cislo, this.databaze.urcovatVztah.zdroj, TypVztahu.specialni, Zarovnani.vlevo);
						vz.zobrazit[1] = true;
						vz.ikona = Static.nekonecno;
						this.databaze.pridejVztah(vz);
						krok = new Krok("Přidání speciálního vztahu");
						Krok.DilciKrok dilc = new Krok.DilciKrok();
						dilc.PridejVztah(vz);
						dilc.vpred = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
						dilc.zpet = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
						krok.dilciKroky.Add(dilc);
						this.databaze.PridejAkci(krok);
						bezKroku = true;
					}
				}
				else if (this.databaze.urcovatVztah.typ == UrcovatVztah.UrcovatVztahTyp.premisteniSpecOdkud)
				{
					Vztah staryVztah = null;
					if ((staryVztah = this.databaze.existujeVztah(cislo, zdroj, true)) != null)
					{
						// Moving happens in two clicks: the first removes the relation and
						// switches to picking the target, with ukoncitUrcovani false so pick mode stays
						// on.
						this.databaze.urcovatVztah.typ = UrcovatVztah.UrcovatVztahTyp.premisteniSpecKam;
						this.databaze.urcovatVztah.premistovanyVztah = staryVztah;
						ukoncitUrcovani = false;
						this.databaze.odeberVztah(staryVztah.partner1, staryVztah.partner2, true);
					}
					else
					{
						MessageBox.Show("Mezi těmito osobami neexistuje speciální vztah", "Chyba přemístění",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else if (this.databaze.urcovatVztah.typ == UrcovatVztah.UrcovatVztahTyp.premisteniSpecKam)
				{
					// Second click of a move: the relation removed by the first click is recorded
					// as removed, then re-linked between the source and this person and recorded
					// as inserted. The source stays at one end and the clicked person takes the
					// other.
					Vztah vz = this.databaze.urcovatVztah.premistovanyVztah;
					if (this.databaze.existujeVztah(cislo, zdroj, true) == null)
					{
						krok = new Krok("Přemístění speciálního vztahu");
						Krok.DilciKrok kre = new Krok.DilciKrok();
						kre.PridejVztah(vz);
						kre.vpred = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
						kre.zpet = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
						krok.dilciKroky.Add(kre);
						vz.partner1 = this.databaze.urcovatVztah.zdroj;
						vz.partner2 = this.cislo;
						kre = new Krok.DilciKrok();
						kre.PridejVztah(vz);
						kre.vpred = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
						kre.zpet = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
						krok.dilciKroky.Add(kre);
						this.databaze.PridejAkci(krok);
					}
					else
					{
						MessageBox.Show("Mezi těmito osobami již existuje speciální vztah", "Chyba přemístění",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				// Either leaves pick mode or tells the database the mode type changed, for the
				// move's second click.
				if (ukoncitUrcovani)
				{
					this.databaze.urcovatVztah.Urcovat = false;
				}
				else
				{
					this.databaze.urcovatVztah.UrcovatZmeneno();
				}
				if (bezKroku == true)
				{
					this.databaze.VyblikejNapoveduSpecialniVztah();
				}
				// Partner lists are rebuilt after any link change, before the full redraw, and the
				// press handling stops here so no selection or drag starts.
				this.databaze.SeznamyPartneru();
				this.databaze.Prekresli(false);
				return;
			}
            if (e.Button == MouseButtons.Left)
            {
                // Remembered so a later click on the label edits only if the person was already
                // selected before this press.
                oznacenoPredMouseDown = oznaceno;
                // presunuti
                mysStisknuta = true;
                // aby se mi nekryl panel znaku i popisku a reagovaly na mys
                pocPozice = new Point(e.X, e.Y);
                // Both parts of the person are raised above the line panels so they keep getting
                // mouse events while dragged.
                panely.panelZnak.BringToFront();
                panely.panelPopis.BringToFront();
                // jestlize nemam zmacknut ctrl ani shift, odznacim ostatni
                if (Control.ModifierKeys == Keys.None && this.oznaceno == false)
                {
                    // A plain press on an unselected person selects only this person; a plain
                    // press on an already selected person keeps the group so it can be dragged
                    // together.
                    databaze.OdznacitKrome(cislo);
                }
                // jestlize mam shift i oznacene, pouze oznacim
                if (Control.ModifierKeys == Keys.Shift && oznaceno == false)
                {
                    // The field is set directly, skipping the property's repaint and panel check.
                    // A redraw is queued and run through the database.
                    oznaceno = true;
                    databaze.PridatKPrekresleni(cislo);
                    databaze.Prekresli(false);
                }
                // jestlize mam ctrl, invertuji
                if (Control.ModifierKeys == Keys.Control)
                {
                    // Ctrl toggles this person in or out of the selection.
                    oznaceno = !oznaceno;
                    databaze.PridatKPrekresleni(cislo);
                    databaze.Prekresli(false);
                }
                // pozice mysi v souradnicich rodokmenu
                this.pocPoziceRodokmen = new Size(prep.zpetPozice(e.X), prep.zpetPozice(e.Y));
                // nastavim krok (pokud se budu hejbat) pro zaznamenani akce
                krokPosun = databaze.KrokZOznacenych("Posun");
                // zanuluju promennou urcujici, jestli doslo k posunu
                dosloKPosunu = false;
                // With more than 10 selected people, presun hides the lines during the drag.
                if (databaze.OznacenoPocet() > 10)
                {
                    databaze.presun = true;
                }
            }
            // menu, neni li clovek pod mysi oznaceny, zrusim oznaceni ostatnich a oznacim jej,
            // je li oznaceno vic lidi, zobrazim menu pro vice lidi
            if (e.Button == MouseButtons.Right)
            {
                // A right click on an unselected person selects only them and shows the person
                // menu. On a selected person, the person menu appears if they are the only one,
                // otherwise the group menu.
                if (oznaceno == false)
                {
                    databaze.Odznacit();
                    Oznaceno = true;
                    new ContextMenuClovekLide(databaze).ZobrazClovek(this, (Panel)sender, e.X, e.Y);
                }
                else
                {
                    if (databaze.OznacenoPocet() == 1)
                    {
                        Oznaceno = true;
                        new ContextMenuClovekLide(databaze).ZobrazClovek(this, (Panel)sender, e.X, e.Y);
                    }
                    else
                    {
                        new ContextMenuClovekLide(databaze).ZobrazLide(this, (Panel)sender, e.X, e.Y);
                    }
                }
            }
        }
        private void panel_MouseUp(object sender, MouseEventArgs e)
        {

            // zpracovani po uvolneni tlacitka mysi
            if (e.Button == MouseButtons.Left)
            {
                // Ends the drag mode, turns panel redrawing back on and redraws the selected
                // people, so lines hidden during the drag come back.
                this.databaze.presun = false;

				// Povolím znovu prekreslovat pri ruznych udalostech viz Data changed
				this.databaze.formChild.povolenoPrekreslovatPanel = true;
				
				this.databaze.PrekresliOznacene();

                mysStisknuta = false;
                // jestlize probehl posun, vytvorim akci v kroku
                if (dosloKPosunu)
                {
                    // The step snapshotted at press time is pushed only after real movement, so
                    // plain clicks add no undo entries.
                    databaze.PridejAkci(krokPosun);
                }
                // jestlize nedoslo k pohybu mysi, odznacim ostatni
                if (pocPozice.X == e.X && pocPozice.Y == e.Y && Control.ModifierKeys == Keys.None && !dosloKPosunu)
                {
                    // A plain click without movement reduces the selection to this person,
                    // including when they were part of a larger selection.
                    databaze.OdznacitKrome(cislo);
                }
                dosloKPosunu = false;
                // Checks the people's positions in the database after every left release.
                databaze.KontrolaPozice();
            }
			// Refreshes the properties view after any button release.
			databaze.PrekreslitVlast();
        }


        /// <summary>
        /// Selection state just before the last left press; set in panel_MouseDown.
        /// </summary>
        bool oznacenoPredMouseDown = false;
        // metoda zachyti kliknuti na oznaceny popisek, jestlize nedojde k doubleclicku do 0,5s, spusti se prepis polozky
        private void panel_MouseClick(object sender, MouseEventArgs e)
        {
            // A quick edit is only considered for a plain left click on the label of a person who
            // was already selected, without movement.
            if (e.Button == MouseButtons.Left && pocPozice.X == e.X && pocPozice.Y == e.Y && Control.ModifierKeys == Keys.None && 
                (Panel)sender == panely.panelPopis && oznacenoPredMouseDown && !dosloKPosunu)
            {
                doubleClickClovek = false;
				if (casovac != null) casovac.Dispose(); // nahrazeny casovac uz nesmi dobehnout
				casovac = new System.Timers.Timer();
				casovac.Elapsed += new ElapsedEventHandler(kontrolaDoubleClick);
				// Gives 500 ms for a double-click. System.Timers.Timer raises Elapsed on a
				// thread-pool thread, so PrepisPolozku passes the call to the UI thread.
				casovac.Interval = 500;
				// Stop then Start restarts the countdown.
				casovac.Stop();
				casovac.Start();
			}
		}
		/// <summary>
		/// vyvola prepis polozky jestlize dojde k elapsed eventu casovace "casovac" a jestlize mezitim nedoslo k dvojkliku, coz je indikovano promennou doubleClickClovek
		/// </summary>
		void kontrolaDoubleClick(object sender, ElapsedEventArgs e)
		{
			// Stopped on the first tick so the edit opens at most once. A double-click in the
			// meantime set doubleClickClovek, and the properties dialog opens instead.
			this.casovac.Stop();
			if (doubleClickClovek == false)
			{
				PrepisPolozku(false, "");
			}
		}


		/// <summary>
		/// Drags only with the left button held, after a press on this person and without modifier
		/// keys.
		/// </summary>
		private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            // posun
            if (e.Button == MouseButtons.Left && mysStisknuta == true && Control.ModifierKeys == Keys.None)
            {
                // posun mysi prepocteny na rastrovou mrizku
                if (prep.mrizka(prep.zpetPozice(e.X) - pocPoziceRodokmen.Width) != 0 || prep.mrizka(prep.zpetPozice(e.Y) - pocPoziceRodokmen.Height) != 0)
                {
					// The offset is the grid-snapped distance from the press point, both in tree
					// units. e.X and e.Y are relative to the panel under the pointer, and
					// pocPoziceRodokmen is not updated during the drag. Only a non-zero snapped
					// offset moves the selection.
					this.databaze.PosunOznacene(prep.mrizka(prep.zpetPozice(e.X) - this.pocPoziceRodokmen.Width), prep.mrizka(prep.zpetPozice(e.Y) - this.pocPoziceRodokmen.Height));
					this.databaze.PrekresliOznacene();
                    databaze.DataZmenena();
                    // On the first move of a large drag, the lines of the selected people are
                    // hidden and panel redrawing is paused; panel_MouseUp restores both.
                    if (dosloKPosunu == false && databaze.presun == true)
                    {
                        databaze.OznacenymZneviditelniCary();
						this.databaze.formChild.povolenoPrekreslovatPanel = false;
                    }
                    dosloKPosunu = true;
                }
            }
        }


		#region prepis polozky

		/// <summary>
		/// Set by a double-click, cleared by the label click that starts the timer, and read when
		/// the timer fires.
		/// </summary>
		bool doubleClickClovek;

		// zobrazi panel pro rychlou zmenu polozky
		public void PrepisPolozku(bool prvniZmenaPriVlozeni, string nazevAkce)
		{
			// volani z jineho vlakna
			if (panel.InvokeRequired)
			{
				// Called from the timer thread, the method calls itself again on the panel's UI
				// thread with the same arguments.
				PrepisPolozkuCallBack f = new PrepisPolozkuCallBack(PrepisPolozku);
				panel.Invoke(f, new object[] { prvniZmenaPriVlozeni, nazevAkce });
				return;
			}
			// Only one quick-edit panel per person; a second request while it is shown is ignored.
			if (zobrazenPanel)
			{
				return;
			}
			zobrazenPanel = true;
			panelPrepisPolozku = new PanelPrepisPolozku(this, prvniZmenaPriVlozeni, nazevAkce);
		}

        /// <summary>
        /// Marks the double-click for any pending timer and opens the full properties dialog.
        /// </summary>
        private void panel_DoubleClick(object sender, EventArgs e)
        {
			doubleClickClovek = true;
            VlastOsoby();
        }

		#endregion

		// skryti vsech car cloveka
		public void ZneviditelniCary()
		{
			// Hides every line panel of the person by giving it size 0; the next redraw pass sets
			// sizes again.
			panely.panelDolni.Size = new Size(0, 0);
			panely.panelHorni.Size = new Size(0, 0);
			panely.panelRovn.Size = new Size(0, 0);
			panely.panelVztah.Size = new Size(0, 0);
			panely.panelKPredkum.Size = new Size(0, 0);
		}

        //
        // osetreni kliknuti na jednotlive osoby v rodokmenu
        //

        public bool LeziVObdelniku(Rectangle vyber)
        {
            // The hit box combines symbol and label: left edge of the more-left panel, width of
            // the wider one, from the symbol top over both heights.
            Rectangle tmp = new Rectangle(0,0,0,0);
            // panel pro znak a popisek mohou byt ruzne siroke, cyli beru tu z obou panelu, ktery je vetsi
            tmp.X = panely.panelZnak.Location.X >= panely.panelPopis.Location.X ? panely.panelPopis.Location.X : panely.panelZnak.Location.X;
            tmp.Y = panely.panelZnak.Location.Y;
            tmp.Width = panely.panelZnak.Width > panely.panelPopis.Width ? panely.panelZnak.Width : panely.panelPopis.Width;
            tmp.Height = panely.panelZnak.Height + panely.panelPopis.Height;
            // jeste zmensim oblast o 10 pro kazdou stranu
            if (tmp.Width > 30)
            {
                // Boxes over 30 px are reduced by 10 on each side, so a selection rectangle has to
                // reach into the person. For example, 60x80 becomes 40x60 starting 10 px further
                // in.
                tmp.X += 10;
                tmp.Width -= 20;
            }
            if (tmp.Height > 30)
            {
                tmp.Y += 10;
                tmp.Height -= 20;
            }
            // Rectangle.Intersect gives an empty rectangle when there is no overlap, so any
            // non-zero side counts as a hit.
            Rectangle prunik = Rectangle.Intersect(vyber, tmp);
            if (prunik.Width != 0 || prunik.Height != 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #region VlastnosOsoby
        /// <summary>
        /// Opens the properties dialog. On OK it records an undo step and copies the dialog's
        /// fields into the rows. After any result the properties view is refreshed.
        /// </summary>
        public void VlastOsoby()
        {
            // zruseni pripadneho panelu pro prepis polozky
            try
            {
                // Closes the quick-edit panel first; if that fails, the dialog is not opened.
                databaze.ZrusPanelyPrepisPolozku(true);
            }
            catch
            {
                return;
            }
            VlastnostiOsoby vlast = new VlastnostiOsoby(this);
            if (vlast.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Krok krok = new Krok("Úprava vlastností člověka");
                // krok pro predchozi stav
                Krok.DilciKrok clp = new Krok.DilciKrok();
                // When images changed, the undo step holds a full copy of the person. Otherwise it
                // holds a snapshot without images, which is lighter and enough to restore the text
                // fields.
                if (vlast.obrazkyZmeneny)
                {
                    clp.vpred = new Krok.DilciKrok.Delegat(databaze.UpravKrokSObrazky);
                    clp.zpet = new Krok.DilciKrok.Delegat(databaze.UpravKrokSObrazky);
                    // The copy is taken before any field is overwritten below, so the step holds
                    // the old state.
                    clp.clovek = (Clovek)Static.Kopiruj(this);
                }
                else
                {
                    clp.vpred = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
                    clp.zpet = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
                    clp.SetClovekBezObrazku(this);
                }

                krok.dilciKroky.Add(clp);
                databaze.PridejAkci(krok);

                // The dialog's controls map to fixed label rows 0 to 20 and time rows 0 and 1;
                // changing a row index here changes which text appears where on the label.
                vykreslit[0, 0] = vlast.checkBox7.Checked;
                hodnotyStr[0] = vlast.textBox4.Text;
                vykreslit[0, 1] = vlast.checkBox1.Checked;
                hodnotyStr[1] = vlast.textBox1.Text;
                vykreslit[0, 2] = vlast.checkBox2.Checked;
                hodnotyStr[2] = vlast.textBox2.Text;
                vykreslit[0, 3] = vlast.checkBox3.Checked;
                hodnotyStr[3] = vlast.textBox3.Text;
                vykreslit[0, 4] = vlast.checkBox14.Checked;
                hodnotyStr[4] = vlast.textBox17.Text;
                vykreslit[0, 5] = vlast.checkBox8.Checked;
                hodnotyStr[5] = vlast.textBox12.Text;
                vykreslit[0, 6] = vlast.checkBox12.Checked;
                hodnotyStr[6] = vlast.textBox13.Text;
                // The symbol switch and sex come from the dialog too; the combo box index is cast
                // straight to Pohlavi, so its item order must match that enum.
                zobrazitZnak = vlast.checkBox15.Checked;
                pohlavi = (Pohlavi)vlast.comboBox1.SelectedIndex;
                vykreslit[0, 7] = vlast.checkBox9.Checked;
                hodnotyStr[7] = vlast.textBox7.Text;
                vykreslit[0, 8] = vlast.checkBox16.Checked;
                hodnotyStr[8] = vlast.richTextBox2.Text;
                vykreslit[1, 0] = vlast.checkBox5.Checked;
                hodnotyCasu[0] = vlast.textBox15.Text;
                vykreslit[0, 9] = vlast.checkBox10.Checked;
                hodnotyStr[9] = vlast.textBox5.Text;
                vykreslit[0, 10] = vlast.checkBox18.Checked;
                hodnotyStr[10] = vlast.richTextBox3.Text;
                // Assigns the dead flag from the dialog and branches on it. Death fields are
                // copied only for a dead person, otherwise they are emptied and hidden.
                if (zemrel = vlast.checkBox4.Checked)
                {
                    vykreslit[1, 1] = vlast.checkBox6.Checked;
                    hodnotyCasu[1] = vlast.textBox16.Text;
                    vykreslit[0, 11] = vlast.checkBox11.Checked;
                    hodnotyStr[11] = vlast.textBox6.Text;
                    vykreslit[0, 12] = vlast.checkBox20.Checked;
                    hodnotyStr[12] = vlast.textBox8.Text;
                    vykreslit[0, 13] = vlast.checkBox19.Checked;
                    hodnotyStr[13] = vlast.richTextBox4.Text;
                }
                else
                {
                    vykreslit[1, 1] = false;
                    hodnotyCasu[1] = "";
                    vykreslit[0, 11] = false;
                    hodnotyStr[11] = "";
                    vykreslit[0, 12] = false;
                    hodnotyStr[12] = "";
                    vykreslit[0, 13] = false;
                    hodnotyStr[13] = "";
                }
                // Switch for the year summary in row 49, built by TextKVypsaniPopis below.
                vykreslit[1, 2] = vlast.checkBox17.Checked;
                vykreslit[0, 14] = vlast.checkBox21.Checked;
                hodnotyStr[14] = vlast.richTextBox5.Text;
                vykreslit[0, 15] = vlast.checkBox22.Checked;
                hodnotyStr[15] = vlast.textBox9.Text;
                vykreslit[0, 16] = vlast.checkBox23.Checked;
                hodnotyStr[16] = vlast.textBox10.Text;
                vykreslit[0, 17] = vlast.checkBox24.Checked;
                hodnotyStr[17] = vlast.textBox11.Text;
                vykreslit[0, 18] = vlast.checkBox25.Checked;
                hodnotyStr[18] = vlast.textBox14.Text;
                vykreslit[0, 19] = vlast.checkBox30.Checked;
                hodnotyStr[19] = vlast.richTextBox6.Text;
                vykreslit[0, 20] = vlast.checkBox26.Checked;
                hodnotyStr[20] = vlast.richTextBox7.Text;

                // The image list is replaced by the dialog's list in its order, which decides
                // which marked image KrZnak shows.
                obrazky.Clear();
                for (int i = 0; i < vlast.listBox1.Items.Count; i++)
                {
                    obrazky.Add(((ObrListBox)vlast.listBox1.Items[i]).obr);
                }
                // Size step for the image symbol; KrZnak looks it up in its nine-step table.
                velObrMistoZnaku = vlast.comboBoxVelObrZnaku.SelectedIndex;

                // The label text is rebuilt before the redraw so the new rows and year summary
                // appear.
                TextKVypsaniPopis();
                databaze.PridatKPrekresleni(cislo);
                databaze.Prekresli(true);
                databaze.DataZmenena();
            }
			databaze.PrekreslitVlast();
		}
		#endregion

		/// <summary>
		/// Applies the relations dialog. Each listed relation is removed, changed or added with an
		/// undo step, and then the parent-line label settings are copied. Whatever the dialog
		/// result, the person is redrawn.
		/// </summary>
		public void VlastVztahu()
		{
			// osetreni vyjimky
			try
			{
				databaze.ZrusPanelyPrepisPolozku(true);
			}
			catch
			{
				return;
			}
			VlastnostiVztahu vv = new VlastnostiVztahu(this);
			if (vv.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Krok krok = new Krok("Úprava vlastností vztahů");
				// prvni pruchod partnerskymi vztahy
				for (int i = 0; i < vv.listBox2.Items.Count; i++)
				{
					int p1 = ((VztahListBox)vv.listBox2.Items[i]).vztah.partner1;
					int p2 = ((VztahListBox)vv.listBox2.Items[i]).vztah.partner2;
					
					// Relations marked vyhozena are removed. An undo step is recorded only if the
					// relation existed, and undo inserts it back.
					if ((int)((VztahListBox)vv.listBox2.Items[i]).vztah.typ == (int)TypVztahu.vyhozena)
					{
						Vztah vz=databaze.existujeVztah(p1, p2, false);
						if (vz != null)
						{
							Krok.DilciKrok kr = new Krok.DilciKrok();
							kr.PridejVztah(vz);
							kr.zpet = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
							kr.vpred = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
							krok.dilciKroky.Add(kr);
						}
						// Called even if the relation did not exist.
						databaze.odeberVztah(p1, p2, false);
					}
					else
					{
						// Only divorces keep a second value; other types have it cleared and
						// hidden before saving.
						Vztah vztTMP = ((VztahListBox)vv.listBox2.Items[i]).vztah;
						// druhou hodnotu ma jen rozvedeni, jinak ji vymazeme
						if (vztTMP.typ != TypVztahu.rozvedeni)
						{
							vztTMP.hodnotyStr[1] = "";
							vztTMP.zobrazit[1] = false;
						}
						// An existing relation is snapshotted and changed; a new one is added with
						// a step that undo removes.
						Vztah puvodniVztah = databaze.existujeVztah(p1, p2, false);

						if (puvodniVztah != null)
						{
							Krok.DilciKrok kr = new Krok.DilciKrok();
							kr.PridejVztah(puvodniVztah);
							kr.zpet = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
							kr.vpred = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
							krok.dilciKroky.Add(kr);

							
							databaze.upravVztah(p1, p2, vztTMP, false);
						}
						else
						{
							databaze.pridejVztah(vztTMP);
							Krok.DilciKrok kr = new Krok.DilciKrok();
							kr.PridejVztah(vztTMP);
							kr.zpet = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
							kr.vpred = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
							krok.dilciKroky.Add(kr);
						}

					}
				}
				// pruchod upravou spec. vztahu
				for (int i = 0; i < vv.listBox1.Items.Count; i++)
				{
					// Special relations are only changed here, not added or removed. The existing
					// one is snapshotted before the change.
					int p1 = ((VztahListBox)vv.listBox1.Items[i]).vztah.partner1;
					int p2 = ((VztahListBox)vv.listBox1.Items[i]).vztah.partner2;
					Vztah vztTMP = ((VztahListBox)vv.listBox1.Items[i]).vztah;
					Vztah puvodniVztah = databaze.existujeVztah(p1, p2, true);
					Krok.DilciKrok kr = new Krok.DilciKrok();
					kr.PridejVztah(puvodniVztah);
					kr.zpet = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
					kr.vpred = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
					krok.dilciKroky.Add(kr);
					
					databaze.upravVztah(p1, p2, vztTMP, true);
					
				}
				// navaznost popisku a poznamek u predka
				this.popisKPredkum = vv.textBox5.Text;
				// Parent-line label fields are copied after the relation loops; KrKPredkum reads
				// them on the next redraw.
				this.poznamkyKPredkum = vv.textBox4.Text;
				this.zobrazitPopisKpredkum = vv.checkBox7.Checked;
				this.zobrazitPoznamkyKPredkum = vv.checkBox1.Checked;
				this.barvaKPredkum = vv.barvaVztahuKPredkum;
				this.zarovnaniKPredkum = vv.comboBoxZarovnaniKPredkum.SelectedIndex;
				this.databaze.DataZmenena();
				this.databaze.PridejAkci(krok);
			}
			// Runs for both OK and cancel.
			databaze.PridatKPrekresleni(cislo);
			databaze.Prekresli(true);
			databaze.PrekreslitVlast();
        }

		#region kontextovy popis

		public void menuItem1_Click(object sender, EventArgs e)
		{
			NoviRodice(false);
		}

        /// <summary>
        /// Moves a new person's proposed position right until it is clear. For a child, y is first
        /// set to 40 tree units below the parent couple's line. x then moves in steps of 30 until
        /// nobody is closer than 40.
        /// </summary>
        public void KontrolaSouradnic(ref int x, ref int y, bool potomek)
        {
            if (potomek)
            {
                // The line's pixel Y is converted back to tree units with zpetPozice before the 40
                // is added.
                y = prep.zpetPozice(SpojujiciCara(cislo, false, false).Y) + 40;
            }
            bool kolize;
            do
            {
                // posouvam doprava, dokud je nektera osoba blize nez 40
                kolize = VzdKolize(x, y, -1);
                if (kolize)
                {
                    // For example, with someone at (100, 200), a proposal at (110, 200) is 10 away
                    // and moves to 140, which is 40 away and is accepted. Every step moves right,
                    // so the loop ends after the last nearby person.
                    x = x + 30;
                }
            } while (kolize);
        }

        // zjisti, jestli je nektera osoba (krome ignorovane) blize nez 40
        private bool VzdKolize(int x, int y, int ignorovat)
        {
            // Straight-line distance in tree units against every person except the one at index
            // ignorovat; -1 checks everyone.
            for (int i = 0; i < databaze.pocetLidi; i++)
            {
                if (Math.Sqrt(Math.Pow(x - databaze[i].x, 2) + Math.Pow(y - databaze[i].y, 2)) < 40 && i != ignorovat)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks this person against everyone else, skipping themselves.
        /// </summary>
        public bool JsemVeVzdKonfliktu()
        {
            return VzdKolize(x, y, cislo);
        }

        public void menuItemVyjmout_Click(object sender, EventArgs e)
        {
            // Cut copies the selection to the clipboard, then removes it with flag false; Delete
            // passes true instead.
            databaze.UlozDoClipBoardu();
            databaze.OdstranOznacene(false);
        }

        public void menuItemKopirovat_Click(object sender, EventArgs e)
        {
            databaze.UlozDoClipBoardu();
        }

        // vlozeni akce pridani cloveka, pripadne spusteni rychle zmeny
        public void PridejAkciVpredZpet(Clovek clovek, string nazevAkce)
        {
            // When the setting to edit after insert is on, the quick-edit panel opens with the
            // action name and no step is recorded here. Otherwise an insertion step is recorded,
            // which undo removes.
            if (Registry.poVlozeniRychlaZmena)
            {
                clovek.PrepisPolozku(true, nazevAkce);
                return;
            }
            Krok.DilciKrok kre = new Krok.DilciKrok();
            kre.clovek = clovek;
            kre.zpet = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
            kre.vpred = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
            Krok krok = new Krok(nazevAkce);
            krok.dilciKroky.Add(kre);
            databaze.PridejAkci(krok);
        }

        public void NoviRodice(bool bezPopiskuBezRychleZmeny)
        {
            // The old parent is kept for the undo snapshot and redraw. The warning only asks for
            // confirmation, because the new parents replace the link.
            int staryPredek = predek;
            if (predek != -1)
            {
                DialogResult dialogResult;
                dialogResult = MessageBox.Show("Tato osoba již rodiče má.\n"
                    + "Opravdu je chcete přidat?\n\n"
                    + "Pozn.: Dojde k přerušení vztahu s již existujícími rodiči.",
                    "Varování", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

			// vytvorim si krok v historii ve kterem je primo vyznacena akce provedena

			Krok krok = new Krok("Přidání rodiče");
            // The mother goes 90 right and 85 above, the father 90 left; both are moved clear of
            // others and snapped to the grid.
            int x = this.x + 90;
            int y = this.y - 85;
            KontrolaSouradnic(ref x, ref y, false);
            // The new mother's index becomes this person's parent; she is the last person in the
            // database until the father is added.
            predek = databaze.NovyClovek(Pohlavi.zena, prep.mrizka(x), prep.mrizka(y), -1, -1, panel, prep.nastaveni,false);
            if (!bezPopiskuBezRychleZmeny)
            {
                // Default "Nový rodič" label rows are shown unless the caller asked for bare
                // parents, as NovySourozenec does.
                databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.jmeno] = "Nový";
                databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.pravni] = "rodič";
                databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] = true;
                databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni] = true;
            }
            // The new parent is selected through the property, which repaints, and this person is
            // deselected.
            databaze[databaze.pocetLidi - 1].Oznaceno = true;
            databaze[databaze.pocetLidi - 1].TextKVypsaniPopis();
            Oznaceno = false;
            databaze.KontrolaPozice();
			Krok.DilciKrok kre=new Krok.DilciKrok();
			kre.clovek = databaze[databaze.pocetLidi - 1];
			kre.zpet=new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
			kre.vpred=new Krok.DilciKrok.Delegat(databaze.VlozKrok);
			krok.dilciKroky.Add(kre);
			kre=new Krok.DilciKrok();
			kre.SetClovekBezObrazku(this);
			// The snapshot was taken after predek was changed, so its predek is set back to the
			// old value. Undo then restores the old link, together with removing the mother.
			kre.clovek.predek = staryPredek; // predek uz ukazuje na novou matku
			kre.zpet=new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
			kre.vpred=new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
			krok.dilciKroky.Add(kre);
			
			databaze.PridejAkci(krok);

            // The father is created with the mother as partner, linking the new parents as a
            // couple.
            x = this.x - 90;
            y = this.y - 85;
            KontrolaSouradnic(ref x, ref y, false);
			// After this call the father is index pocetLidi - 1 and the mother pocetLidi - 2; both
			// are queued for redraw, plus the old parent if there was one.
			databaze.NovyClovek(Pohlavi.muz, prep.mrizka(x), prep.mrizka(y), -1, predek, panel, prep.nastaveni,false);
            if (!bezPopiskuBezRychleZmeny)
            {
                databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.jmeno] = "Nový";
				databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.pravni] = "rodič";
				databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] = true;
				databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni] = true;
            }
            databaze[databaze.pocetLidi - 1].Oznaceno = true;
            databaze[databaze.pocetLidi - 1].TextKVypsaniPopis();
            databaze.KontrolaPozice();
            databaze.PridatKPrekresleni(cislo);
            databaze.PridatKPrekresleni(databaze.pocetLidi - 1);
            databaze.PridatKPrekresleni(databaze.pocetLidi - 2);
            if (staryPredek != -1)
            {
                databaze.PridatKPrekresleni(staryPredek);
            }
            databaze.Prekresli(true);
            // bez popisku se druhy rodic vlozi jako samostatny krok bez rychle zmeny

			if (bezPopiskuBezRychleZmeny)
			{
				// Bare parents add the father as a plain insertion step; otherwise
				// PridejAkciVpredZpet may open quick edit for him instead.
				kre = new Krok.DilciKrok();
				kre.clovek = databaze[databaze.pocetLidi - 1];
				kre.zpet = new Krok.DilciKrok.Delegat(databaze.OdstranKrok);
				kre.vpred = new Krok.DilciKrok.Delegat(databaze.VlozKrok);
				krok = new Krok("Přidání rodiče");
				krok.dilciKroky.Add(kre);
				databaze.PridejAkci(krok);
			}
			else
			{
				databaze[databaze.pocetLidi - 1].PridejAkciVpredZpet(databaze[databaze.pocetLidi - 1], "Přidání rodiče");
			}
			databaze.VyblikejNapoveduPartnerskyVztah();
        }


		public void menuItem2_Click(object sender, EventArgs e)
		{
			NovyPartner();
		}

		/// <summary>
		/// A man gets a new woman as partner; a woman, animal or unknown person gets a man. The
		/// partner is placed 150 to the right and linked through the partner index.
		/// </summary>
		public void NovyPartner()
		{
			Pohlavi pohl = Pohlavi.muz;
            string jmeno = "Nový";
            string poznamka = "partner";
            if (pohlavi == Pohlavi.muz)
            {
                pohl = Pohlavi.zena;
                jmeno = "Nová";
                poznamka = "partnerka";
            }
			int x = this.x + 150;
            int y = this.y;
            KontrolaSouradnic(ref x, ref y, false);
            databaze.NovyClovek(pohl, prep.mrizka(x), prep.mrizka(y), -1, cislo, panel, prep.nastaveni,false);
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.jmeno] = jmeno;
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.pravni] = poznamka;
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] = true;
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni] = true;
            databaze[databaze.pocetLidi - 1].Oznaceno = true;
            databaze[databaze.pocetLidi - 1].TextKVypsaniPopis();
            databaze.KontrolaPozice();
            // The new person is selected and this one deselected before the redraw, so the quick
            // edit that may follow belongs to the new partner.
            Oznaceno = false;
            databaze.PridatKPrekresleni(cislo);
            databaze.PridatKPrekresleni(databaze.pocetLidi - 1);
            databaze.Prekresli(true);
			
            // Records the insertion or opens quick edit, depending on the setting.
            PridejAkciVpredZpet(databaze[databaze.pocetLidi - 1],"Přidání partnera / partnerky");
			databaze.VyblikejNapoveduPartnerskyVztah();
        }

		public void menuItem3_Click(object sender, EventArgs e)
		{
			NovySyn();
		}

		/// <summary>
		/// New son: proposed 100 below, then KontrolaSouradnic with potomek true places him under
		/// the couple line; this person becomes his parent.
		/// </summary>
		public void NovySyn()
		{
            int x = this.x;
            int y = this.y + 100;
            KontrolaSouradnic(ref x, ref y, true);
            databaze.NovyClovek(Pohlavi.muz, prep.mrizka(x), prep.mrizka(y), cislo, -1, panel, prep.nastaveni, false);
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.jmeno] = "Nový";
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.pravni] = "syn";
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] = true;
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni] = true;
            databaze[databaze.pocetLidi - 1].Oznaceno = true;
            databaze[databaze.pocetLidi - 1].TextKVypsaniPopis();
            databaze.KontrolaPozice();
            Oznaceno = false;
            databaze.PridatKPrekresleni(cislo);
            databaze.PridatKPrekresleni(databaze.pocetLidi - 1);
            databaze.Prekresli(true);
			// viz. PridejAkciVpredZpet
            PridejAkciVpredZpet(databaze[databaze.pocetLidi - 1],"Přidání syna");
        }


		public void menuItem4_Click(object sender, EventArgs e)
		{
			NovaDcera();
		}


		/// <summary>
		/// Same as NovySyn, but creates a woman labelled as a daughter.
		/// </summary>
		public void NovaDcera()
		{
            int x = this.x;
            int y = this.y + 100;
            KontrolaSouradnic(ref x, ref y, true);
			databaze.NovyClovek(Pohlavi.zena, prep.mrizka(x), prep.mrizka(y), cislo, -1, panel, prep.nastaveni, false);
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.jmeno] = "Nová";
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.pravni] = "dcera";
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] = true;
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni] = true;
            databaze[databaze.pocetLidi - 1].Oznaceno = true;
            databaze[databaze.pocetLidi - 1].TextKVypsaniPopis();
            databaze.KontrolaPozice();
            Oznaceno = false;
            databaze.PridatKPrekresleni(cislo);
            databaze.PridatKPrekresleni(databaze.pocetLidi - 1);
            databaze.Prekresli(true);
			// viz. PridejAkciVpredZpet
			PridejAkciVpredZpet(databaze[databaze.pocetLidi - 1],"Přidání dcery");
        }

		public void menuItem5_Click(object sender, EventArgs e)
		{
			NoveZvire();
		}

		/// <summary>
		/// Same as NovySyn, but creates an animal entry.
		/// </summary>
		public void NoveZvire()
		{
            int x = this.x;
            int y = this.y + 100;
            KontrolaSouradnic(ref x, ref y, true);
            databaze.NovyClovek(Pohlavi.zvire, prep.mrizka(x), prep.mrizka(y), cislo, -1, panel, prep.nastaveni,false);
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.jmeno] = "Nové";
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.pravni] = "zvíře";
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] = true;
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni] = true;
            databaze[databaze.pocetLidi - 1].Oznaceno = true;
            databaze[databaze.pocetLidi - 1].TextKVypsaniPopis();
            databaze.KontrolaPozice();
            Oznaceno = false;
            databaze.PridatKPrekresleni(cislo);
			databaze.PridatKPrekresleni(databaze.pocetLidi - 1);
            databaze.Prekresli(true);
			// viz. PridejAkciVpredZpet
			PridejAkciVpredZpet(databaze[databaze.pocetLidi - 1],"Přidání zvířete");
        }

		public void menuItemBratra_Click(object sender, EventArgs e)
		{
			NovySourozenec(Pohlavi.muz);
		}

		public void menuItemSestru_Click(object sender, EventArgs e)
		{
			NovySourozenec(Pohlavi.zena);
		}

		/// <summary>
		/// A sibling shares this person's parent. Without one, bare parents are created first as
		/// separate steps, then the sibling is placed 150 to the right with the same predek.
		/// </summary>
		public void NovySourozenec(Pohlavi pohlavi)
		{
            if (predek == -1)
            {
                NoviRodice(true);
            }
            string jmeno = "Nová";
			string prijmeni = "sestra";
            if (pohlavi == Pohlavi.muz)
            {
                jmeno = "Nový";
                prijmeni = "bratr";
            }
			int x = this.x + 150;
            int y = this.y;
            KontrolaSouradnic(ref x, ref y, false);
            databaze.NovyClovek(pohlavi, prep.mrizka(x), prep.mrizka(y), predek, -1, panel, prep.nastaveni,false);
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.jmeno] = jmeno;
			databaze[databaze.pocetLidi - 1].hodnotyStr[(int)Radky.pravni] = prijmeni;
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] = true;
			databaze[databaze.pocetLidi - 1].vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni] = true;
            databaze[databaze.pocetLidi - 1].Oznaceno = true;
            databaze[databaze.pocetLidi - 1].TextKVypsaniPopis();
            databaze.KontrolaPozice();
            Oznaceno = false;
            databaze.PridatKPrekresleni(cislo);
            databaze.PridatKPrekresleni(databaze.pocetLidi - 1);
            databaze.Prekresli(true);
			// viz. PridejAkciVpredZpet
            PridejAkciVpredZpet(databaze[databaze.pocetLidi - 1],"Přidání sourozence");
			databaze.VyblikejNapoveduPartnerskyVztah();
        }
		
		public void menuItem6_Click(object sender, EventArgs e)
		{
		}

		public void menuItem18_Click(object sender, EventArgs e)
		{
			VlastOsoby();
		}

		public void menuItemRychlaZmena_Click(object sender, EventArgs e)
		{
			PrepisPolozku(false, "");
		}

        #endregion

        #region Kontextove menu vztahu
        public void menuItemPremistitSpecVztah_Click(object sender, EventArgs e)
        {
			PremistitSpecVztah();
        }
		// premisteni spec. vztahu
		public void PremistitSpecVztah()
		{
			// Starts pick mode for moving a special relation; the next press on another person
			// runs the "from" branch in panel_MouseDown.
			this.databaze.urcovatVztah.typ = UrcovatVztah.UrcovatVztahTyp.premisteniSpecOdkud;
			this.databaze.urcovatVztah.Urcovat = true;
			this.databaze.urcovatVztah.zdroj = this.cislo;
		}

		public void menuItem7_Click(object sender, EventArgs e)
		{
			UrcitVztahKJinemuPredkovi();
		}
		// urceni jineho predka
		public void UrcitVztahKJinemuPredkovi()
		{
            // Starts pick mode for choosing a new parent; the next person pressed becomes the
            // parent.
            databaze.urcovatVztah.typ = UrcovatVztah.UrcovatVztahTyp.predek;
            databaze.urcovatVztah.Urcovat = true;
            databaze.urcovatVztah.zdroj = cislo;
		}

        public void menuItem11_Click(object sender, EventArgs e)
        {
            OdebratVztahKPredkovi();
        }
		// metoda pro odebrani vztahu k predkovi
		public void OdebratVztahKPredkovi()
		{
			// The snapshot is recorded before predek is cleared, so undo restores the link.
			Krok krok = new Krok("Odebrání vztahu k předkovi");
			Krok.DilciKrok kre = new Krok.DilciKrok();
			kre.SetClovekBezObrazku(this);
			kre.vpred = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
			kre.zpet = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
			krok.dilciKroky.Add(kre);
			this.databaze.PridejAkci(krok);
            // The old parent is queued for redraw too, because its lower line and couple line may
            // change.
            int puvodniPredek = predek;
            predek = -1;
            
            databaze.SeznamyPartneru();
            databaze.PridatKPrekresleni(cislo);
            databaze.PridatKPrekresleni(puvodniPredek);
            databaze.Prekresli(true);
            databaze.DataZmenena();
        }

        public void menuItem8_Click(object sender, EventArgs e)
        {
            UrcitVztahKNovemuPartnerovi();
        }
		// partnersky
		public void UrcitVztahKNovemuPartnerovi()
		{
			// Starts pick mode for a new partner link; the next person pressed becomes the partner
			// of this person's whole group.
			this.databaze.urcovatVztah.typ = UrcovatVztah.UrcovatVztahTyp.partner;
            databaze.urcovatVztah.Urcovat = true;
            databaze.urcovatVztah.zdroj = cislo;
		}

        public void menuItem12_Click(object sender, EventArgs e)
        {
            OdebratVztahyKPartnerum();
        }
		// odebrani vztahu ke vsem partnerum
		public void OdebratVztahyKPartnerum()
		{
			// Each group member is snapshotted, then unlinked. The first two entries get -1; later
			// ones are relinked to partneri[1]. For example, [a, b, c, d] gives a and b -1, and c
			// and d b.
			Krok krok = new Krok("Odebrání vztahů k partnerům");
			for (int i = 0; i < this.pocetPartneru; i++)
			{
				Clovek cl = databaze[this.partneri[i]];
                this.databaze.PridatKPrekresleni(cl.cislo);
				Krok.DilciKrok kre = new Krok.DilciKrok();
				kre.SetClovekBezObrazku(cl);
				kre.vpred = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
				kre.zpet = new Krok.DilciKrok.Delegat(databaze.UpravKrokBezObrazku);
				krok.dilciKroky.Add(kre);
				if (i == 0 || i == 1)
				{
					cl.partner = -1;
				}
				else
				{
					// ostatni zustanou navazani na druheho partnera
					cl.partner = partneri[1];
				}
			}
			this.databaze.PridejAkci(krok);
			databaze.DataZmenena();
			this.databaze.SeznamyPartneru();
			this.databaze.Prekresli(true);
		}

		public void menuItem10_Click(object sender, EventArgs e)
		{
		}

        public void menuItem15_Click(object sender, EventArgs e)
        {
			OdebratCloveka();
        }

		// odebrani osoby
		public void OdebratCloveka()
		{
			// Removes all selected people, not only this one, with flag true.
			this.databaze.OdstranOznacene(true);
		}

		public void menuItem14_Click(object sender, EventArgs e)
		{
		}
		// odebrani specialniho vztahu
		public void OdebratSpecialniVztah()
		{
            // Starts pick mode for removing a special relation with the next person pressed.
            databaze.urcovatVztah.typ = UrcovatVztah.UrcovatVztahTyp.odebratSpecVztah;
            databaze.urcovatVztah.Urcovat = true;
            databaze.urcovatVztah.zdroj = cislo;
		}

		public void menuItem13_Click(object sender, EventArgs e)
		{
			OdebratSpecialniVztah();
		}


        public void menuItem17_Click(object sender, EventArgs e)
        {
            VlastVztahu();
        }

        public void menuItem16_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Starts pick mode for a special relation drawn as a line; the branch in panel_MouseDown
        /// shows its first value.
        /// </summary>
        public void UrcitSpecialniVztahCarou()
        {
            databaze.urcovatVztah.typ = UrcovatVztah.UrcovatVztahTyp.pridatSpecVztahCarou;
            databaze.urcovatVztah.Urcovat = true;
            databaze.urcovatVztah.zdroj = cislo;
        }

        public void menuItem9_Click(object sender, EventArgs e)
        {
            UrcitSpecialniVztahCarou();
        }

        // urceni specialniho vztahu
        public void UrcitSpecialniVztahNekonecnem()
        {
            // Starts pick mode for a special relation shown with the infinity icon.
            databaze.urcovatVztah.typ = UrcovatVztah.UrcovatVztahTyp.pridatSpecVztahNekonecnem;
            databaze.urcovatVztah.Urcovat = true;
            databaze.urcovatVztah.zdroj = cislo;
        }

        public void menuItem19_Click(object sender, EventArgs e)
        {
            UrcitSpecialniVztahNekonecnem();
        }

        #endregion

        #region Velikost a next body

        public void menuItemLide2_Click(object sender, EventArgs e)
        {
			OdebratCloveka();
        }
        /// <summary>
        /// Changes the size index of every selected person. Each one's position, bold flag and size
        /// are snapshotted before the change. All are redrawn, and then one step is pushed for the
        /// whole change.
        /// </summary>
        public void OznacenymZmenVelik(int velikost)
        {
            Krok krok = new Krok("Změna velikosti");
            for (int i = 0; i < databaze.pocetLidi; i++)
            {
                if (databaze[i].oznaceno)
                {
                    // zaznam zmeny
                    Krok.DilciKrok kp = new Krok.DilciKrok();
                    // The same delegate serves both undo and redo, so the step swaps the stored
                    // state with the current one.
                    kp.UlozPoziciBoldVelik(databaze[i], new Krok.DilciKrok.Delegat(databaze.UpravKrokPoziceBoldVelik), new Krok.DilciKrok.Delegat(databaze.UpravKrokPoziceBoldVelik));
                    krok.dilciKroky.Add(kp);
                    // prepocitani pozic
                    databaze[i].prep.VelikostIndex = velikost;
				    databaze.PridatKPrekresleni(i);
                }
            }
            // The step is pushed after the redraw; the snapshots were already taken inside the
            // loop.
            databaze.Prekresli(true);
            databaze.PridejAkci(krok);
        }
        public void menuVelikItem0_Click(object sender, EventArgs e)
        {
            OznacenymZmenVelik(0);
        }
        public void menuVelikItem1_Click(object sender, EventArgs e)
        {
            OznacenymZmenVelik(1);
        }
        public void menuVelikItem2_Click(object sender, EventArgs e)
        {
            OznacenymZmenVelik(2);
        }
        public void menuVelikItem3_Click(object sender, EventArgs e)
        {
            OznacenymZmenVelik(3);
        }
        public void menuVelikItem4_Click(object sender, EventArgs e)
        {
            OznacenymZmenVelik(4);
        }
        /// <summary>
        /// Same pattern as OznacenymZmenVelik, but changes only the bold flag.
        /// </summary>
        public void ZmenTucnost(bool hodnota)
        {
            Krok krok = new Krok("Změna tučně / normálně");
            for (int i = 0; i < databaze.pocetLidi; i++)
            {
                if (databaze[i].oznaceno)
                {
                    // zaznam zmeny
                    Krok.DilciKrok kp = new Krok.DilciKrok();
                    kp.UlozPoziciBoldVelik(databaze[i], new Krok.DilciKrok.Delegat(databaze.UpravKrokPoziceBoldVelik), new Krok.DilciKrok.Delegat(databaze.UpravKrokPoziceBoldVelik));
                    krok.dilciKroky.Add(kp);
                    // prepocitani pozic
                    databaze[i].prep.tucne = hodnota;
                    databaze.PridatKPrekresleni(i);
                }
            }
            databaze.Prekresli(true);
            databaze.PridejAkci(krok);
        }
        public void menuVelikItemTucne_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            // The assignment flips the menu tick and passes the new tick state.
            ZmenTucnost(tsmi.Checked = !tsmi.Checked);
        }
        #endregion

		#region Ukladani do bitmap

        // ulozeni vseho do bitmap kromě dolni cary
        public void UlozSeKromeDolni(Bitmapy bitmapy)
        {
            // volani z jineho vlakna
            if (panel.InvokeRequired)
            {
                // Exports every part except the lower line into caller-supplied bitmaps; null
                // entries are skipped. Called from another thread, it runs again on the UI thread.
                UlozSeKromeDolniCallBack f = new UlozSeKromeDolniCallBack(UlozSeKromeDolni);
                panel.Invoke(f, new object[] { bitmapy });
                return;
            }
            // Clears the per-pass guards so the line methods draw into the bitmaps instead of
            // returning early.
            NastavitPriznakyNenakresleno();
            if (bitmapy.panelZnak != null)
            {
                Graphics grfxZnak = Graphics.FromImage(bitmapy.panelZnak);
                grfxZnak.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                // zBitmapy false rebuilds the symbol and label directly for this target;
                // naObrazovku false gives the label smoother text than the on-screen single-bit
                // setting.
                KrZnak(grfxZnak, false, false);
            }
            if (bitmapy.panelPopis != null)
            {
                Graphics grfxPopis = Graphics.FromImage(bitmapy.panelPopis);
                grfxPopis.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                KrPopis(grfxPopis, false, false);
            }
            if (bitmapy.panelHorni != null)
            {
                Graphics grfxHorni = Graphics.FromImage(bitmapy.panelHorni);
                grfxHorni.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                KrHorni(grfxHorni, false);
            }           
			if (bitmapy.panelKPredkovi != null)
			{
				Graphics grfxKPredkovi = Graphics.FromImage(bitmapy.panelKPredkovi);
				grfxKPredkovi.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				KrKPredkum(grfxKPredkovi);
			}
            if (bitmapy.panelRovn != null)
            {
                Graphics grfxRovn = Graphics.FromImage(bitmapy.panelRovn);
                grfxRovn.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                KrRovn(grfxRovn, false);
            }
            if (bitmapy.panelVztah != null)
            {
                Graphics grfxVztah = Graphics.FromImage(bitmapy.panelVztah);
                // Relation text also needs the couple-line bitmap for its coloured segments, so
                // bitmapy.panelRovn must be set whenever panelVztah is.
                Graphics grfxVztahRovn = Graphics.FromImage(bitmapy.panelRovn);
                grfxVztah.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                grfxVztahRovn.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                KrVztah(SpojujiciCara(cislo, true, false), grfxVztah, grfxVztahRovn);
            }
        }

        // vykresleni pouze dolni cary
        public void UlozSeDolni(Bitmapy bitmapy)
        {
            // volani z jineho vlakna
            if (panel.InvokeRequired)
            {
                // Exports only the lower line, with the same thread handling as UlozSeKromeDolni.
                UlozSeDolniCallBack f = new UlozSeDolniCallBack(UlozSeDolni);
                panel.Invoke(f, new object[] { bitmapy });
                return;
            }
            // Clears the guards again so KrDolni draws even if the previous export already marked
            // it drawn.
            NastavitPriznakyNenakresleno();
            if (bitmapy.panelDolni != null)
            {
                Graphics grfxDolni = Graphics.FromImage(bitmapy.panelDolni);
                grfxDolni.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                KrDolni(grfxDolni);
            }
        }
        #endregion
    }
}
