using System;
using System.Windows.Forms;

namespace Rodokmen2
{
	/// <summary>
	/// PictureBox, ktery zobrazuje jeden Obrazek grafickeho schematu.
	/// </summary>
	public class PictureBoxExport : System.Windows.Forms.PictureBox
	{
		private Obrazek obrazek;

		/// <summary>
		/// Zobrazeny obrazek; nastavenim se zmeni i obrazek v okne.
		/// </summary>
		public Obrazek obr
		{
			get { return obrazek; }
			set
			{
				obrazek = value;
				this.Image = obrazek.GetObr();
			}
		}

		/// <summary>
		/// Necha uzivatele vybrat soubor s obrazkem a nastavi ho do obr.
		/// </summary>
		public void PridejObr()
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter = "Obrázky|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";
			if (fileDialog.ShowDialog() != DialogResult.OK) return;
			try
			{
				this.obr = new Obrazek(fileDialog.FileName, false);
			}
			catch (Exception a)
			{
				MessageBox.Show("Obrázek nelze načíst.\n\n" + a.Message, "Chyba načítání", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
