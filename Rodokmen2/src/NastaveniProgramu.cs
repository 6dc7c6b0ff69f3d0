/*
 * Options dialog that copies program settings from the static fields of Registry and Popisky into
 * its controls on load, and writes them back only when OK is pressed, so Storno leaves them
 * untouched. The font list is owner-drawn with variable item heights, so each family name is
 * measured and drawn in its own typeface. The checked list pairs its items with Popisky entries by
 * position, so loading and saving must walk the properties in the same order with the same filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
    // Okno nastavení možností
    public partial class NastaveniProgramu : Form
    {
        public NastaveniProgramu()
        {
            InitializeComponent();
        }

        // Načtení aktuálních hodnot voleb
        private void NastaveniProgramu_Load(object sender, EventArgs e)
        {
            checkBoxNavodStart.Checked = Registry.priStartuNavod;
            checkBoxRychlaZmena.Checked = Registry.poVlozeniRychlaZmena;
            checkBoxToolTip.Checked = Registry.zobrazovatToolTip;
            checkBoxNapovedaStavova.Checked = Registry.vyblikavatNapovedu;
            checkBoxPozicePanelu.Checked = Registry.nacitatPoziciPanelu;
            checkBoxNapovedaVlastnosti.Checked = Registry.vlastInfoNapoveda;

            FontFamily[] skutListaFontu = FontFamily.Families;

            // Falls back to the first family when the stored name matches none; if a name occurred
            // twice, the later match would win.
            int cilovyIndex = 0;
            for (int a = 0; a < skutListaFontu.Length; a++)
            {
                string nazev = skutListaFontu[a].Name;
                comboBoxFont.Items.Add(nazev);
                if (nazev == Registry.vlastInfoFont) cilovyIndex = a;
            }
            comboBoxFont.SelectedIndex = cilovyIndex;
            // The designer limits this control to 1–40, so a stored size outside that range makes
            // the setter throw.
            numericUpDownVelik.Value = Registry.vlastInfoVelik;

            // Items are added person properties first, filtered by MoznoZobrVRychlaZmena, then
            // every date property; buttonOK_Click relies on this exact order to map item positions
            // back to Popisky.
            for (int a = 0; a < Popisky.pocetVlastOsoby; a++)
            {
                if (Popisky.MoznoZobrVRychlaZmena(a))
                {
                    checkedListBox.Items.Add(Popisky.vlastOsoby[a], Popisky.vlastOsobyRychlaZmena[a]);
                }
            }

            for (int a = 0; a < Popisky.pocetVlastDatumu; a++)
            {
                checkedListBox.Items.Add(Popisky.vlastDatumu[a], Popisky.vlastDatumuRychlaZmena[a]);
            }
        }

        // Vykreslí kresbu jména písma jeho písmem
        private void comboBoxFont_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            String nazev = (String)comboBoxFont.Items[e.Index];
            StringFormat sf = new StringFormat();
            // With centred line alignment, the point at Bounds.Y + Height/2 puts the text's
            // vertical middle in the row, e.g. Y 20 and height 16 centre the text on 28.
            sf.LineAlignment = StringAlignment.Center;
            SolidBrush pozadi = new SolidBrush(e.BackColor);
            SolidBrush popredi = new SolidBrush(e.ForeColor);

            g.FillRectangle(pozadi, e.Bounds);
            // If building a Font from the family name throws, the name is drawn in Arial instead.
            try
            {
                using (Font pismo = new Font(nazev, 9))
                    g.DrawString(nazev, pismo, popredi, new PointF(e.Bounds.X, e.Bounds.Y + e.Bounds.Height / 2), sf);
            }
            catch
            {
                using (Font pismo = new Font("Arial", 9))
                    g.DrawString(nazev, pismo, popredi, new PointF(e.Bounds.X, e.Bounds.Y + e.Bounds.Height / 2), sf);
            }
            pozadi.Dispose();
            popredi.Dispose();
            sf.Dispose();
        }

        // Určení velikosti kresby jména písma jeho písmem
        private void comboBoxFont_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            Graphics g = e.Graphics;
            string nazev = (string)comboBoxFont.Items[e.Index];
            SizeF velik;
            // Uses the same font and fallback as comboBoxFont_DrawItem, so the row size matches
            // what is drawn.
            try
            {
                using (Font pismo = new Font(nazev, 9))
                    velik = g.MeasureString(nazev, pismo);
            }
            catch
            {
                using (Font pismo = new Font("Arial", 9))
                    velik = g.MeasureString(nazev, pismo);
            }
            e.ItemWidth = (int)velik.Width;
            // Truncates and adds one pixel, e.g. a measured height of 14.6 becomes 15.
            e.ItemHeight = (int)velik.Height + 1;
        }

        // Do proměnných předá zvolené hodnoty
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Registry.priStartuNavod = checkBoxNavodStart.Checked;
            Registry.poVlozeniRychlaZmena = checkBoxRychlaZmena.Checked;
            Registry.zobrazovatToolTip = checkBoxToolTip.Checked;
            Registry.vyblikavatNapovedu = checkBoxNapovedaStavova.Checked;
            Registry.nacitatPoziciPanelu = checkBoxPozicePanelu.Checked;
            Registry.vlastInfoNapoveda = checkBoxNapovedaVlastnosti.Checked;
            // With nothing selected, SelectedIndex is -1 and the indexer throws, so the font falls
            // back to Microsoft Sans Serif.
            try
            {
                Registry.vlastInfoFont = (string)comboBoxFont.Items[comboBoxFont.SelectedIndex];
            }
            catch
            {
                Registry.vlastInfoFont = "Microsoft Sans Serif";
            }
            Registry.vlastInfoVelik = (int)numericUpDownVelik.Value;

            // indexPolozky advances only for items that were actually listed, skipping person
            // properties the filter excluded, so it stays aligned with NastaveniProgramu_Load.
            int indexPolozky = 0;
            for (int a = 0; a < Popisky.pocetVlastOsoby; a++)
            {
                if (Popisky.MoznoZobrVRychlaZmena(a))
                {
                    Popisky.vlastOsobyRychlaZmena[a] = checkedListBox.GetItemChecked(indexPolozky);
                    indexPolozky++;
                }
            }
            for (int a = 0; a < Popisky.pocetVlastDatumu; a++)
            {
                Popisky.vlastDatumuRychlaZmena[a] = checkedListBox.GetItemChecked(indexPolozky);
                indexPolozky++;
            }
            // Setting DialogResult closes a modally shown form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
