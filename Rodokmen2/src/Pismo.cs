/*
 * Dialog for a scheme's font and colour. The public font and barva hold the committed values. On
 * Load they are copied into noveFont and novaBarva, which the Font and Color buttons change and
 * Ukaz previews. Only buttonOK_Click copies them back; Storno closes with Cancel and leaves the
 * committed values unchanged. PismoSer stores the font by its parts, and the PismoSer constructor
 * and UlozSer convert between the two forms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
	/// <summary>
	/// Pismo grafickeho schematu - font (typ, velikost, rez) a barva.
	/// ShowDialog je upravi na miste, zapisou se az po stisku OK.
	/// </summary>
	public class Pismo : System.Windows.Forms.Form
	{
		public Font font = new Font("Microsoft Sans Serif", 8);
		public Color barva = Color.Black;

		/// <summary>
		/// Font a barva vybrane v okne, do font a barva se prepisou az po OK.
		/// </summary>
		private Font noveFont;
		private Color novaBarva;

		public Pismo()
		{
			InitializeComponent();
		}

		public Pismo(PismoSer ser)
		{
			InitializeComponent();
			// Unit is stored with the size because Font reads the size in that unit.
			font = new Font(ser.nazevFontu, ser.velikost, ser.styl, ser.jednotka);
			barva = ser.barva;
		}

		public PismoSer UlozSer()
		{
			PismoSer ser = new PismoSer();
			ser.nazevFontu = font.Name;
			ser.velikost = font.Size;
			ser.styl = font.Style;
			ser.jednotka = font.Unit;
			ser.barva = barva;
			return ser;
		}

		private void Pismo_Load(object sender, System.EventArgs e)
		{
			// Done in Load, so each time the dialog is shown it starts from the committed values
			// and earlier cancelled choices are dropped.
			noveFont = font;
			novaBarva = barva;
			Ukaz();
		}

		private void Ukaz()
		{
			labelUkazka.Font = noveFont;
			labelUkazka.ForeColor = novaBarva;
			// SizeInPoints converts from the font's Unit, so it can differ from Size when the unit
			// is not Point.
			labelFont.Text = noveFont.Name + ", " + noveFont.SizeInPoints.ToString() + " b.";
		}

		private void buttonFont_Click(object sender, System.EventArgs e)
		{
			FontDialog fontDialog = new FontDialog();
			fontDialog.Font = noveFont;
			// Cancelling the font dialog leaves the working font and the preview as they were.
			if (fontDialog.ShowDialog() != DialogResult.OK) return;
			noveFont = fontDialog.Font;
			Ukaz();
		}

		private void buttonBarva_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = novaBarva;
			if (colorDialog.ShowDialog() != DialogResult.OK) return;
			novaBarva = colorDialog.Color;
			Ukaz();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			font = noveFont;
			barva = novaBarva;
			// Setting DialogResult closes the modal dialog with OK.
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelUkazka = new System.Windows.Forms.Label();
			this.labelFont = new System.Windows.Forms.Label();
			this.buttonFont = new System.Windows.Forms.Button();
			this.buttonBarva = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelUkazka
			// 
			this.labelUkazka.BackColor = System.Drawing.Color.White;
			this.labelUkazka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelUkazka.Location = new System.Drawing.Point(12, 12);
			this.labelUkazka.Name = "labelUkazka";
			this.labelUkazka.Size = new System.Drawing.Size(276, 60);
			this.labelUkazka.TabIndex = 0;
			this.labelUkazka.Text = "Ukázka písma AaBbČč 1234";
			this.labelUkazka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelFont
			// 
			this.labelFont.AutoSize = true;
			this.labelFont.Location = new System.Drawing.Point(9, 80);
			this.labelFont.Name = "labelFont";
			this.labelFont.Size = new System.Drawing.Size(0, 13);
			this.labelFont.TabIndex = 1;
			// 
			// buttonFont
			// 
			this.buttonFont.Location = new System.Drawing.Point(12, 100);
			this.buttonFont.Name = "buttonFont";
			this.buttonFont.Size = new System.Drawing.Size(90, 23);
			this.buttonFont.TabIndex = 2;
			this.buttonFont.Text = "Písmo...";
			this.buttonFont.UseVisualStyleBackColor = true;
			this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
			// 
			// buttonBarva
			// 
			this.buttonBarva.Location = new System.Drawing.Point(108, 100);
			this.buttonBarva.Name = "buttonBarva";
			this.buttonBarva.Size = new System.Drawing.Size(90, 23);
			this.buttonBarva.TabIndex = 3;
			this.buttonBarva.Text = "Barva...";
			this.buttonBarva.UseVisualStyleBackColor = true;
			this.buttonBarva.Click += new System.EventHandler(this.buttonBarva_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(132, 138);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonStorno
			// 
			this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonStorno.Location = new System.Drawing.Point(213, 138);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 5;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			// 
			// Pismo
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(300, 173);
			this.Controls.Add(this.labelUkazka);
			this.Controls.Add(this.labelFont);
			this.Controls.Add(this.buttonFont);
			this.Controls.Add(this.buttonBarva);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonStorno);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Pismo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Písmo";
			this.Load += new System.EventHandler(this.Pismo_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label labelUkazka;
		private System.Windows.Forms.Label labelFont;
		private System.Windows.Forms.Button buttonFont;
		private System.Windows.Forms.Button buttonBarva;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonStorno;
	}

	/// <summary>
	/// Serializovatelny obraz Pisma, uklada se do schematu.
	/// Font je ulozen po slozkach: schemata ctou PismoSer uz ve svem deserializacnim
	/// konstruktoru, kdy by objekt Font jeste nemusel byt deserializovany.
	/// </summary>
	[Serializable]
	public class PismoSer
	{
		public string nazevFontu;
		public float velikost;
		public FontStyle styl;
		public GraphicsUnit jednotka;
		public Color barva;
	}
}
