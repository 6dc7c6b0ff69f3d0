/*
 * Builds a small quick-edit panel over a person's description area and writes the edits back to
 * that person. Each row has a read-only label, a "show as caption" checkbox and a value box; after
 * the property rows come optional birth and death date rows and a final "died" checkbox row. The
 * constructor counts the rows, sizes and places the panel, scrolls the child form so the panel
 * fits, creates the controls and fills them from the person's arrays. Enter on any control calls
 * Zrusit(true), which checks the dates, records an undo step, writes the rows back and closes the
 * panel, while Escape calls Zrusit(false), which only closes it. Filling and writing back both
 * walk the rows with the same Zobrazit test and the same order, and
 * clovek.databaze.zobrazenPanelRychlaZmena stays true while the panel is open.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace Rodokmen2
{
    public class PanelPrepisPolozku
    {
        /// <summary>
        /// Number of rows: shown properties, plus each shown date, plus one for the died row. For
        /// example, 3 properties and both dates give 6 rows and a panel height of 19*6+3 = 117.
        /// </summary>
        int vyska = 0; //v poctu vyskych radku
        Clovek clovek;
        Panel panel;
        bool zobrDatumNarozeni = false;
        bool zobrDatumUmrti = false;
        TextBox[,] textBoxes;
        CheckBox[] checkBoxes;
        ToolTip toolTip1;
        KeyEventHandler keyEventHandler;

        bool prvniUpravaPriVytvoreni;
        string nazevAkce;

        /// <summary>
        /// A property gets a row if it is marked for quick change or is already drawn as a caption,
        /// but multi-line properties never get one. The constructor and Zrusit both rely on this
        /// test giving the same answer, or values would land in the wrong fields.
        /// </summary>
        bool Zobrazit(int i)
        {
            return (Popisky.vlastOsobyRychlaZmena[i] || (clovek.vykreslit[(int)Sloupce.zacatek, i] == true)) && !(Popisky.vlastOsobyViceradkove[i]);
        }
        public PanelPrepisPolozku(Clovek clovek, bool prvniUpravaPriVytvoreni,string nazevAkce)
        {
            this.prvniUpravaPriVytvoreni = prvniUpravaPriVytvoreni;
            this.nazevAkce = nazevAkce;
            keyEventHandler = new KeyEventHandler(PanelPrepisPolozku_KeyDown);
            this.clovek = clovek;
            clovek.databaze.zobrazenPanelRychlaZmena = true;
            for (int i = 0; i < Popisky.pocetVlastOsoby; i++)
                if (Zobrazit(i))
                    vyska++;
            // A date row is shown under the same rule, using row 1 of vykreslit with index 0 for
            // birth and 1 for death.
            if (Popisky.vlastDatumuRychlaZmena[0] || (clovek.vykreslit[1, 0] == true))
            {
                vyska++;
                zobrDatumNarozeni = true;
            }
            if (Popisky.vlastDatumuRychlaZmena[1] || (clovek.vykreslit[1, 1] == true))
            {
                vyska++;
                zobrDatumUmrti = true;
            }

            // The last row is always the died checkbox, so vyska is at least 1 even with no
            // properties or dates.
            vyska++; //pridam vyskai checkbox zemrel

            
            panel = new Panel();
            clovek.panel.Controls.AddRange(new Control[] { panel });
            panel.Size = new Size( //vysky panelu abych jej cely zobrazil
                238, 
                19 * vyska + 3); // vyska
            // 119 is half the panel's 238 px width, so the panel is centred horizontally on
            // panelPopis and sits 5 px below its top.
            panel.Location = new Point(
                clovek.panely.panelPopis.Location.X + clovek.panely.panelPopis.Size.Width / 2 - 119, 
                clovek.panely.panelPopis.Location.Y + 5); //centrovani
            panel.BringToFront();
            panel.BorderStyle = BorderStyle.FixedSingle;
            
 
            // AutoScrollPosition reads back as negative offsets but is set with positive ones,
            // hence the sign flips below.
            Rectangle klientRect = clovek.databaze.formChild.ClientRectangle;
            Point poziceScrollu = clovek.databaze.formChild.AutoScrollPosition;
            {
                Point poziceZ = new Point(panel.Location.X + panel.Size.Width, panel.Location.Y + panel.Size.Height);
                // poziceK is the client area's far corner shifted by the current scroll. If the
                // panel's far corner lies beyond it, the scroll grows by the overflow plus a 10 px
                // margin. For example, client width 800 and scroll X -100 give poziceK.X = 900,
                // and a panel right edge at 950 gives posun.X = 100+50+10 = 160.
                Point poziceK = new Point(klientRect.Width - poziceScrollu.X, klientRect.Height - poziceScrollu.Y);
                Point posun = new Point(-poziceScrollu.X, -poziceScrollu.Y);
                if (poziceZ.X > poziceK.X)
                    posun.X += poziceZ.X - poziceK.X + 10;
                if (poziceZ.Y > poziceK.Y)
                    posun.Y += poziceZ.Y - poziceK.Y + 10;
                clovek.databaze.formChild.AutoScrollPosition = posun;
            }

            toolTip1 = new ToolTip();
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            toolTip1.ToolTipTitle = @"Zobrazit jako popisek";
            toolTip1.AutoPopDelay = 15000;
            /*
             * 0 - jmeno, x - hodnota
			 * 1 - jmeno, x - hodnota
			 * 2 - jmeno, x - hodnota
			 * 3 - jmeno, x - hodnota
			 * 4 - jmeno, x - hodnota
			 * 5 - jmeno, x - hodnota
			 * 6 - narozeni, x - hodnota
			 * 7 - umrti, x - hodnota
             *   - zemrel (zatrhavatko)
             */
            textBoxes = new TextBox[vyska, 2];
            checkBoxes = new CheckBox[vyska];
            // Rows are 19 px apart while the boxes are 20 px tall, so neighbouring borders overlap
            // by one pixel. The label sits at x 0, the checkbox at x 101 and the value box at x
            // 120.
            for (int i = 0; i < vyska; i++)
            {
                //"titulky" k zatrhavatkum
                textBoxes[i, 0] = new TextBox();
                panel.Controls.AddRange(new System.Windows.Forms.Control[] { textBoxes[i, 0] });
                textBoxes[i, 0].Size = new System.Drawing.Size(95, 20);
                textBoxes[i, 0].Location = new System.Drawing.Point(0, i * 19);
                textBoxes[i, 0].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                textBoxes[i, 0].ReadOnly = true;
                textBoxes[i, 0].BackColor = Color.White;
                textBoxes[i, 0].KeyDown += keyEventHandler;
                textBoxes[i, 0].TabStop = false;

                //spojovaci column mezi nim a textbox (aby to bylo "spravne")
                if ((i % 2 == 0)
                    || (i == vyska - 1))
                {
                    TextBox textBox = new TextBox();
                    panel.Controls.AddRange(new System.Windows.Forms.Control[] { textBox });
                    textBox.Location = new System.Drawing.Point(94, i * 19);
                    textBox.Size = new System.Drawing.Size(27, 20);
                    textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    textBox.ReadOnly = true;
                    textBox.BackColor = Color.White;
                    textBox.KeyDown += new KeyEventHandler(PanelPrepisPolozku_KeyDown);
                    textBox.TabStop = false;
                }

                //zatrhavatka
                checkBoxes[i] = new CheckBox();
                panel.Controls.AddRange(new System.Windows.Forms.Control[] { checkBoxes[i] });
                checkBoxes[i].Location = new System.Drawing.Point(101, i * 19 + 2);
                checkBoxes[i].Size = new System.Drawing.Size(18, 17);
                checkBoxes[i].BringToFront();
                checkBoxes[i].KeyDown += keyEventHandler;
                // The checkbox gets tab index 2i and the value box 2i+1, so Tab alternates
                // checkbox and value within each row. Labels and fillers are left out of the order
                // with TabStop false.
                checkBoxes[i].TabIndex = i * 2;
                // No tooltip goes on the died row's checkbox, and the other checkboxes get one
                // only when Registry.zobrazovatToolTip is set.
                if (i < vyska - 1)
                {
                    if (Registry.zobrazovatToolTip == true)
                        toolTip1.SetToolTip(checkBoxes[i], @"Zatržení způsobí zobrazení této položky jako popisku osoby v rodokmenu");
                }

                //"hodnoty u zatrhavatek"
                textBoxes[i, 1] = new TextBox();
                panel.Controls.AddRange(new System.Windows.Forms.Control[] { textBoxes[i, 1] });
                textBoxes[i, 1].Size = new System.Drawing.Size(116, 20);
                textBoxes[i, 1].Location = new System.Drawing.Point(120, i * 19);
                textBoxes[i, 1].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                textBoxes[i, 1].KeyDown += keyEventHandler;
                textBoxes[i, 1].TabIndex = i * 2 + 1;
                textBoxes[i, 1].KeyDown+=new KeyEventHandler(textBoxes_KeyDown);
                // The died row's value box is skipped by Tab and is made read-only further down,
                // because only its checkbox carries data.
                if (i == vyska - 1)
                    textBoxes[i, 1].TabStop = false;
            }

            // ii is the row index. It advances only for shown items, in the order properties,
            // birth date, death date, which Zrusit repeats exactly.
            int ii = 0;
            for (int i = 0; i < Popisky.pocetVlastOsoby; i++)
            {
                if (Zobrazit(i))
                {
                    textBoxes[ii, 0].Text = Popisky.vlastOsoby[i];
                    textBoxes[ii, 1].Text = clovek.hodnotyStr[i];
                    checkBoxes[ii].Checked = clovek.vykreslit[(int)Sloupce.zacatek, i];
                    ii++;
                }
            }
            if (zobrDatumNarozeni)
            {
                textBoxes[ii, 0].Text = Popisky.vlastDatumu[0];
                textBoxes[ii, 1].Text = clovek.hodnotyCasu[0];
                checkBoxes[ii].Checked = clovek.vykreslit[1, 0];
                ii++;
            }
            if (zobrDatumUmrti)
            {
                textBoxes[ii, 0].Text = Popisky.vlastDatumu[1];
                textBoxes[ii, 1].Text = clovek.hodnotyCasu[1];
                checkBoxes[ii].Checked = clovek.vykreslit[1, 1];
                ii++;

            }
            textBoxes[vyska - 1, 0].Text = "Zemřel/a";
            textBoxes[vyska - 1, 1].ReadOnly = true;
            checkBoxes[vyska - 1].Checked = clovek.zemrel;
            // Editing starts in the first row's value box with its text selected. If the only row
            // is the died row, this is that row's read-only box.
            textBoxes[0, 1].Focus();
            textBoxes[0, 1].SelectAll();
        }

        /// <summary>
        /// Up and Down move focus between value boxes. Down stops at row vyska-2, so it never
        /// reaches the died row's read-only box, and Up stops at row 0.
        /// </summary>
        void textBoxes_KeyDown(object sender, KeyEventArgs e)
        {
            for (int i = 0; i < vyska; i++)
                if ((TextBox)sender == textBoxes[i, 1])
                {
                    if (e.KeyCode == Keys.Down && i < vyska-2)
                    {
                        textBoxes[i + 1, 1].Focus();
                        textBoxes[i + 1, 1].SelectAll();
                    }
                    if (e.KeyCode == Keys.Up && i > 0)
                    {
                        textBoxes[i - 1, 1].Focus();
                        textBoxes[i - 1, 1].SelectAll();
                    }
                }
        }

        /// <summary>
        /// This handler is attached to every control in the panel. If Zrusit(true) throws on a bad
        /// date, the panel stays open, because the message box has already been shown. Exceptions
        /// from Escape are ignored.
        /// </summary>
        void PanelPrepisPolozku_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    Zrusit(true);
                }
                catch
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                try
                {
                    Zrusit(false);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// During the first edit of a newly created person, the step is named nazevAkce, with
        /// OdstranKrok as undo and VlozKrok as redo. For an ordinary quick edit, both directions
        /// use UpravKrokBezObrazku. The step is passed to PridejAkci.
        /// </summary>
        void VytvorKrokZpetVpred()
        {
            Krok krok;
            if (prvniUpravaPriVytvoreni)
            {
                Krok.DilciKrok dk = new Krok.DilciKrok();
                dk.clovek = clovek;
                dk.zpet = new Krok.DilciKrok.Delegat(clovek.databaze.OdstranKrok);
                dk.vpred = new Krok.DilciKrok.Delegat(clovek.databaze.VlozKrok);
                krok = new Krok(nazevAkce);
                krok.dilciKroky.Add(dk);
            }
            else
            {
                krok = new Krok("Rychlá změna údajů");
                krok.dilciKroky.Add(new Krok.DilciKrok(clovek,
                    new Krok.DilciKrok.Delegat(clovek.databaze.UpravKrokBezObrazku),
                    new Krok.DilciKrok.Delegat(clovek.databaze.UpravKrokBezObrazku)));
            }
            clovek.databaze.PridejAkci(krok);
        }

        /// <summary>
        /// Zruší panel (escape, enter), při zachovatUdaje zapíše údaje osoby
        /// </summary>
        public void Zrusit(bool zachovatUdaje)
        {
            if (zachovatUdaje)
            {
                // Row vyska-2 is the death row when it is shown, otherwise the birth row. ii is
                // decremented only after the death date passes, so the birth check then reads the
                // row above.
                int ii = vyska - 2;
                if (zobrDatumUmrti&& clovek.prep.nastaveni.kontrolovatDatumy)
                {
                    try
                    {
                        // An empty date is accepted. Any other text must parse with
                        // Convert.ToDateTime, and dates are checked only when kontrolovatDatumy is
                        // on.
                        if (textBoxes[ii, 1].Text != "")
                            Convert.ToDateTime(textBoxes[ii, 1].Text);
                        ii--;
                    }
                    catch
                    {
                        MessageBox.Show("Špatně zapsané datum úmrtí", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        panel.BringToFront();
                        // Throwing stops Zrusit before anything is written or removed. The caller
                        // catches the exception and the panel stays open for correction.
                        throw new Exception("Špatné datum úmrtí");
                        
                    }
                }
                if (zobrDatumNarozeni && clovek.prep.nastaveni.kontrolovatDatumy)
                {
                    try
                    {
                        if (textBoxes[ii, 1].Text != "")
                            Convert.ToDateTime(textBoxes[ii, 1].Text);
                    }
                    catch
                    {
                        MessageBox.Show("Špatně zapsané datum narození", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        panel.BringToFront();
                        throw new Exception("Špatné datum narození");
                        
                    }
                }

                // A non-empty death date always ticks the died checkbox, overriding a cleared one.
                if (zobrDatumUmrti && (textBoxes[vyska - 2, 1].Text != ""))
                    checkBoxes[vyska - 1].Checked = true;

                // For ordinary edits the undo step is recorded before the values are overwritten.
                // For a newly created person it is recorded after this block instead, including
                // when Escape discards the edit.
                if (!prvniUpravaPriVytvoreni)
                    VytvorKrokZpetVpred();

                //zapisuju
                ii = 0;
                for (int i = 0; i < Popisky.pocetVlastOsoby; i++)
                {
                    if (Zobrazit(i))
                    {
                        clovek.hodnotyStr[i] = textBoxes[ii, 1].Text;
                        clovek.vykreslit[(int)Sloupce.zacatek, i] = checkBoxes[ii].Checked;
                        ii++;
                    }
                }
                if (zobrDatumNarozeni)
                {
                    clovek.hodnotyCasu[0] = textBoxes[ii, 1].Text;
                    clovek.vykreslit[1, 0] = checkBoxes[ii].Checked;
                    ii++;
                }
                if (zobrDatumUmrti)
                {
                    clovek.hodnotyCasu[1] = textBoxes[ii, 1].Text;
                    clovek.vykreslit[1, 1] = checkBoxes[ii].Checked;
                    ii++;
                }
                clovek.zemrel = checkBoxes[vyska - 1].Checked;
                // The data is marked changed and the person's caption text is rebuilt from the new
                // values.
                clovek.databaze.DataZmenena();
                clovek.TextKVypsaniPopis();
            }
            if (prvniUpravaPriVytvoreni)
            {
                VytvorKrokZpetVpred();
            }
            // Removes the panel and clears both open-panel flags, then queues this person for
            // redraw and redraws.
            clovek.panel.Controls.Remove(panel);
            panel.Dispose();
            toolTip1.Dispose();
            clovek.zobrazenPanel = false;
            clovek.databaze.zobrazenPanelRychlaZmena = false;
            clovek.databaze.PridatKPrekresleni(clovek.cislo);
            clovek.databaze.Prekresli(true);
            Form prazdneOkno = new Form();
            prazdneOkno.Size = new System.Drawing.Size(0, 0);
            prazdneOkno.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            prazdneOkno.Show();
            prazdneOkno.Close();
            prazdneOkno.Dispose();

        }


    }
}
