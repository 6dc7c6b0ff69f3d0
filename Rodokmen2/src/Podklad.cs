/*
 * Dialog for a scheme's background colour, whose alpha channel stores the opacity. When the dialog
 * opens, barva is split into novaBarva, which is always opaque and feeds the swatch and
 * ColorDialog, and the 0-255 opacity field. On OK the two are joined again. PodkladSer stores the
 * whole Color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
	/// <summary>
	/// Podklad grafickeho schematu - barva s nepruhlednosti (alfa slozka barvy).
	/// ShowDialog je upravi na miste, zapisou se az po stisku OK.
	/// </summary>
	public class Podklad : System.Windows.Forms.Form
	{
		/// <summary>
		/// Barva podkladu, jeji alfa slozka je nepruhlednost.
		/// </summary>
		public Color barva = Color.White;

		/// <summary>
		/// Barva vybrana v okne (bez nepruhlednosti), do barva se prepise az po OK.
		/// </summary>
		private Color novaBarva;

		public Podklad()
		{
			InitializeComponent();
		}

		public Podklad(PodkladSer ser)
		{
			InitializeComponent();
			barva = ser.barva;
		}

		public PodkladSer UlozSer()
		{
			PodkladSer ser = new PodkladSer();
			ser.barva = barva;
			return ser;
		}

		private void Podklad_Load(object sender, System.EventArgs e)
		{
			// The alpha is replaced with 255 so the swatch shows the true colour. For example, a
			// colour with alpha 128 shows fully opaque, and 128 goes into the field.
			novaBarva = Color.FromArgb(255, barva);
			panelBarva.BackColor = novaBarva;
			// Alpha is 0-255, which matches the field's maximum of 255.
			numericUpDownKryti.Value = barva.A;
		}

		private void buttonBarva_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = novaBarva;
			if (colorDialog.ShowDialog() != DialogResult.OK) return;
			// Forced to be opaque so that opacity is taken only from the field.
			novaBarva = Color.FromArgb(255, colorDialog.Color);
			panelBarva.BackColor = novaBarva;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Joins the field's value as alpha with the chosen RGB; a value of 64 gives A = 64
			// with the same colour.
			barva = Color.FromArgb((int)numericUpDownKryti.Value, novaBarva);
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.panelBarva = new System.Windows.Forms.Panel();
			this.buttonBarva = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownKryti = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownKryti)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Barva:";
			// 
			// panelBarva
			// 
			this.panelBarva.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBarva.Location = new System.Drawing.Point(80, 13);
			this.panelBarva.Name = "panelBarva";
			this.panelBarva.Size = new System.Drawing.Size(40, 20);
			this.panelBarva.TabIndex = 1;
			// 
			// buttonBarva
			// 
			this.buttonBarva.Location = new System.Drawing.Point(130, 12);
			this.buttonBarva.Name = "buttonBarva";
			this.buttonBarva.Size = new System.Drawing.Size(80, 23);
			this.buttonBarva.TabIndex = 2;
			this.buttonBarva.Text = "Změnit...";
			this.buttonBarva.UseVisualStyleBackColor = true;
			this.buttonBarva.Click += new System.EventHandler(this.buttonBarva_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(140, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Neprůhlednost (0 - 255):";
			// 
			// numericUpDownKryti
			// 
			this.numericUpDownKryti.Location = new System.Drawing.Point(160, 47);
			this.numericUpDownKryti.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownKryti.Name = "numericUpDownKryti";
			this.numericUpDownKryti.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownKryti.TabIndex = 4;
			this.numericUpDownKryti.Value = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(92, 84);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonStorno
			// 
			this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonStorno.Location = new System.Drawing.Point(173, 84);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 6;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			// 
			// Podklad
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(260, 119);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panelBarva);
			this.Controls.Add(this.buttonBarva);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownKryti);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonStorno);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Podklad";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Podklad";
			this.Load += new System.EventHandler(this.Podklad_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownKryti)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelBarva;
		private System.Windows.Forms.Button buttonBarva;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownKryti;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonStorno;
	}

	/// <summary>
	/// Serializovatelny obraz Podkladu, uklada se do schematu.
	/// </summary>
	[Serializable]
	public class PodkladSer
	{
		public Color barva;
	}
}
