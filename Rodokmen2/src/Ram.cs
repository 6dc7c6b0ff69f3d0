using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
	/// <summary>
	/// Ram grafickeho schematu - barva a sirka cary.
	/// ShowDialog je upravi na miste, zapisou se az po stisku OK.
	/// </summary>
	public class Ram : System.Windows.Forms.Form
	{
		public Color barva = Color.Black;
		/// <summary>
		/// The default equals the counter's Minimum of 1.
		/// </summary>
		public int sirka = 1;

		/// <summary>
		/// Barva vybrana v okne, do barva se prepise az po OK.
		/// </summary>
		private Color novaBarva;

		public Ram()
		{
			InitializeComponent();
		}

		public Ram(RamSer ser)
		{
			InitializeComponent();
			barva = ser.barva;
			sirka = ser.sirka;
		}

		public RamSer UlozSer()
		{
			RamSer ser = new RamSer();
			ser.barva = barva;
			ser.sirka = sirka;
			return ser;
		}

		private void Ram_Load(object sender, System.EventArgs e)
		{
			novaBarva = barva;
			panelBarva.BackColor = novaBarva;
			// sirka must lie between 1 and 50, the counter's Minimum and Maximum. Setting Value
			// outside that range throws ArgumentOutOfRangeException.
			numericUpDownSirka.Value = sirka;
		}

		private void buttonBarva_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = novaBarva;
			if (colorDialog.ShowDialog() != DialogResult.OK) return;
			novaBarva = colorDialog.Color;
			panelBarva.BackColor = novaBarva;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			barva = novaBarva;
			// The counter has no decimal places, so the cast loses nothing.
			sirka = (int)numericUpDownSirka.Value;
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.panelBarva = new System.Windows.Forms.Panel();
			this.buttonBarva = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownSirka = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSirka)).BeginInit();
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
			this.label2.Size = new System.Drawing.Size(36, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Šířka:";
			// 
			// numericUpDownSirka
			// 
			this.numericUpDownSirka.Location = new System.Drawing.Point(80, 47);
			this.numericUpDownSirka.Maximum = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.numericUpDownSirka.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownSirka.Name = "numericUpDownSirka";
			this.numericUpDownSirka.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownSirka.TabIndex = 4;
			this.numericUpDownSirka.Value = new decimal(new int[] {
			1,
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
			// Ram
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(260, 119);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panelBarva);
			this.Controls.Add(this.buttonBarva);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDownSirka);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonStorno);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Ram";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rám";
			this.Load += new System.EventHandler(this.Ram_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSirka)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelBarva;
		private System.Windows.Forms.Button buttonBarva;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDownSirka;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonStorno;
	}

	/// <summary>
	/// Serializovatelny obraz Ramu, uklada se do schematu.
	/// </summary>
	[Serializable]
	public class RamSer
	{
		public Color barva;
		public int sirka;
	}
}
