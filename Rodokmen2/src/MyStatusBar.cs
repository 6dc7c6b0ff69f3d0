using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace Rodokmen2 {
	public class MyStatusBar : StatusBar {
		StatusBarPanel napoveda;
		StatusBarPanel pozice;
		StatusBarPanel zoom;
		System.Timers.Timer casovac;

		String textNapoveda = "";
		Color barva = SystemColors.Control;
		int blikCislo; // kolikrát se mění barva při blikání

		public MyStatusBar() {
			casovac = new System.Timers.Timer();
			casovac.Elapsed += new ElapsedEventHandler(Blik);
			casovac.Interval = 300;
			casovac.SynchronizingObject = this; // Blik na vlákně okna, ne na vlákně z poolu

			napoveda = new StatusBarPanel();
			pozice = new StatusBarPanel();
			zoom = new StatusBarPanel();

			this.Dock = DockStyle.Bottom;
			this.Enabled = true;
			this.Panels.AddRange(new StatusBarPanel[] { napoveda, pozice, zoom });
			this.ShowPanels = true;
			this.SizingGrip = true; //true = umožnit měnit velikost okna táhlemz rohu okna
			this.Text = ""; // možnost je ponecháno prázdné, text je nakreslen až v události DrawItem

			this.DrawItem += new StatusBarDrawItemEventHandler(this.statusBar_DrawItem); // překreslení statusBar (aktivace bliknuti)

			// napoveda
			napoveda.Style = StatusBarPanelStyle.OwnerDraw;
			napoveda.BorderStyle = StatusBarPanelBorderStyle.None;
			napoveda.AutoSize = StatusBarPanelAutoSize.Spring;

			// pozice
			pozice.MinWidth = 100;
			pozice.ToolTipText = "Pozice kurzoru";
			pozice.Width = 100;
			pozice.BorderStyle = StatusBarPanelBorderStyle.None;

			// zoom
			zoom.MinWidth = 100;
			zoom.ToolTipText = "Přiblížení";
			zoom.Width = 100;
			zoom.BorderStyle = StatusBarPanelBorderStyle.None;
		}
		
		public String TextNapoveda {
			get { return textNapoveda; }
		}

		public void SetNapoveda(String text, bool blikat) {
			if(blikat == true && Registry.vyblikavatNapovedu == true) {
				napoveda.Style = StatusBarPanelStyle.OwnerDraw; // kvůli opětovné zapnutí blikání
				// Flashing starts only for non-empty text that differs from the current text;
				// repeating the same text, or clearing it, stops any flashing and restores the
				// normal background.
				if(text != "" && text != textNapoveda && blikat != false) { // nový text a povolené bliknutí
					BlikaniStart();
				}
				else {
					casovac.Stop();
					barva = SystemColors.Control; // používá se v barvě pozadí v DrawItem
				}
				textNapoveda = text;
				this.Invalidate(); // překreslení statusBar (aktivace bliknutí)
			}
			else {
				napoveda.Style = StatusBarPanelStyle.OwnerDraw; // kvůli opětovné zapnutí blikání
				casovac.Stop();
				barva = SystemColors.Control; // používá se v barvě pozadí v DrawItem
				textNapoveda = text;
				this.Invalidate(); // překreslení statusBar (aktivace bliknutí)
			}
		}

		public String TextPozice {
			get { return pozice.Text; }
			set { pozice.Text = value; }
		}

		public String TextZoom {
			get { return zoom.Text; }
			set { zoom.Text = value; }
		}

		/// <summary>
		/// Stop then Start restarts the interval, so a new flash sequence never inherits a partly
		/// elapsed tick from the previous one.
		/// </summary>
		public void BlikaniStart() {
			casovac.Stop();
			casovac.Start();
			blikCislo = 0;
		}

		// metoda volaná při vypršení intervalu casovac
		// střídá barvu pozadí napoveda, dokud blikCislo nedosáhne 8
		private void Blik(object sender, ElapsedEventArgs e) {
			// Runs on the window's thread through SynchronizingObject; a tick queued before Stop
			// arrives after it, so it is dropped and the colour stays as Stop left it.
			if(!casovac.Enabled) return;
			barva = (barva == SystemColors.Control) ? Color.Yellow : SystemColors.Control;

			// The toggle happens first, so the check sees the count from before this tick;
			// blikCislo 0 to 8 gives nine ticks, about 2.7 s at 300 ms, and the last tick forces
			// the normal colour back.
			if(blikCislo >= 8) {
				casovac.Stop();
				barva = SystemColors.Control;
			}
			blikCislo++;
			this.Invalidate(); // překreslení statusBar (aktivace bliknutí)
		}

		// tato událost nastává při aktivaci metody Invalidate() v Blik
		// pro napoveda nastaví barvu a text
		private void statusBar_DrawItem(object sender, StatusBarDrawItemEventArgs sbdevent) {
			Graphics kresli = sbdevent.Graphics;
			kresli.Clear(barva); // barva pozadí při bliknutí
			// Only the owner-drawn help panel reaches this handler, so the whole cleared area is
			// that panel; the text is drawn at a fixed 10,5 offset.
			kresli.DrawString(textNapoveda, this.Font, SystemBrushes.ControlText, new Point(10, 5));
		}

	}
}
