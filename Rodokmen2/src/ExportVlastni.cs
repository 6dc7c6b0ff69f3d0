/*
 * Renders the whole family tree into one bitmap on a background thread, while this small modal
 * dialog shows a message and a cancel button. Once the dialog is shown, the thread runs the
 * following steps. On the window thread it switches the shared settings to the print magnification
 * and lays out the surface again. It then either copies each person's panels into bitmaps and
 * stacks them, or redraws everything from the graphic scheme using the positions of those panels.
 * Finally it restores the previous magnification and closes the dialog. The outcome is left in the
 * public fields; the cancel flag is the only state written from the window thread while drawing
 * runs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace Rodokmen2
{
	/// <summary>
	/// Malé modální okno, které vykreslí celý rodokmen do bitmapy exportovanaBitmapa
	/// (v nezměněné podobě nebo podle grafického schématu) a samo se zavře.
	/// Kreslí se ve vlastním vlákně; Clovek.UlozSeKromeDolni a UlozSeDolni si volání
	/// do vlákna okna předají samy.
	/// </summary>
	public class ExportVlastni : Form
	{
		private Label labelText;
		private Button buttonStorno;

		/// <summary>
		/// Parameterless delegate that wraps anonymous methods passed to Invoke, so they run on the
		/// window thread.
		/// </summary>
		private delegate void Akce();

		/// <summary>
		/// Becomes true only when drawing finished without an exception and without a cancel
		/// request.
		/// </summary>
		public bool uspesneExportovano = false;
		public bool ukoncenoUzivatelem = false;
		/// <summary>
		/// Holds the exception message when drawing throws; otherwise it stays an empty string.
		/// </summary>
		public string popisChyby = "";
		/// <summary>
		/// Stays null unless uspesneExportovano is true.
		/// </summary>
		public Bitmap exportovanaBitmapa = null;

		/// <summary>
		/// Chooses between KresliSeSchematem (true) and KresliNezmenene (false).
		/// </summary>
		private bool sGrafSchematem;
		private FormChild formChild;
		private NastaveniGrafickehoVystupu schema;
		/// <summary>
		/// Margin in pixels around the unchanged export; the scheme export uses
		/// pozadi.mezeraNaKraji instead.
		/// </summary>
		private int okraj;
		/// <summary>
		/// Only KresliNezmenene reads this; the scheme export decides from pozadi.vypsatNadpis.
		/// </summary>
		private bool doplnitNadpis;

		private Datab databaze;
		private Nastav nastaveni;
		/// <summary>
		/// Přepočet hodnot zadaných pro zvětšení tisku na současné zvětšení (viz Prepocty.Export).
		/// </summary>
		private float meritko;

		/// <summary>
		/// Database and settings are taken from the tree window itself, so the zoom change made
		/// during export is visible in that window until it is restored.
		/// </summary>
		public ExportVlastni(bool sGrafSchematem, FormChild formChild, NastaveniGrafickehoVystupu nastavGrafSchematu, int okraj, bool doplnitNadpis, string nadpis, string text)
		{
			InitializeComponent();
			this.sGrafSchematem = sGrafSchematem;
			this.formChild = formChild;
			this.schema = nastavGrafSchematu;
			this.okraj = okraj;
			this.doplnitNadpis = doplnitNadpis;
			this.databaze = formChild.databaze;
			this.nastaveni = formChild.nastaveni;
			Text = nadpis;
			labelText.Text = text;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelText = new System.Windows.Forms.Label();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.Location = new System.Drawing.Point(12, 15);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(260, 20);
			this.labelText.TabIndex = 0;
			this.labelText.Text = "Ukládám...";
			// 
			// buttonStorno
			// 
			this.buttonStorno.Location = new System.Drawing.Point(197, 45);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 1;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.buttonStorno_Click);
			// 
			// ExportVlastni
			// 
			this.ClientSize = new System.Drawing.Size(284, 80);
			this.ControlBox = false;
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.buttonStorno);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ExportVlastni";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Shown += new System.EventHandler(this.ExportVlastni_Shown);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Only raises the flag; the drawing thread keeps running until it next checks it, and the
		/// result is then discarded.
		/// </summary>
		private void buttonStorno_Click(object sender, EventArgs e)
		{
			// vlákno si toho všimne u další osoby, vrátí zvětšení a okno zavře
			ukoncenoUzivatelem = true;
			// Disabled so repeated clicks have no further effect while the thread finishes.
			buttonStorno.Enabled = false;
		}

		/// <summary>
		/// The thread starts only after the dialog is shown, because Invoke into this window needs
		/// its handle to exist.
		/// </summary>
		private void ExportVlastni_Shown(object sender, EventArgs e)
		{
			Thread vlakno = new Thread(new ThreadStart(Vykresluj));
			// A background thread does not keep the process alive if the application exits during
			// export.
			vlakno.IsBackground = true;
			vlakno.Start();
		}

		#region vlakno

		/// <summary>
		/// Runs on the worker thread. All changes to panels and settings go through Invoke, and the
		/// restore step runs after both success and failure.
		/// </summary>
		private void Vykresluj()
		{
			// Saved so the user's magnification can be restored after drawing at print
			// magnification.
			int puvodniMocnitel = nastaveni.Mocnitel;
			try
			{
				// vše se kreslí ve zvětšení pro tisk, bez označení osob
				Invoke(new Akce(delegate
				{
					databaze.ZrusPanelyPrepisPolozku(true);
					databaze.Odznacit();
					nastaveni.Mocnitel = nastaveni.mocnitelTisk;
					// Zoom(2) keeps Mocnitel as just set and recomputes panel sizes and positions
					// for it.
					formChild.Zoom(2);
				}));
				// Factor that scales scheme values to the current magnification, used by Prepocet
				// and the font scaling. For example, zvetseni 3 and VypocetZvetseni returning 1.5
				// give meritko 2, so a scheme gap of 5 becomes 10 pixels.
				meritko = nastaveni.zvetseni / nastaveni.VypocetZvetseni(nastaveni.mocnitelTisk);
				Bitmap bitmapa = sGrafSchematem ? KresliSeSchematem() : KresliNezmenene();
				// When cancelled, the bitmap (possibly null) is dropped and both result fields
				// keep their defaults.
				if (!ukoncenoUzivatelem)
				{
					exportovanaBitmapa = bitmapa;
					uspesneExportovano = true;
				}
			}
			catch (Exception ex)
			{
				// uspesneExportovano stays false, so the message is the only sign of the failure.
				popisChyby = ex.Message;
			}
			// Separate try, so the magnification is restored even after a failed drawing.
			try
			{
				Invoke(new Akce(delegate
				{
					nastaveni.Mocnitel = puvodniMocnitel;
					formChild.Zoom(2);
					// Closing ends the modal dialog, which returns control to the code that showed
					// it.
					Close();
				}));
			}
			catch
			{
			}
		}

		private delegate Image VratObrazek();

		/// <summary>
		/// Obrazek čte obrázek ze sdíleného proudu, ze kterého čte i kreslení plochy, proto se
		/// obrázek vytvoří na vlákně okna.
		/// </summary>
		private Image ObrazekZOkna(VratObrazek vrat)
		{
			// Invoke is synchronous, so obr is already set by the delegate when it is returned.
			Image obr = null;
			Invoke(new Akce(delegate { obr = vrat(); }));
			return obr;
		}

		#endregion

		#region nezmenena podoba

		/// <summary>
		/// Oblast znaku a popisku osoby na ploše.
		/// </summary>
		private Rectangle OblastOsoby(Clovek clovek)
		{
			// Panel positions are in surface coordinates, so the union gives the person's area on
			// the surface.
			Panel znak = clovek.panely.panelZnak;
			Panel popis = clovek.panely.panelPopis;
			Rectangle r = new Rectangle(popis.Location, popis.Size);
			if (clovek.zobrazitZnak)
				r = Rectangle.Union(r, new Rectangle(znak.Location, znak.Size));
			return r;
		}

		/// <summary>
		/// Zero or negative sizes give null instead of a bitmap, because a Bitmap cannot be created
		/// with a zero dimension; later steps treat null as nothing to draw.
		/// </summary>
		private Bitmap NovaBitmapa(Panel panel)
		{
			if (panel.Width <= 0 || panel.Height <= 0)
				return null;
			return new Bitmap(panel.Width, panel.Height);
		}

		/// <summary>
		/// Takes the screen panels of every person as bitmaps and composes them on white at their
		/// surface positions. The result is shifted by dx, dy so the content sits inside okraj and
		/// below the optional title.
		/// </summary>
		private Bitmap KresliNezmenene()
		{
			int pocet = databaze.pocetLidi;
			// Indexed like the database, so bitmapy[i] belongs to databaze[i] in the layering
			// loops below.
			Bitmapy[] bitmapy = new Bitmapy[pocet];
			for (int i = 0; i < pocet; i++)
			{
				if (ukoncenoUzivatelem)
					return null;
				Clovek clovek = databaze[i];
				Panely p = clovek.panely;
				Bitmapy b = new Bitmapy();
				b.panelZnak = NovaBitmapa(p.panelZnak);
				b.panelPopis = NovaBitmapa(p.panelPopis);
				b.panelHorni = NovaBitmapa(p.panelHorni);
				b.panelKPredkovi = NovaBitmapa(p.panelKPredkum);
				b.panelRovn = NovaBitmapa(p.panelRovn);
				// popisek vztahu kreslí i do vodorovné čáry, bez ní jej nelze vykreslit
				b.panelVztah = b.panelRovn == null ? null : NovaBitmapa(p.panelVztah);
				b.panelDolni = NovaBitmapa(p.panelDolni);
				// Fills every bitmap except the bottom one. The transparency test below depends on
				// panelRovn having been drawn at this point.
				clovek.UlozSeKromeDolni(b);
				// vodorovnou čáru a popisek vztahu kreslí jen jeden z partnerů; u ostatních zůstane
				// bitmapa čáry průhledná a jejich popisek vztahu (bílý pruh) se nevkládá
				if (b.panelRovn != null && b.panelRovn.GetPixel(0, 0).A == 0)
				{
					b.panelRovn = null;
					b.panelVztah = null;
				}
				// The bottom bitmap is drawn only after the partner line has been kept or dropped.
				clovek.UlozSeDolni(b);
				bitmapy[i] = b;
			}

			// Bounding box of all persons' signs and labels, starting from the first person, so at
			// least one person is expected.
			Rectangle obsah = OblastOsoby(databaze[0]);
			for (int i = 1; i < pocet; i++)
				obsah = Rectangle.Union(obsah, OblastOsoby(databaze[i]));

			// A 1×1 bitmap gives a Graphics object used only for measuring text.
			Graphics grfxMer = Graphics.FromImage(new Bitmap(1, 1));
			// Title of 20 points scaled by the current magnification, never below 1 point.
			Font fontNadpisu = new Font(nastaveni.font, Math.Max(1, 20 * nastaveni.zvetseni), FontStyle.Bold);
			Size velNadpisu = new Size(0, 0);
			if (doplnitNadpis)
				velNadpisu = Size.Ceiling(grfxMer.MeasureString(nastaveni.jmeno, fontNadpisu));
			// pod nadpisem je mezera vysoká jako nadpis sám
			int vyskaNadpisu = velNadpisu.Height * 2;

			// Example: content 800×500, title 300×30 and okraj 20 give a 840×600 bitmap (500 +
			// 2·30 + 2·20 in height).
			int sirka = Math.Max(obsah.Width, velNadpisu.Width) + 2 * okraj;
			int vyska = obsah.Height + vyskaNadpisu + 2 * okraj;
			Bitmap vysledek = new Bitmap(sirka, vyska);
			Graphics g = Graphics.FromImage(vysledek);
			g.Clear(Color.White);
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

			// Moves the content's left edge to okraj and centres it when the title is wider.
			// Example: obsah.X 100, width 800, sirka 840 gives dx −80, so the content starts at
			// 20. With a 1000-wide title, sirka is 1040 and dx is 20, so the content starts at
			// 120, centred.
			int dx = okraj - obsah.X + (sirka - 2 * okraj - obsah.Width) / 2;
			// Puts the content top right under the margin and the reserved title area.
			int dy = okraj + vyskaNadpisu - obsah.Y;

			if (doplnitNadpis)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				// The x coordinate is the bitmap centre, and centred alignment spreads the title
				// evenly around it.
				g.DrawString(nastaveni.jmeno, fontNadpisu, Brushes.Black, sirka / 2, okraj, sf);
			}

			// speciální vztahy se kreslí na plochu, tedy pod panely osob
			Bitmap plocha = new Bitmap(sirka, vyska);
			// KrPanel reads the live panels, so it runs on the window thread. If redrawing is
			// disabled in FormChild, it draws nothing and plocha stays transparent.
			Invoke(new Akce(delegate
			{
				Graphics grfxPlocha = Graphics.FromImage(plocha);
				grfxPlocha.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				formChild.KrPanel(grfxPlocha, dx, dy);
				grfxPlocha.Dispose();
			}));
			// Drawn first so every person panel below covers it.
			g.DrawImage(plocha, 0, 0, sirka, vyska);

			// panely ve stejném pořadí, v jakém leží na sobě na obrazovce
			for (int i = 0; i < pocet; i++)
				VlozBitmapu(g, bitmapy[i].panelVztah, databaze[i].panely.panelVztah, dx, dy);
			for (int i = 0; i < pocet; i++)
				VlozBitmapu(g, bitmapy[i].panelHorni, databaze[i].panely.panelHorni, dx, dy);
			for (int i = 0; i < pocet; i++)
				VlozBitmapu(g, bitmapy[i].panelRovn, databaze[i].panely.panelRovn, dx, dy);
			for (int i = 0; i < pocet; i++)
				VlozBitmapu(g, bitmapy[i].panelKPredkovi, databaze[i].panely.panelKPredkum, dx, dy);
			for (int i = 0; i < pocet; i++)
				VlozBitmapu(g, bitmapy[i].panelDolni, databaze[i].panely.panelDolni, dx, dy);
			for (int i = 0; i < pocet; i++)
			{
				VlozBitmapu(g, bitmapy[i].panelZnak, databaze[i].panely.panelZnak, dx, dy);
				VlozBitmapu(g, bitmapy[i].panelPopis, databaze[i].panely.panelPopis, dx, dy);
			}
			return vysledek;
		}

		/// <summary>
		/// Places a captured bitmap at its panel's surface position plus the offset, at the
		/// bitmap's own size without scaling.
		/// </summary>
		private void VlozBitmapu(Graphics g, Bitmap bitmapa, Panel panel, int dx, int dy)
		{
			if (bitmapa == null || panel.Width <= 0 || panel.Height <= 0)
				return;
			g.DrawImage(bitmapa, new Rectangle(panel.Left + dx, panel.Top + dy, bitmapa.Width, bitmapa.Height));
		}

		#endregion

		#region graficke schema

		/// <summary>
		/// Rozmístění jedné osoby při kreslení se schématem.
		/// </summary>
		private class OsobaSchema
		{
			/// <summary>
			/// Sign rectangle in surface coordinates; it is zero-sized when the person's sign is
			/// hidden.
			/// </summary>
			public Rectangle znak;
			public Rectangle popis;
			public Image obrazek;
			/// <summary>
			/// True for the person's own picture, which is drawn without colour keying and always
			/// allows the sign frame.
			/// </summary>
			public bool vlastniObrazek;
			public Font font;
			public SizeF velTextu;
		}

		/// <summary>
		/// Rounds to whole pixels; for example, 7 with meritko 1.5 gives 10.5, which rounds to 10
		/// (banker's rounding).
		/// </summary>
		private int Prepocet(int hodnota)
		{
			return (int)Math.Round(hodnota * meritko);
		}

		/// <summary>
		/// Keeps the family, style and unit, scaling only the size, with a 1-point minimum.
		/// </summary>
		private Font PrepoctenyFont(Font font, float nasobek)
		{
			return new Font(font.FontFamily, Math.Max(1, font.Size * nasobek), font.Style, font.Unit);
		}

		private ImageAttributes Atributy(bool transp, TranspBarvy barvy, bool nahradit, Color barva)
		{
			ImageAttributes atributy = new ImageAttributes();
			// Equal low and high keys make exactly this one colour transparent.
			if (transp)
				atributy.SetColorKey(barvy.transpBarva, barvy.transpBarva);
			if (nahradit)
			{
				// A single-entry remap replaces nahraditBarva with the given colour, for example a
				// relationship's colour.
				ColorMap[] mapa = new ColorMap[1];
				mapa[0] = new ColorMap();
				mapa[0].OldColor = barvy.nahraditBarva;
				mapa[0].NewColor = barva;
				atributy.SetRemapTable(mapa);
			}
			return atributy;
		}

		private void KrObrazek(Graphics g, Image obr, RectangleF kam, ImageAttributes atributy)
		{
			// Rounded to whole pixels; empty or negative targets draw nothing.
			Rectangle r = Rectangle.Round(kam);
			if (r.Width <= 0 || r.Height <= 0)
				return;
			// průhledná a nahrazená barva se uplatní na původní obrázek v poměru 1:1 a ten se
			// teprve pak roztáhne (barvy se tak hledají na přesných pixelech a libgdiplus
			// s atributy nekreslí obrázek roztažený jen v jednom směru)
			Bitmap upraveny = new Bitmap(obr.Width, obr.Height);
			Graphics grfx = Graphics.FromImage(upraveny);
			grfx.DrawImage(obr, new Rectangle(0, 0, obr.Width, obr.Height), 0, 0, obr.Width, obr.Height, GraphicsUnit.Pixel, atributy);
			grfx.Dispose();
			g.DrawImage(upraveny, r);
		}

		/// <summary>
		/// Vodorovná čára z obrázků (levý kraj, roztažený prostředek, pravý kraj) od x1 do x2,
		/// se středem na y; výška je výška obrázku krát zoom.
		/// </summary>
		private void KrCaruVodorovne(Graphics g, Image leva, Image prostr, Image prava, float zoom, float x1, float x2, float y, ImageAttributes atributy)
		{
			// The scheme zoom is combined with meritko, so line thickness follows the current
			// magnification.
			float z = zoom * meritko;
			float vyska = prostr.Height * z;
			// The stretched middle covers the whole length first, and the end caps are drawn over
			// it.
			KrObrazek(g, prostr, new RectangleF(x1, y - vyska / 2, x2 - x1, vyska), atributy);
			// Each cap is at most half the length so the caps cannot cross; for example, a 10-px
			// cap at z 2 on a 30-px line is limited to 15.
			float sirkaLeva = Math.Min(leva.Width * z, (x2 - x1) / 2);
			float sirkaPrava = Math.Min(prava.Width * z, (x2 - x1) / 2);
			KrObrazek(g, leva, new RectangleF(x1, y - leva.Height * z / 2, sirkaLeva, leva.Height * z), atributy);
			KrObrazek(g, prava, new RectangleF(x2 - sirkaPrava, y - prava.Height * z / 2, sirkaPrava, prava.Height * z), atributy);
		}

		/// <summary>
		/// Svislá čára z obrázků (horní kraj, roztažený prostředek, dolní kraj) od y1 do y2,
		/// se středem na x; šířka je šířka obrázku krát zoom.
		/// </summary>
		private void KrCaruSvisle(Graphics g, Image horni, Image prostr, Image dolni, float zoom, float x, float y1, float y2, ImageAttributes atributy)
		{
			// Swapped so callers may pass the ends in either order; later heights are then never
			// negative.
			if (y2 < y1)
			{
				float t = y1;
				y1 = y2;
				y2 = t;
			}
			float z = zoom * meritko;
			float sirka = prostr.Width * z;
			KrObrazek(g, prostr, new RectangleF(x - sirka / 2, y1, sirka, y2 - y1), atributy);
			float vyskaHorni = Math.Min(horni.Height * z, (y2 - y1) / 2);
			float vyskaDolni = Math.Min(dolni.Height * z, (y2 - y1) / 2);
			KrObrazek(g, horni, new RectangleF(x - horni.Width * z / 2, y1, horni.Width * z, vyskaHorni), atributy);
			KrObrazek(g, dolni, new RectangleF(x - dolni.Width * z / 2, y2 - vyskaDolni, dolni.Width * z, vyskaDolni), atributy);
		}

		/// <summary>
		/// Text v rámečku: podklad, rám a text na středu obdélníku.
		/// </summary>
		private void KrText(Graphics g, string text, Font font, Color barva, Rectangle obdelnik, bool kresliPodklad, Podklad podklad, bool kresliRam, Ram ram)
		{
			// Order matters: background, then frame, then text on top.
			if (kresliPodklad)
				g.FillRectangle(new SolidBrush(podklad.barva), obdelnik);
			if (kresliRam && ram.sirka > 0)
				g.DrawRectangle(new Pen(ram.barva, ram.sirka), obdelnik);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			// With both alignments centred, the text's centre is placed on the rectangle's centre.
			g.DrawString(text, font, new SolidBrush(barva), obdelnik.X + obdelnik.Width / 2f, obdelnik.Y + obdelnik.Height / 2f, sf);
		}

		/// <summary>
		/// Computes where the scheme sign and label go, using the horizontal centre from prep and
		/// the bottom of the sign panel laid out at print magnification.
		/// </summary>
		private OsobaSchema RozmistiOsobu(Graphics grfxMer, Clovek clovek)
		{
			NastaveniGrafickehoVystupu.ZnakOsoby znakOsoby = schema.znakOsoby;
			NastaveniGrafickehoVystupu.Popisky popisky = schema.popisky;
			OsobaSchema o = new OsobaSchema();
			Panel panelZnak = clovek.panely.panelZnak;
			int stred = clovek.prep.pozice(clovek.x);

			// znak: vlastní obrázek osoby (rozměr jako na ploše) nebo obrázek ze schématu
			if (clovek.zobrazitZnak)
			{
				// When several pictures are marked for display, the last one in the list is used.
				Obr vlastni = null;
				for (int i = 0; i < clovek.obrazky.Count; i++)
					if (((Obr)clovek.obrazky[i]).zobrazit)
						vlastni = (Obr)clovek.obrazky[i];
				Size vel;
				if (vlastni != null)
				{
					// Own pictures keep the size of the sign panel on the surface.
					o.obrazek = ObrazekZOkna(delegate { return vlastni.obr.GetObrPodleVelikosti(panelZnak.Size); });
					o.vlastniObrazek = true;
					vel = panelZnak.Size;
				}
				else
				{
					o.obrazek = znakOsoby.obrazky.obrazek(clovek);
					// Scheme pictures are scaled by the scheme zoom and converted by prep for
					// export.
					vel = new Size((int)Math.Round(clovek.prep.jenVelikostExport(o.obrazek.Width * znakOsoby.zoom)),
						(int)Math.Round(clovek.prep.jenVelikostExport(o.obrazek.Height * znakOsoby.zoom)));
				}
				// znak sedí spodním krajem tam, kde na ploše končí znak a začíná popisek
				o.znak = new Rectangle(stred - vel.Width / 2, panelZnak.Bottom - vel.Height, vel.Width, vel.Height);
			}
			else
			{
				// An empty rectangle at the sign panel's bottom still anchors the label there.
				o.znak = new Rectangle(stred, panelZnak.Bottom, 0, 0);
			}

			// popisek
			o.font = PrepoctenyFont(popisky.pismo.font, clovek.prep.jenVelikostExport(1));
			o.velTextu = grfxMer.MeasureString(clovek.textPanelPopis, o.font);
			int mezera = clovek.prep.Export(popisky.mezeraTextKrajPaneluPopisku);
			// Example: text measuring 57.3×14.2 with a gap of 3 gives a 64×21 label.
			Size velPopisu = new Size((int)Math.Ceiling(o.velTextu.Width) + 2 * mezera, (int)Math.Ceiling(o.velTextu.Height) + 2 * mezera);
			int posun = clovek.prep.Export(popisky.posunuti * 5);
			// Centred under the sign, moved down by the scheme shift multiplied by five.
			o.popis = new Rectangle(stred - velPopisu.Width / 2, o.znak.Bottom + posun, velPopisu.Width, velPopisu.Height);
			return o;
		}

		private Rectangle OblastOsoby(OsobaSchema o)
		{
			// An empty sign must not stretch the area towards its anchor point.
			if (o.znak.Width > 0 && o.znak.Height > 0)
				return Rectangle.Union(o.znak, o.popis);
			return o.popis;
		}

		/// <summary>
		/// Redraws the tree from scheme settings onto a bitmap: layout first, then the bounding
		/// box, size and offset, then drawing in panel coordinates through a transform, and finally
		/// the title and frame in bitmap coordinates.
		/// </summary>
		private Bitmap KresliSeSchematem()
		{
			NastaveniGrafickehoVystupu.Pozadi pozadi = schema.pozadi;
			int pocet = databaze.pocetLidi;
			// rozmístění se bere z panelů osob, které Zoom(2) spočítal pro zvětšení tisku
			if (ukoncenoUzivatelem)
				return null;
			Graphics grfxMer = Graphics.FromImage(new Bitmap(1, 1));
			OsobaSchema[] osoby = new OsobaSchema[pocet];
			for (int i = 0; i < pocet; i++)
				osoby[i] = RozmistiOsobu(grfxMer, databaze[i]);
			Rectangle obsah = OblastOsoby(osoby[0]);
			for (int i = 1; i < pocet; i++)
				obsah = Rectangle.Union(obsah, OblastOsoby(osoby[i]));

			// nadpis
			int kraj = Prepocet(pozadi.mezeraNaKraji);
			Font fontNadpisu = PrepoctenyFont(pozadi.pismoNadpisu.font, meritko);
			int mezeraNadpis = Prepocet(pozadi.mezeraTextRamPisma);
			Size velNadpisu = new Size(0, 0);
			// Without a title, the top margin equals the side margin.
			int vyskaNadpisu = kraj;
			if (pozadi.vypsatNadpis)
			{
				velNadpisu = Size.Ceiling(grfxMer.MeasureString(nastaveni.jmeno, fontNadpisu));
				velNadpisu.Width += 2 * mezeraNadpis;
				velNadpisu.Height += 2 * mezeraNadpis;
				// Gap above, plus the padded title box, plus the gap below.
				vyskaNadpisu = Prepocet(pozadi.mezeraNadNadpisem) + velNadpisu.Height + Prepocet(pozadi.mezeraPodNadpisem);
			}

			int sirka = Math.Max(obsah.Width, velNadpisu.Width) + 2 * kraj;
			// The top is covered by vyskaNadpisu, so only one kraj is added for the bottom.
			int vyska = vyskaNadpisu + obsah.Height + kraj;
			Bitmap vysledek = new Bitmap(sirka, vyska);
			Graphics g = Graphics.FromImage(vysledek);
			g.Clear(Color.White);
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			if (pozadi.kresliPodklad)
				g.FillRectangle(new SolidBrush(pozadi.podklad.barva), 0, 0, sirka, vyska);

			// Same centring as in KresliNezmenene, with kraj in place of okraj.
			int dx = kraj - obsah.X + (sirka - 2 * kraj - obsah.Width) / 2;
			int dy = vyskaNadpisu - obsah.Y;
			// From here on, everything is drawn in surface coordinates.
			g.TranslateTransform(dx, dy);

			// Order sets the layering: special relationships under the lines, and the lines under
			// the persons.
			KrSpecVztahySchema(g, osoby);
			KrCarySchema(g, osoby);
			for (int i = 0; i < pocet; i++)
				KrOsobuSchema(g, databaze[i], osoby[i]);
			// The title and outer frame are placed in bitmap coordinates.
			g.ResetTransform();

			if (pozadi.vypsatNadpis)
			{
				Rectangle obdelnik = new Rectangle((sirka - velNadpisu.Width) / 2, Prepocet(pozadi.mezeraNadNadpisem), velNadpisu.Width, velNadpisu.Height);
				KrText(g, nastaveni.jmeno, fontNadpisu, pozadi.pismoNadpisu.barva, obdelnik, pozadi.kresliPodkladPisma, pozadi.podkladPisma, pozadi.kresliRamPisma, pozadi.ramPisma);
			}
			if (pozadi.kresliRam && pozadi.ram.sirka > 0)
			{
				// A pen is centred on its path, so insetting by half its width keeps the frame
				// inside the bitmap; width 4 starts at 2,2 and is sirka−4 wide.
				int pul = pozadi.ram.sirka / 2;
				g.DrawRectangle(new Pen(pozadi.ram.barva, pozadi.ram.sirka), pul, pul, sirka - pozadi.ram.sirka, vyska - pozadi.ram.sirka);
			}
			return vysledek;
		}

		private void KrOsobuSchema(Graphics g, Clovek clovek, OsobaSchema o)
		{
			NastaveniGrafickehoVystupu.ZnakOsoby znakOsoby = schema.znakOsoby;
			NastaveniGrafickehoVystupu.Popisky popisky = schema.popisky;
			if (o.obrazek != null && o.znak.Width > 0 && o.znak.Height > 0)
			{
				// Own pictures get empty attributes; only scheme pictures may use the transparent
				// colour.
				ImageAttributes atributy = new ImageAttributes();
				if (!o.vlastniObrazek)
					atributy = Atributy(znakOsoby.obrazky.kreslitTransp, znakOsoby.obrazky.transpBarvy, false, Color.Black);
				KrObrazek(g, o.obrazek, o.znak, atributy);
				// věk ve znaku
				int vek = clovek.Vek();
				// Vek returning −1 means there is no age to show.
				if (znakOsoby.kresliVekVeZnaku && nastaveni.vekVeZnaku && vek != -1)
				{
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					Font font = PrepoctenyFont(znakOsoby.pismoVekuVeZnaku.font, clovek.prep.jenVelikostExport(1));
					g.DrawString(vek.ToString(), font, new SolidBrush(znakOsoby.pismoVekuVeZnaku.barva), o.znak.X + o.znak.Width / 2f, o.znak.Y + o.znak.Height / 2f, sf);
				}
				// With kresliRamObrazkuMistoZnaku set, only own pictures get the frame.
				if (znakOsoby.kresliRam && (!znakOsoby.kresliRamObrazkuMistoZnaku || o.vlastniObrazek) && znakOsoby.ram.sirka > 0)
					g.DrawRectangle(new Pen(znakOsoby.ram.barva, znakOsoby.ram.sirka), o.znak);
			}
			// An empty label draws nothing, including its background and frame.
			if (clovek.textPanelPopis != "")
				KrText(g, clovek.textPanelPopis, o.font, popisky.pismo.barva, o.popis, popisky.kresliPodklad, popisky.podklad, popisky.kresliRam, popisky.ram);
		}

		/// <summary>
		/// Three passes: lines from persons down to the joining line, horizontal joining lines with
		/// coloured partner sections and their labels, and lines up to parents with labels.
		/// </summary>
		private void KrCarySchema(Graphics g, OsobaSchema[] osoby)
		{
			NastaveniGrafickehoVystupu.SpojCary cary = schema.spojCary;
			NastaveniGrafickehoVystupu.PopisVztahu popisVztahu = schema.popisVztahu;
			NastaveniGrafickehoVystupu.VztahKPredkum kPredkum = schema.vztahyKPredkum;
			int pocet = databaze.pocetLidi;

			// čáry od osob dolů ke spojovací čáře (jako Clovek.KrDolni)
			ImageAttributes atributyPod = Atributy(cary.kreslitTranspPod, cary.transpBarvyPod, false, Color.Black);
			for (int i = 0; i < pocet; i++)
			{
				Clovek clovek = databaze[i];
				// A person with exactly one partner and no children gets no downward line.
				if (clovek.pocetPartneru == 1 && clovek.potomci.Length == 0)
					continue;
				// One unit at the current zoom; lines are centred half a unit right of the
				// person's x.
				int sil = clovek.prep.pozice(1);
				KrCaruSvisle(g, cary.caraPodHorni, cary.caraPodProstr, cary.caraPodDolni, cary.zoomCarPod, clovek.prep.pozice(clovek.x) + sil / 2f,
					osoby[i].popis.Bottom + Prepocet(cary.mezeraClovekCaraPod), clovek.SpojCaraVyp.Y + sil, atributyPod);
			}

			// vodorovné spojovací čáry, každou kreslí partner s nejnižším číslem (jako Clovek.KrRovn),
			// a na nich barevné úseky partnerských vztahů s popisky
			ImageAttributes atributyRovn = Atributy(cary.kreslitTranspRovn, cary.transpBarvyRovn, false, Color.Black);
			for (int i = 0; i < pocet; i++)
			{
				Clovek clovek = databaze[i];
				// Among a person and their partners, only the lowest number draws the shared line,
				// so it is drawn once.
				int index = clovek.cislo;
				for (int p = 0; p < clovek.pocetPartneru; p++)
					index = Math.Min(index, clovek.partneri[p]);
				Rectangle spojCara = clovek.SpojCaraVyp;
				// Lines no wider than one unit are skipped.
				if (index != clovek.cislo || spojCara.Width <= clovek.prep.pozice(1))
					continue;
				KrCaruVodorovne(g, cary.caraRovnLeva, cary.caraRovnProstr, cary.caraRovnPrava, cary.zoomCarRovn, spojCara.Left, spojCara.Right,
					spojCara.Y + clovek.prep.pozice(1) / 2f, atributyRovn);
			}
			Font fontVztahu = PrepoctenyFont(popisVztahu.pismo.font, meritko);
			for (int i = 0; i < databaze.vztahy.Count; i++)
			{
				Vztah vztah = (Vztah)databaze.vztahy[i];
				if (vztah.typ == TypVztahu.specialni || vztah.typ == TypVztahu.vyhozena)
					continue;
				Clovek c1 = databaze[vztah.partner1];
				Clovek c2 = databaze[vztah.partner2];
				// Coloured sections are drawn only when c1 still lists c2 and has at least two
				// partners.
				if (Array.IndexOf(c1.partneri, c2.cislo) == -1 || c1.pocetPartneru < 2)
					continue;
				int x1 = Math.Min(c1.prep.pozice(c1.x), c2.prep.pozice(c2.x));
				int x2 = Math.Max(c1.prep.pozice(c1.x), c2.prep.pozice(c2.x));
				Rectangle spojCara = c1.SpojCaraVyp;
				float y = spojCara.Y + c1.prep.pozice(1) / 2f;
				KrCaruVodorovne(g, cary.caraRovnLeva, cary.caraRovnProstr, cary.caraRovnPrava, cary.zoomCarRovn, x1, x2, y,
					Atributy(cary.kreslitTranspRovn, cary.transpBarvyRovn, cary.nahraditBarvuRovn, vztah.barva));

				string text = "";
				// Joins up to three shown values, putting "- " between the first two; showing
				// values A and B gives "A - B ".
				for (int k = 0; k < 3; k++)
				{
					if (k == 1 && vztah.zobrazit[0] && vztah.zobrazit[1])
						text += "- ";
					text += vztah.zobrazit[k] ? vztah.hodnotyStr[k] + " " : "";
				}
				if (text.Trim() == "")
					continue;
				StringFormat sf = new StringFormat();
				// Far line alignment puts the text's bottom at the given y, so the label sits
				// above the line.
				sf.LineAlignment = StringAlignment.Far;
				float pozice = x1 + (x2 - x1) / 2f;
				sf.Alignment = StringAlignment.Center;
				if (vztah.zarovnani == Zarovnani.vlevo)
				{
					sf.Alignment = StringAlignment.Near;
					pozice = x1 + Prepocet(popisVztahu.mezeraCaraRovnText);
				}
				else if (vztah.zarovnani == Zarovnani.vpravo)
				{
					sf.Alignment = StringAlignment.Far;
					pozice = x2 - Prepocet(popisVztahu.mezeraCaraRovnText);
				}
				float vyskaCary = cary.caraRovnProstr.Height * cary.zoomCarRovn * meritko;
				Color barva = popisVztahu.nahraditBarvuPisma ? vztah.barva : popisVztahu.pismo.barva;
				// Moved up by half the line thickness plus the gap.
				g.DrawString(text, fontVztahu, new SolidBrush(barva), pozice, y - vyskaCary / 2 - Prepocet(popisVztahu.mezeraCaraPodText), sf);
			}

			// čáry od spojovací čáry rodičů nahoru k dětem a popisky vztahu k předkům
			Font fontKPredkum = PrepoctenyFont(kPredkum.pismo.font, meritko);
			for (int i = 0; i < pocet; i++)
			{
				Clovek clovek = databaze[i];
				// −1 means no parent link.
				if (clovek.predek == -1)
					continue;
				float x = clovek.prep.pozice(clovek.x) + clovek.prep.pozice(1) / 2f;
				// From the parent's joining line down to just above this person's area.
				float y1 = clovek.databaze[clovek.predek].SpojCaraVyp.Y;
				float y2 = OblastOsoby(osoby[i]).Top - Prepocet(cary.mezeraClovekCaraNad);
				KrCaruSvisle(g, cary.caraNadHorni, cary.caraNadProstr, cary.caraNadDolni, cary.zoomCarNad, x, y1, y2,
					Atributy(cary.kreslitTranspNad, cary.transpBarvyNad, cary.nahraditBarvuNad, clovek.barvaKPredkum));

				string text = clovek.TextKVypsaniKPredkum();
				if (text == "")
					continue;
				Size vel = Size.Ceiling(g.MeasureString(text, fontKPredkum));
				int mezera = Prepocet(kPredkum.mezeraMeziTextemAKrajem);
				vel.Width += 2 * mezera;
				vel.Height += 2 * mezera;
				float horniY = Math.Min(y1, y2);
				float dolniY = Math.Max(y1, y2);
				float posy;
				// 0 puts the label at the top, 1 in the middle, any other value at the bottom.
				if (clovek.zarovnaniKPredkum == 0)
					posy = horniY + Prepocet(kPredkum.mezeraNahore);
				else if (clovek.zarovnaniKPredkum == 1)
					posy = (horniY + dolniY) / 2 - vel.Height / 2f;
				else
					posy = dolniY - vel.Height - Prepocet(kPredkum.mezeraDole);
				Rectangle obdelnik = new Rectangle((int)x - vel.Width / 2, (int)posy, vel.Width, vel.Height);
				KrText(g, text, fontKPredkum, kPredkum.nahraditBarvuPisma ? clovek.barvaKPredkum : kPredkum.pismo.barva, obdelnik,
					kPredkum.kresliPodklad, kPredkum.podklad, kPredkum.kresliRam, kPredkum.ram);
			}
		}

		private Point StredOsoby(OsobaSchema o)
		{
			// Centre of the sign, or of the label when the sign is empty.
			Rectangle r = o.znak.Width > 0 && o.znak.Height > 0 ? o.znak : o.popis;
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		/// <summary>
		/// Speciální vztahy jako na ploše (FormChild.KrPanel): čára mezi středy osob, ikona
		/// uprostřed a pod ní texty vztahu.
		/// </summary>
		private void KrSpecVztahySchema(Graphics g, OsobaSchema[] osoby)
		{
			NastaveniGrafickehoVystupu.SpecVztahy spec = schema.specVztahy;
			Font font = PrepoctenyFont(spec.pismo.font, meritko);
			for (int i = 0; i < databaze.vztahy.Count; i++)
			{
				Vztah vztah = (Vztah)databaze.vztahy[i];
				// Relationships that point past the person count are skipped.
				if (vztah.typ != TypVztahu.specialni || vztah.partner1 >= databaze.pocetLidi || vztah.partner2 >= databaze.pocetLidi)
					continue;
				Point a = StredOsoby(osoby[vztah.partner1]);
				Point b = StredOsoby(osoby[vztah.partner2]);
				PointF stred = new PointF((a.X + b.X) / 2f, (a.Y + b.Y) / 2f);
				if (vztah.zobrazit[0])
				{
					float delka = (float)Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
					float odsazeni = Prepocet(spec.odsazeniCary);
					// The line is drawn only when it is longer than the gaps at both ends.
					if (delka > 2 * odsazeni)
					{
						// Rotating around a lets the horizontal line routine draw along a→b;
						// Save/Restore keeps the outer translation. For a(0,0) and b(0,100), the
						// angle is 90° and the line runs down.
						GraphicsState stav = g.Save();
						g.TranslateTransform(a.X, a.Y);
						g.RotateTransform((float)(Math.Atan2(b.Y - a.Y, b.X - a.X) * 180 / Math.PI));
						KrCaruVodorovne(g, spec.caraLeva, spec.caraProstr, spec.caraPrava, spec.zoom, odsazeni, delka - odsazeni, 0,
							Atributy(spec.kresliTransp, spec.transpBarvy, spec.nahraditBarvu, vztah.barva));
						g.Restore(stav);
					}
				}

				// A zero-sized icon at the centre stands for no icon.
				Rectangle ikona = new Rectangle((int)stred.X, (int)stred.Y, 0, 0);
				if (vztah.zobrazit[1] && vztah.ikona != null)
				{
					Size vel = new Size(Prepocet(spec.velIkony.Width), Prepocet(spec.velIkony.Height));
					ikona = new Rectangle((int)stred.X - vel.Width / 2, (int)stred.Y - vel.Height / 2, vel.Width, vel.Height);
				}
				string text = "";
				// Value k is shown by zobrazit[k+2]; the first two flags control the line and the
				// icon.
				for (int k = 0; k < vztah.hodnotyStr.Length; k++)
					if (vztah.zobrazit[k + 2] && vztah.hodnotyStr[k] != "")
						text += (text == "" ? "" : " ") + vztah.hodnotyStr[k];
				Rectangle obdelnikTextu = Rectangle.Empty;
				if (text != "")
				{
					Size vel = Size.Ceiling(g.MeasureString(text, font));
					int mezera = Prepocet(spec.mezeraTextKraj);
					vel.Width += 2 * mezera;
					vel.Height += 2 * mezera;
					// Text goes below the icon, or is centred on the midpoint when there is no
					// icon.
					int y = ikona.Height > 0 ? ikona.Bottom + Prepocet(spec.mezeraObrText) : (int)stred.Y - vel.Height / 2;
					obdelnikTextu = new Rectangle((int)stred.X - vel.Width / 2, y, vel.Width, vel.Height);
				}
				if (ikona.Height <= 0 && text == "")
					continue;

				// rám a podklad kolem textu, nebo kolem ikony i textu
				Rectangle obdelnik = text == "" ? ikona : (ikona.Height > 0 ? Rectangle.Union(ikona, obdelnikTextu) : obdelnikTextu);
				if (spec.kreslitRamAPodkladJenPodText)
					obdelnik = obdelnikTextu;
				if (obdelnik.Width > 0)
				{
					if (spec.kresliPodklad)
						g.FillRectangle(new SolidBrush(spec.podklad.barva), obdelnik);
					if (spec.kresliRam && spec.ram.sirka > 0)
						g.DrawRectangle(new Pen(spec.ram.barva, spec.ram.sirka), obdelnik);
				}
				if (ikona.Height > 0)
					KrObrazek(g, ObrazekZOkna(vztah.ikona.GetObr), ikona, new ImageAttributes());
				if (text != "")
				{
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					g.DrawString(text, font, new SolidBrush(spec.nahraditBarvuPisma ? vztah.barva : spec.pismo.barva),
						obdelnikTextu.X + obdelnikTextu.Width / 2f, obdelnikTextu.Y + obdelnikTextu.Height / 2f, sf);
				}
			}
		}

		#endregion
	}
}
