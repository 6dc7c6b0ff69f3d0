/*
 * Builds and shows a read-only property sheet for the family tree in the owner's active MDI child.
 * Prepis chooses the content from how many people are selected: none shows tree totals, one shows
 * that person, two show the relationships between them, and more show only the count. Each content
 * builder appends Radek rows to radky and then calls Nakresli. Nakresli measures every row, lays
 * them out in two columns, renders them into the bitmapa field and resizes the inner panel, whose
 * Paint handler only copies that bitmap.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rodokmen2
{
		public class Vlastnosti : System.Windows.Forms.Form
		{
				/// <summary>
				/// Designer container, disposed in Dispose when it was created.
				/// </summary>
				private System.ComponentModel.Container components;
				/// <summary>
				/// Inner white drawing surface, resized in Nakresli to the rendered bitmap so
				/// panelDock can scroll it.
				/// </summary>
				private Panel panel;
				/// <summary>
				/// Auto-scrolling container that fills the form; its width sets the layout width
				/// used in Nakresli.
				/// </summary>
				Panel panelDock;

				/// <summary>
				/// Rows of the current sheet, cleared at the start of Prepis and filled by the
				/// Napsat* helpers in display order.
				/// </summary>
				ArrayList radky;
				/// <summary>
				/// Base row type: Vyska returns the row height for the given column widths,
				/// SirkaPrvniBunky returns the label width it needs, and Kresli draws it at
				/// vertical offset y; the defaults return 0 and draw nothing.
				/// </summary>
				class Radek
				{
						public virtual int Vyska(Graphics grfx, int sirkaLeve, int sirkaPrave, int mezeraUprostred, Fonty fonty) { return 0; }
						public virtual int SirkaPrvniBunky(Graphics grfx, Fonty fonty) { return 0; }
						public virtual void Kresli(Graphics grfx, int sirkaLevy, int sirkaPravy, int mezeraUprostred, Fonty fonty, int y, int vyska) { ; }
								
						public class JednaBunka : Radek
						{
								private string text = "nezadáno";
								/// <summary>
								/// Center places the text in the middle; any other value indents it
								/// from the left in Kresli.
								/// </summary>
								StringAlignment alignment;
								/// <summary>
								/// Measured text width, set by Vyska and read by Kresli, so Vyska
								/// has to run first.
								/// </summary>
								int sirka = 10;
																
								public JednaBunka(string text, StringAlignment alignment)
								{
										this.text = text;
										this.alignment = alignment;
								}

								/// <summary>
								/// Measures the bold text wrapped to the full row width (both
								/// columns plus the gap) and stores its width for Kresli.
								/// </summary>
								public override int Vyska(Graphics grfx, int sirkaLeve, int sirkaPrave, int mezeraUprostred, Fonty fonty)
								{
										Size velikostText = grfx.MeasureString(text, fonty.GetFont(FontStyle.Bold), sirkaLeve + sirkaPrave + mezeraUprostred).ToSize();
										sirka = velikostText.Width;
										return velikostText.Height;
								}
				
								/// <summary>
								/// Non-centered text is indented 25 px, but less when it would end
								/// closer than 5 px to the right edge: with a 150 px row and 130 px
								/// of text, x = min(25, 15) = 15. Centered 100 px text gives (150 −
								/// 100) / 2 = 25, and a negative x is clamped to 0.
								/// </summary>
								public override void Kresli(Graphics grfx, int sirkaLevy, int sirkaPravy, int mezeraUprostred, Fonty fonty, int y, int vyska)
								{
										int x = 0;
										if (alignment != StringAlignment.Center)
										{
												int odsazeni = 25;
												x = Math.Min(odsazeni, sirkaLevy + sirkaPravy + mezeraUprostred - sirka - 5);
										}
										else
										{
												x = (sirkaLevy + sirkaPravy + mezeraUprostred - sirka) / 2;
										}
										if (x < 0) x = 0;
										grfx.DrawString(text, fonty.GetFont(FontStyle.Bold), Brushes.Black,
												new RectangleF(x, y, sirkaLevy + sirkaPravy + mezeraUprostred - x, vyska));
								}
						}
			
						/// <summary>
						/// Label/value row; it is the only row type whose SirkaPrvniBunky is
						/// non-zero, so it alone sets the label column width.
						/// </summary>
						public class DveBunky : Radek
						{
								private string leva = "nezadáno";
								private string prava = "nezadáno";
								private bool pravaTucne;

								public DveBunky(string leva, string prava, bool pravaTucne)
								{
										this.leva = leva;
										this.prava = prava;
										this.pravaTucne = pravaTucne;
								}
				
								/// <summary>
								/// Unwrapped width of the label in the regular font; Nakresli takes
								/// the maximum over all rows.
								/// </summary>
								public override int SirkaPrvniBunky(Graphics grfx, Fonty fonty)
								{
										return (int)grfx.MeasureString(leva, fonty.GetFont(FontStyle.Regular)).Width;
								}

								/// <summary>
								/// The row is as tall as the taller of the two cells, each wrapped
								/// to its own column width.
								/// </summary>
								public override int Vyska(Graphics grfx, int sirkaLeve, int sirkaPrave, int mezeraUprostred, Fonty fonty)
								{
								  int levaVyska = 0;
									int pravaVyska = 0;
										levaVyska = (int)grfx.MeasureString(leva, fonty.GetFont(FontStyle.Regular), sirkaLeve).Height;
										pravaVyska = (int)grfx.MeasureString(prava, fonty.GetFont(pravaTucne ? FontStyle.Bold : FontStyle.Regular), sirkaPrave).Height;
										return Math.Max(levaVyska, pravaVyska);
								}
				
								/// <summary>
								/// Both cells are centered vertically in the row band; the value
								/// starts after the label column and the gap.
								/// </summary>
								public override void Kresli(Graphics grfx, int sirkaLevy, int sirkaPravy, int mezeraUprostred, Fonty fonty, int y, int vyska)
								{
												StringFormat format = new StringFormat();
												format.LineAlignment = StringAlignment.Center;

												grfx.DrawString(leva, fonty.GetFont(FontStyle.Regular), Brushes.Black,
															new RectangleF(0, y, sirkaLevy, vyska), format);
												grfx.DrawString(prava, fonty.GetFont(pravaTucne ? FontStyle.Bold : FontStyle.Regular), Brushes.Black,
															new RectangleF(sirkaLevy + mezeraUprostred, y, sirkaPravy, vyska), format);
												format.Dispose();
								}
						}
						/// <summary>
						/// Picture row; Vyska computes both the resized image and its target
						/// rectangle, and Kresli only draws them.
						/// </summary>
						public class ObrazekVlast : Radek
						{
								Obrazek obrazek;
								Image obrDleVelikosti;
								Rectangle obdelnik;

								public ObrazekVlast(Obrazek obrazek)
								{
										this.obrazek = obrazek;
								}
				
								public override int Vyska(Graphics grfx, int sirkaLeve, int sirkaPrave, int mezeraUprostred, Fonty fonty)
								{
										int sirka = sirkaLeve + sirkaPrave + mezeraUprostred;

										obdelnik = new Rectangle(0, 0, sirka, sirka);
										obrDleVelikosti = obrazek.GetObrPodleVelikosti(obdelnik.Size);
										// Converts pixels to inches and scales to fit a square as
										// wide as the row. For example, 400x300 at 96 dpi gives
										// 4.17x3.13 in; with sirka 150, meritko = min(36, 48) = 36, so
										// the picture is 150x112 (ToSize truncates) at X = 0.
										SizeF velikostObrazku = new SizeF(obrDleVelikosti.Width / obrDleVelikosti.HorizontalResolution,
																										obrDleVelikosti.Height / obrDleVelikosti.VerticalResolution);
										float meritko = Math.Min(obdelnik.Width / velikostObrazku.Width, obdelnik.Height / velikostObrazku.Height);
										velikostObrazku.Width *= meritko;
										velikostObrazku.Height *= meritko;

										// Caps the size at the image's own pixel size, so the
										// picture is never drawn larger than its native pixels.
										if (velikostObrazku.Width > obrDleVelikosti.Width)
												velikostObrazku = new SizeF(obrDleVelikosti.Width, obrDleVelikosti.Height);
										
										// Keeps each side at least 1 px so the rectangle cannot
										// become empty.
										if (velikostObrazku.Width <= 1)
												velikostObrazku.Width = 1;
										if (velikostObrazku.Height <= 1)
												velikostObrazku.Height = 1;

										obdelnik.Size = velikostObrazku.ToSize();
										// Centers the picture horizontally; Y stays 0 and the row
										// offset is added when drawing.
										obdelnik.X = (sirka - obdelnik.Width) / 2;
				
										return obdelnik.Height;
								}
				
								public override void Kresli(Graphics grfx, int sirkaLevy, int sirkaPravy, int mezeraUprostred, Fonty fonty, int y, int vyska)
								{
										grfx.DrawImage(obrDleVelikosti, new Rectangle(obdelnik.X, obdelnik.Y + y,
																						obdelnik.Width, obdelnik.Height));
									}
						}
						public class Napoveda : Radek
						{
								string text = "nezadáno";
								public Napoveda(string text)
								{
										this.text = text;
								}

								public override int Vyska(Graphics grfx, int sirkaLeve, int sirkaPrave, int mezeraUprostred, Fonty fonty)
								{
										return (int)grfx.MeasureString(text, fonty.GetFont(FontStyle.Regular), sirkaLeve + sirkaPrave + mezeraUprostred).Height;
								}

								/// <summary>
								/// Draws the hint in italics, centered horizontally across the
								/// whole row.
								/// </summary>
								public override void Kresli(Graphics grfx, int sirkaLevy, int sirkaPravy, int mezeraUprostred, Fonty fonty, int y, int vyska)
								{
										StringFormat formatNap = new StringFormat();
										formatNap.Alignment = StringAlignment.Center;
										grfx.DrawString(text, fonty.GetFont(FontStyle.Italic), Brushes.Black,
												new RectangleF(0, y, sirkaLevy + sirkaPravy + mezeraUprostred, vyska), formatNap);
										formatNap.Dispose();
								}
						}
						/// <summary>
						/// Empty spacer row that draws nothing; its height is vyska/zmenseni of the
						/// regular font height, with integer math, so a font Height of 15 gives 15
						/// * 8 / 8 = 15.
						/// </summary>
						public class Mezera : Radek
						{
								private int vyska = 8;
								private int zmenseni = 8;
								public override int Vyska(Graphics grfx, int sirkaLeve, int sirkaPrave, int mezeraUprostred, Fonty fonty)
								{
										return fonty.GetFont(FontStyle.Regular).Height * vyska / zmenseni;
								}
				
								public override void Kresli(Graphics grfx, int sirkaLevy, int sirkaPravy, int mezeraUprostred, Fonty fonty, int y, int vyska)
								{
								}
						}
				}






				/// <summary>
				/// Selected person indices from the previous OznacenoPocet call, used to detect a
				/// repeated selection.
				/// </summary>
				ArrayList oznaceniLideMinule = new ArrayList(); 
				/// <summary>
				/// Database of the active child, set by Prepis before any rows are built.
				/// </summary>
				Datab datab;
				/// <summary>
				/// True when the current selection equals the previous one; Nakresli then keeps the
				/// scroll position.
				/// </summary>
				bool kreslimToStejne;
				/// <summary>
				/// Rendered sheet, replaced on every Nakresli or SmazPlochu and painted by
				/// panel_Paint.
				/// </summary>
				Bitmap bitmapa;
				
				public Vlastnosti()
				{
						InitializeComponent();
						radky = new ArrayList();
				}

				/// <summary>
				/// Holds regular, bold and italic variants of one face and size; Nakresli creates
				/// one per rendering and disposes it afterwards.
				/// </summary>
				class Fonty
				{
						Font obyc, tucny, kurziva;
						
						public Fonty(string font, int velikost)
						{
								obyc = new Font(font, velikost);
								tucny = new Font(font, velikost, FontStyle.Bold);
								kurziva = new Font(font, velikost, FontStyle.Italic);
						}
						
						/// <summary>
						/// Only exact Bold or Italic select those variants; any other style,
						/// including combinations, gets the regular font.
						/// </summary>
						public Font GetFont(FontStyle fontStyle)
						{
								if (fontStyle == FontStyle.Bold) return tucny;
								if (fontStyle == FontStyle.Italic) return kurziva;
								return obyc;
						}

						public void Dispose()
						{
								obyc.Dispose();
								tucny.Dispose();
								kurziva.Dispose();
						}
				}

				protected override void Dispose( bool disposing )
				{
						if( disposing )
						{
								if (components != null) 
								{
										components.Dispose();
								}
						}
						base.Dispose( disposing );
				}
				
				/// <summary>
				/// Puts the white panel inside the auto-scrolling panelDock, makes the form a
				/// borderless-control tool window, and wires the resize, move and paint handlers.
				/// </summary>
				private void InitializeComponent()
				{
						this.panel = new System.Windows.Forms.Panel();
						this.panelDock = new System.Windows.Forms.Panel();
						this.panelDock.SuspendLayout();
						this.SuspendLayout();
						//
						// panel
						//
						this.panel.BackColor = Color.White;
						this.panel.Location = new System.Drawing.Point(10, 0);
						this.panel.Name = "panel";
						this.panel.Size = new System.Drawing.Size(152, 427);
						this.panel.TabIndex = 0;
						this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
						//
						// panelDock
						//
						this.panelDock.AutoScroll = true;
						this.panelDock.Controls.Add(this.panel);
						this.panelDock.Dock = System.Windows.Forms.DockStyle.Fill;
						this.panelDock.Location = new System.Drawing.Point(0, 0);
						this.panelDock.Name = "panelDock";
						this.panelDock.Size = new System.Drawing.Size(187, 352);
						this.panelDock.TabIndex = 1;
						//
						// Vlastnosti
						//
						this.BackColor = Color.White;
						this.ClientSize = new System.Drawing.Size(187, 352);
						this.ControlBox = false;
						this.Controls.Add(this.panelDock);
						this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
						this.MaximizeBox = false;
						this.MinimizeBox = false;
						this.MinimumSize = new System.Drawing.Size(203, 150);
						this.Name = "Vlastnosti";
						this.ShowIcon = false;
						this.ShowInTaskbar = false;
						this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
						this.Text = "Vlastnosti";
						this.SizeChanged += new EventHandler(Vlastnosti_SizeChanged);
						this.Move += new EventHandler(Vlastnosti_Move);
						this.ResizeEnd += new EventHandler(Vlastnosti_ResizeEnd);
						this.panelDock.ResumeLayout(false);
						this.ResumeLayout(false);
				}
				
				/// <summary>
				/// Shows an empty sheet by swapping in a 1x1 bitmap, so panel_Paint still has an
				/// image to draw.
				/// </summary>
				private void SmazPlochu()
				{
						if (bitmapa != null) bitmapa.Dispose();
						bitmapa = new Bitmap(1, 1);
						panel.Invalidate();
				}

				/// <summary>
				/// Rebuilds the sheet from the active MDI child, which is cast to FormChild; with
				/// no owner or no active child it only clears the surface.
				/// </summary>
				public void Prepis()
				{
						if (Owner == null) { SmazPlochu(); return; }
						if (Owner.ActiveMdiChild == null) { SmazPlochu(); return; }
						radky.Clear();
						datab = ((FormChild)Owner.ActiveMdiChild).databaze;
						// OznacenoPocet also updates the repeated-selection flag that Nakresli
						// reads.
						int oznacenoPocet = OznacenoPocet();
						if (oznacenoPocet == 0)
								VlastRodok(datab);
						else if (oznacenoPocet == 1)
								Osoba(datab[ZjisteniOznaceneho(datab, 0)]);
						else if (oznacenoPocet == 2)
						{
								// The second search starts just after the first person's cislo, so
								// it returns the next selected person.
								Clovek clovek1 = datab[ZjisteniOznaceneho(datab, 0)];

								Vlast2Osob(clovek1, datab[ZjisteniOznaceneho(datab, clovek1.cislo + 1)]);
						}
						else
								VlastViceOsob(datab, oznacenoPocet);
				}
				
				/// <summary>
				/// Counts selected people in ascending index order and compares the list element by
				/// element with the previous call's list; kreslimToStejne stays true only when
				/// count and every index match. It stores the new list, so each call changes the
				/// next result, and datab must already be set.
				/// </summary>
				public int OznacenoPocet()
				{
						ArrayList oznaceniLide = new ArrayList();
						for (int i = 0; i < datab.pocetLidi; i++)
								if (datab[i].Oznaceno)
										oznaceniLide.Add(i);
										
						kreslimToStejne = true;
						if (oznaceniLide.Count == oznaceniLideMinule.Count)
						{
								for (int i = 0; i < oznaceniLideMinule.Count; i++)
										 if ((int)oznaceniLideMinule[i] != (int)oznaceniLide[i])
										 		kreslimToStejne = false;
						}
						else kreslimToStejne = false;
						
						oznaceniLideMinule = oznaceniLide;

						return oznaceniLide.Count;
				}
				   
				/// <summary>
				/// Returns the first selected index at or after start, or 0 when none is found.
				/// </summary>
				private int ZjisteniOznaceneho(Datab datab, int start)
				{
						for (int i = start; i < datab.pocetLidi; i++)
								if (datab[i].Oznaceno) return i;
						return 0;
				}

				private void VlastViceOsob(Datab datab, int oznacenoPocet)
				{
						Napsat2bunky("Označené osoby", oznacenoPocet.ToString(), false);
						Nakresli();
				}

				/// <summary>
				/// Looks for four kinds of link: a standard relationship, a special one, and each
				/// person being recorded as the other's predek with a description. Each missing
				/// kind adds one to the counter, and only when all four are missing does it show
				/// the no-relationship message and hint.
				/// </summary>
				void Vlast2Osob(Clovek clovek1, Clovek clovek2)
				{
						Napsat1bunku("Vztah definovaný mezi těmito osobami", StringAlignment.Near);
						int pocetNenalezenychVztahu = 0;
						Vztah vztah = clovek1.databaze.existujeVztah(clovek1.cislo, clovek2.cislo, false);
						if (vztah != null)
						{
								NapsatMezeru();
								Napsat1bunku("Standardní vztah", StringAlignment.Near);
								Napis1Vztah(vztah);
						} else pocetNenalezenychVztahu++;
						
						vztah = clovek1.databaze.existujeVztah(clovek1.cislo, clovek2.cislo, true);
						if (vztah != null)
						{
								NapsatMezeru();
								Napsat1bunku("Speciální vztah", StringAlignment.Near);
								Napis1Vztah(vztah);
						} else pocetNenalezenychVztahu++;

						// Because of &&, the ancestor rows are written only when clovek2 really is
						// clovek1's predek; the call returns false when there is nothing to write.
						if (!(clovek1.predek == clovek2.cislo && NapisVztahKPredkovi(clovek1)))
								pocetNenalezenychVztahu++;

						if (!(clovek2.predek == clovek1.cislo && NapisVztahKPredkovi(clovek2)))
								pocetNenalezenychVztahu++;

						if (pocetNenalezenychVztahu == 4)
						{
								Napsat1bunku("Mezi těmito osobami není doposud definovaný žádný vztah", StringAlignment.Near);
								NapsatMezeru();
								NapsatNapovedu("Klikněte pravým tlačítkem na jednu z osob -> vlastnosti vztahů a definujte vztah");
						}
						
						Nakresli();

				}
				
				/// <summary>
				/// Tree summary: document settings, people per sex, relationships per kind, and the
				/// total picture count over all people; empty setting values are skipped by
				/// Napsat2bunky.
				/// </summary>
				private void VlastRodok(Datab datab)
				{
						Napsat1bunku("Vlastnosti rodokmenu", StringAlignment.Near);
						
						Nastav nastav = datab.formChild.nastaveni;

						
						Napsat2bunky("Název", nastav.jmeno, false);
						
						Napsat2bunky("Autor", nastav.autor, false);
						Napsat2bunky("Klíčová slova", nastav.klicSlova, false);
						Napsat2bunky("Komentář", nastav.komentar, false);
						NapsatMezeru();

						Napsat1bunku("Osoby v rodokmenu", StringAlignment.Near);
						Napsat2bunky("Celkem", datab.pocetLidi.ToString(), false);
						// Four counters indexed by the numeric value of pohlavi, so the Pohlavi
						// values read below must fall in 0–3.
						int[] a = new int[4];
						for (int i = 0; i < datab.pocetLidi; i++)
						{
								a[Convert.ToInt32(datab[i].pohlavi)]++;
						}

						Napsat2bunky("Muži", a[(int)Pohlavi.muz].ToString(), false);
						Napsat2bunky("Ženy", a[(int)Pohlavi.zena].ToString(), false);
						Napsat2bunky("Zvířata", a[(int)Pohlavi.zvire].ToString(), false);
						Napsat2bunky("Osoby neznámého pohlaví", a[(int)Pohlavi.nezname].ToString(), false);
						NapsatMezeru();
						
						Napsat1bunku("Definované vztahy", StringAlignment.Near);
						Napsat2bunky("Celkem", datab.vztahy.Count.ToString(), false);
						int[] pocetVztahu = new int[2];
						for (int i = 0; i < datab.vztahy.Count; i++)
						{
								// Special relationships go to slot 1; every other type counts as a
								// partner relationship in slot 0.
								pocetVztahu[(((Vztah)datab.vztahy[i]).typ == TypVztahu.specialni? 1 : 0)]++;
						}
						Napsat2bunky("Vztahy k partnerům", pocetVztahu[0].ToString(), false);
						Napsat2bunky("Speciální vztahy", pocetVztahu[1].ToString(), false);
						NapsatMezeru();
						
						int pocetObrazku = 0;
						
						for (int i = 0; i < datab.pocetLidi; i++)
								pocetObrazku += datab[i].obrazky.Count;
						
						Napsat2bunky("Obrázky", pocetObrazku.ToString(), false);
						
						Nakresli();
						
				}

		#region napsatN
		
		/// <summary>
		/// Adds a label/value row only when both strings are non-empty and reports whether a row
		/// was added, which callers use to count shown fields.
		/// </summary>
		bool Napsat2bunky(string bunka1, string bunka2, bool bunka2Tucne)
		{
				if (bunka1 != "" && bunka2 != "")
				{
						radky.Add(new Radek.DveBunky(bunka1, bunka2, bunka2Tucne));
						return true;
				}
				return false;
		}

		private void NapsatMezeru()
		{
				radky.Add(new Radek.Mezera());
		}

		private void Napsat1bunku(string bunka, StringAlignment alignment)
		{
				radky.Add(new Radek.JednaBunka(bunka, alignment));
		}

		/// <summary>
		/// The hint appears only when Registry.vlastInfoNapoveda is set, preceded by three spacers.
		/// </summary>
		private void NapsatNapovedu(string napoveda)
		{
				if (Registry.vlastInfoNapoveda)
				{
						NapsatMezeru();
						NapsatMezeru();
						NapsatMezeru();
						radky.Add(new Radek.Napoveda(napoveda));
				}
		}

		/// <summary>
		/// Writes the person's text fields with the two dates placed after fields 8 and 10, then
		/// relationships, ancestor notes and pictures. Name, birth surname and the pravni field
		/// have bold values.
		/// </summary>
		private void Osoba(Clovek clovek)
		{
				// Counts only text fields actually shown; the date rows are not counted.
				int pocetVypsanych = 0;
				for (int i = 0; i <= 8; i++)
				{
						if (Napsat2bunky(Popisky.vlastOsoby[i], clovek.hodnotyStr[i], i == (int)Radky.jmeno || i == (int)Radky.rodnePrijmeni || i == (int)Radky.pravni)) pocetVypsanych++;
				}
				Napsat2bunky(Popisky.vlastDatumu[0], clovek.hodnotyCasu[0], false);
				for (int i = 9; i <= 10; i++)
				{
						if (Napsat2bunky(Popisky.vlastOsoby[i], clovek.hodnotyStr[i], false)) pocetVypsanych++;
				}
				Napsat2bunky(Popisky.vlastDatumu[1], clovek.hodnotyCasu[1], false);
				for (int i = 11; i <= 13; i++)
				{
						if (Napsat2bunky(Popisky.vlastOsoby[i], clovek.hodnotyStr[i], false)) pocetVypsanych++;
				}
				for (int i = 14; i <= 20; i++)
				{
						if (Napsat2bunky(Popisky.vlastOsoby[i], clovek.hodnotyStr[i], false)) pocetVypsanych++;
				}
				NapisVztahy(false, clovek);
				NapisVztahy(true, clovek);
				NapisVztahKPredkovi(clovek);
				bool mezeraJestePred = true;
				for (int i = 0; i < clovek.obrazky.Count; i++)
				{
						// Adds one extra spacer before the first picture only.
						if (mezeraJestePred)
						{
								NapsatMezeru();
								mezeraJestePred = false;
						}
						NapsatMezeru();

						Napsat1bunku(((Obr)clovek.obrazky[i]).nazev, StringAlignment.Center);
						radky.Add(new Radek.ObrazekVlast(((Obr)clovek.obrazky[i]).obr));

						Napsat2bunky(Popisky.vlastObrazku[1], ((Obr)clovek.obrazky[i]).vyfoceno, false);
						Napsat2bunky(Popisky.vlastObrazku[2], ((Obr)clovek.obrazky[i]).popis, false);
				}
				// The hint is shown when exactly two text fields were shown and the vykreslit
				// flags for jmeno and pravni in the zacatek column are both set.
				if (pocetVypsanych == 2 && clovek.vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] && clovek.vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni])
						NapsatNapovedu("Klikněte 2x na osobu pro nastavení dalších údajů.");
				Nakresli();
		}
		
		/// <summary>
		/// Writes a header plus whichever of description and notes is non-empty, and returns
		/// whether anything was written.
		/// </summary>
		bool NapisVztahKPredkovi(Clovek clovek)
		{
				if (clovek.popisKPredkum != "" || clovek.poznamkyKPredkum != "")
				{
						NapsatMezeru();
						NapsatMezeru();
						Napsat1bunku("Vztah k předkům", StringAlignment.Near);
						if (clovek.popisKPredkum != "")
						{
								Napsat2bunky("Popis", clovek.popisKPredkum, false);
						}
						if (clovek.poznamkyKPredkum != "")
						{
								Napsat2bunky("Poznámky", clovek.poznamkyKPredkum, false);
						}

						return true;
				}
				return false;
		}
		
		/// <summary>
		/// Lays out and renders radky. Rows are measured with the panel's Graphics, then drawn into
		/// a new bitmap as wide as the layout. Vyska must run before Kresli because JednaBunka and
		/// ObrazekVlast cache their measurements there.
		/// </summary>
		private void Nakresli()
		{
				// Three trailing spacers leave blank space below the last row.
				NapsatMezeru();
				NapsatMezeru();
				NapsatMezeru();

				Fonty fonty = new Fonty(Registry.vlastInfoFont, Registry.vlastInfoVelik);
				Graphics grfx = panel.CreateGraphics();

				int sirkaPrveBunky = 0;
				for (int i = 0; i < radky.Count; i++)
						sirkaPrveBunky = Math.Max(sirkaPrveBunky, ((Radek)radky[i]).SirkaPrvniBunky(grfx, fonty));

				
				int sirkaDruheBunky = 0;
				int mezeraUprostred = 4;
				// Layout width is the panelDock width minus 37 px.
				int sirkaCele = panelDock.Width - 17 - 10 - 10;
				// If the widest label needs more than half the current panel, both columns get
				// equal halves: (150 − 4) / 2 = 73 each. Otherwise the label column gets its width
				// + 3 and the value column the rest; a 40 px label gives 43 and 103. The left
				// width is sirkaPrveBunky, and the right one is sirkaDruheBunky.
				if (sirkaPrveBunky > (panel.Width)/2)
				{
						sirkaDruheBunky = sirkaPrveBunky = (sirkaCele - mezeraUprostred) / 2;
				}
				else 
				{
						sirkaPrveBunky += 3;
						sirkaDruheBunky = sirkaCele - sirkaPrveBunky - mezeraUprostred;
				}
				int mezeraNad = 8;
				int celkovaVyska = 0;
				// Top offset of each row plus one end value: it starts at 10 and adds each row's
				// height plus an 8 px gap. Rows 15 and 20 high give 10, 33, 61, so the bitmap is
				// 61 px tall.
				int[] poziceV = new int[radky.Count + 1];
				poziceV[0] = 10;

				for (int i = 0; i < radky.Count; i++)
				{
						poziceV[i + 1] = poziceV[i] + ((Radek)radky[i]).Vyska(grfx, sirkaPrveBunky, sirkaDruheBunky, mezeraUprostred, fonty) + mezeraNad;
				}
				celkovaVyska = poziceV[poziceV.Length - 1];
				grfx.Dispose();
				
				if (bitmapa != null) bitmapa.Dispose();
				bitmapa = new Bitmap(sirkaCele, celkovaVyska);
				grfx = Graphics.FromImage(bitmapa);
				grfx.Clear(Color.White);
				
				for (int i = 0; i < radky.Count; i++)
				{
						((Radek)radky[i]).Kresli(grfx, sirkaPrveBunky, sirkaDruheBunky, mezeraUprostred, fonty, poziceV[i], poziceV[i + 1] - poziceV[i]);
				}
				grfx.Dispose();
				fonty.Dispose();

				panel.Width = bitmapa.Width;
				panel.Height = bitmapa.Height;
				// Scrolls back to the top only when the selection changed, so resizing with the
				// same selection keeps the view.
				if (!kreslimToStejne)
				{
						panelDock.AutoScrollPosition = new Point(0, 0);
				}
				
				panel.Invalidate();
		}
		
		/// <summary>
		/// Checks every person index for a relationship of the requested kind with clovek and
		/// writes the section header once, before the first match. Each match adds the other
		/// partner's full name in bold, the relationship details and a spacer.
		/// </summary>
		private void NapisVztahy(bool specialni, Clovek clovek)
		{
				bool prvni = true;
				for (int i = 0; i < clovek.databaze.pocetLidi; i++)
				{
						Vztah v = clovek.databaze.existujeVztah(clovek.cislo, i, specialni);
						if (v != null)
						{
								if (prvni)
								{
										NapsatMezeru();
										NapsatMezeru();
										Napsat1bunku(specialni? "Speciální vztahy" : "Standardní vztahy", StringAlignment.Near);
										prvni = false;
								}
								// The other partner is whichever of partner1 and partner2 is not
								// this person.
								int jinyInd = clovek.cislo == v.partner1 ? v.partner2 : v.partner1;
								Napsat2bunky("Partner", clovek.databaze[jinyInd].hodnotyStr[(int)Radky.jmeno] + " "
										+ clovek.databaze[jinyInd].hodnotyStr[(int)Radky.rodnePrijmeni] + " " + clovek.databaze[jinyInd].hodnotyStr[(int)Radky.pravni],
										true);
								Napis1Vztah(v);
								NapsatMezeru();
						}
				}
		}
		
		/// <summary>
		/// Non-special relationships first get a Typ row with a readable label, and an unmapped
		/// type throws. Every relationship then gets one row per vlastVztahu label paired with the
		/// same index in hodnotyStr, skipping empty values.
		/// </summary>
		private void Napis1Vztah(Vztah vztah)
		{
				if(vztah.typ != TypVztahu.specialni)
				{
						string typ = "";
						switch(vztah.typ)
						{
								case TypVztahu.manzelstvi:
									typ = "manželství";
									break;
								case TypVztahu.rozvedeni:
									typ = "rozvedení";
									break;
								case TypVztahu.zasnoubeni:
									typ = "zasnoubení";
									break;
								case TypVztahu.jiny:
									typ = "jiny";
									break;
								case TypVztahu.zijiSpolu:
									typ = "žijí spolu";
									break;
								default:
									throw new Exception("Nový nedefinovaný typ vztahu.");
						}
						Napsat2bunky("Typ", typ, false);
			}
				for (int i = 0; i < Popisky.vlastVztahu.Length; i++)
				{
						Napsat2bunky(Popisky.vlastVztahu[i], vztah.hodnotyStr[i], false);
				}
		}
		#endregion
		
		#region udalosti
		/// <summary>
		/// The column widths depend on panelDock's width, so each size change rebuilds the whole
		/// sheet.
		/// </summary>
		private void Vlastnosti_SizeChanged(object sender, EventArgs e)
		{
				Prepis();
		}
		
		/// <summary>
		/// Stores the final size in Registry.Vlastnosti when a resize ends.
		/// </summary>
		void Vlastnosti_ResizeEnd(object sender, EventArgs e)
		{
				Registry.Vlastnosti.Width = this.Width;
				Registry.Vlastnosti.Height = this.Height;
		}
		
		/// <summary>
		/// Stores every new location in Registry.Vlastnosti.
		/// </summary>
		void Vlastnosti_Move(object sender, EventArgs e)
		{
				Registry.Vlastnosti.X = this.Location.X;
				Registry.Vlastnosti.Y = this.Location.Y;
		}
		
		/// <summary>
		/// Copies the prerendered bitmap; Nakresli or SmazPlochu must have created it before the
		/// first paint.
		/// </summary>
		private void  panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
				e.Graphics.DrawImage(bitmapa, 0, 0);
		}
		#endregion
	}
}
