using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
	/// <summary>
	/// Barvy obrazku grafickeho schematu: barva, ktera se kresli pruhledne, a u stylu specVztah
	/// jeste barva, ktera se nahradi barvou vztahu.
	/// ShowDialog je upravi na miste, zapisou se az po stisku OK.
	/// </summary>
	public class TranspBarvy : System.Windows.Forms.Form
	{
		/// <summary>
		/// The value is saved in TranspBarvySer, so reordering the members changes the meaning of
		/// saved schemas.
		/// </summary>
		public enum StylOkna { jen1Barva, specVztah }

		/// <summary>
		/// jen1Barva ukazuje jen pruhlednou barvu, specVztah i barvu nahrazovanou barvou vztahu.
		/// </summary>
		private StylOkna styl = StylOkna.jen1Barva;
		public Color transpBarva = Color.White;
		public Color nahraditBarva = Color.Black;

		/// <summary>
		/// Barvy vybrane v okne, prepisou se az po OK.
		/// </summary>
		private Color novaTranspBarva;
		private Color novaNahraditBarva;

		public TranspBarvy()
		{
			InitializeComponent();
			// NastavStyl needs the controls, so it must come after InitializeComponent.
			NastavStyl();
		}

		public TranspBarvy(StylOkna styl)
		{
			InitializeComponent();
			// styl must be set before NastavStyl, which reads it.
			this.styl = styl;
			NastavStyl();
		}

		public TranspBarvy(TranspBarvySer ser)
		{
			InitializeComponent();
			styl = ser.styl;
			transpBarva = ser.transpBarva;
			nahraditBarva = ser.nahraditBarva;
			NastavStyl();
		}

		public TranspBarvySer UlozSer()
		{
			TranspBarvySer ser = new TranspBarvySer();
			ser.styl = styl;
			ser.transpBarva = transpBarva;
			ser.nahraditBarva = nahraditBarva;
			return ser;
		}

		private void NastavStyl()
		{
			// In jen1Barva the second row is hidden, but nahraditBarva is still kept and saved
			// unchanged.
			bool druha = styl == StylOkna.specVztah;
			label2.Visible = druha;
			panelNahradit.Visible = druha;
			buttonNahradit.Visible = druha;
		}

		private void TranspBarvy_Load(object sender, System.EventArgs e)
		{
			// The working copies make Storno discard every change made in the window.
			novaTranspBarva = transpBarva;
			novaNahraditBarva = nahraditBarva;
			panelTransp.BackColor = novaTranspBarva;
			panelNahradit.BackColor = novaNahraditBarva;
		}

		private void buttonTransp_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = novaTranspBarva;
			if (colorDialog.ShowDialog() != DialogResult.OK) return;
			novaTranspBarva = colorDialog.Color;
			panelTransp.BackColor = novaTranspBarva;
		}

		private void buttonNahradit_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = novaNahraditBarva;
			if (colorDialog.ShowDialog() != DialogResult.OK) return;
			novaNahraditBarva = colorDialog.Color;
			panelNahradit.BackColor = novaNahraditBarva;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			transpBarva = novaTranspBarva;
			// In jen1Barva the replace button is hidden, so this writes back the value loaded in
			// Load.
			nahraditBarva = novaNahraditBarva;
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.panelTransp = new System.Windows.Forms.Panel();
			this.buttonTransp = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.panelNahradit = new System.Windows.Forms.Panel();
			this.buttonNahradit = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Barva kreslená průhledně:";
			// 
			// panelTransp
			// 
			this.panelTransp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTransp.Location = new System.Drawing.Point(210, 13);
			this.panelTransp.Name = "panelTransp";
			this.panelTransp.Size = new System.Drawing.Size(40, 20);
			this.panelTransp.TabIndex = 1;
			// 
			// buttonTransp
			// 
			this.buttonTransp.Location = new System.Drawing.Point(260, 12);
			this.buttonTransp.Name = "buttonTransp";
			this.buttonTransp.Size = new System.Drawing.Size(80, 23);
			this.buttonTransp.TabIndex = 2;
			this.buttonTransp.Text = "Změnit...";
			this.buttonTransp.UseVisualStyleBackColor = true;
			this.buttonTransp.Click += new System.EventHandler(this.buttonTransp_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(180, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Barva nahrazená barvou vztahu:";
			// 
			// panelNahradit
			// 
			this.panelNahradit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelNahradit.Location = new System.Drawing.Point(210, 44);
			this.panelNahradit.Name = "panelNahradit";
			this.panelNahradit.Size = new System.Drawing.Size(40, 20);
			this.panelNahradit.TabIndex = 4;
			// 
			// buttonNahradit
			// 
			this.buttonNahradit.Location = new System.Drawing.Point(260, 43);
			this.buttonNahradit.Name = "buttonNahradit";
			this.buttonNahradit.Size = new System.Drawing.Size(80, 23);
			this.buttonNahradit.TabIndex = 5;
			this.buttonNahradit.Text = "Změnit...";
			this.buttonNahradit.UseVisualStyleBackColor = true;
			this.buttonNahradit.Click += new System.EventHandler(this.buttonNahradit_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(184, 84);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonStorno
			// 
			this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonStorno.Location = new System.Drawing.Point(265, 84);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 7;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			// 
			// TranspBarvy
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(352, 119);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panelTransp);
			this.Controls.Add(this.buttonTransp);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panelNahradit);
			this.Controls.Add(this.buttonNahradit);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonStorno);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TranspBarvy";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Barvy obrázků";
			this.Load += new System.EventHandler(this.TranspBarvy_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelTransp;
		private System.Windows.Forms.Button buttonTransp;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panelNahradit;
		private System.Windows.Forms.Button buttonNahradit;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonStorno;
	}

	/// <summary>
	/// Serializovatelny obraz TranspBarev, uklada se do schematu.
	/// </summary>
	[Serializable]
	public class TranspBarvySer
	{
		public TranspBarvy.StylOkna styl;
		public Color transpBarva;
		public Color nahraditBarva;
	}
}
