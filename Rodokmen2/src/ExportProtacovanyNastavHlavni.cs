/*
 * Lets the user choose between printing or exporting the family tree unchanged (with a margin and
 * an optional title) and rendering it through a graphic schema, and hands that choice back in a
 * public settings object. On load it fills a combo box with schema files from the program's own
 * schemata folder, flagged as system schemas, and from the user's application-data folder, then
 * restores the last choices from Registry.nastaveniExportu. Each schema file starts with a 50-byte
 * text header holding two lengths, followed by a binary-serialized record with name, description
 * and preview, then the output settings, which are read only when first requested. Aktualizuj
 * keeps the preview, description and list entry in step with the selection, guarded by a flag
 * against its own re-entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Rodokmen2
{
	/// <summary>
	/// When Export is pressed with a valid choice the dialog result becomes OK and nastaveni holds
	/// the choice; buttonStorno supplies the Cancel result.
	/// </summary>
	public class ExportProtacovanyNastavHlavni : Form
	{
		#region Form Code

		private GroupBox			groupBoxVyberSchematu;
		private ComboBox			comboBoxSchema;
		private GroupBox			groupBox3;
		private Label				label1;
		private Button				buttonOdebrat;
		private PictureBox			pictureBoxNahled;
		private Button				buttonUloz;
		private Button				buttonUprSchema;
		private Button				buttonNovy;
		private Button				buttonNacti;
        private Button				buttonExportovat;
		private Button				buttonStorno;
		private RadioButton         radioButtonGrafSchema;
		private RadioButton         radioButtonNormalne;
		private CheckBox			checkBoxNadpis;
		private GroupBox			groupBoxNormalni;
        private NumericUpDown       numericUpDownOkraj;
        private Label label2;
        private Label label3;
        private Label label4;
		private TextBox richTextBoxPopis;

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Replaced by a new object on every Export click, even when no schema is selected and the
        /// dialog stays open, so it is meaningful only when the dialog result is OK.
        /// </summary>
        public NastaveniExportu		nastaveni;
		/// <summary>
		/// Cleared by Aktualizuj while it removes and reinserts the selected item, so the
		/// SelectedIndexChanged events this raises do not call Aktualizuj again.
		/// </summary>
		private bool				aktualizuj = true;

		/// <summary>
		/// Set on load to the schemata folder under the startup path; schemas found there are
		/// flagged as system ones.
		/// </summary>
		private string              cestaKSystemovymSchematum = "";
		/// <summary>
		/// Set on load from Static.GetApplicationDataPath; new, loaded and edited schemas are
		/// written to this folder through cestaKUlozeni.
		/// </summary>
		private string              cestaKUzivatelskymSchematum = "";

		public ExportProtacovanyNastavHlavni(bool tisk)
		{
			InitializeComponent();
			richTextBoxPopis.Text = "Vyberte grafické schéma a soubor, "+
						"kam se má výsledný obrázek uložit. "+
						"Náhled ukazuje, v jaké podobě bude váš rodokmen uložen do obrázku."+
						"\n\n"+
						"Pokud se vám nějaká část grafického schématu nelíbí, "+
						"upravte jej nebo vytvořte nové. "+
						"Informace, jak schéma vytvářet naleznete v nápovědě.";
			
			// The same dialog serves printing and image export; only the captions differ.
			if (tisk)
			{
				Text = "Tisk";
				buttonExportovat.Text = "Tisk";
				radioButtonNormalne.Text = "Tisk v nezměněné podobě";
			}
			else
			{
				Text = "Export do obrázku";
				buttonExportovat.Text = "Export";
				radioButtonNormalne.Text = "Export v nezměněné podobě";
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxVyberSchematu = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxSchema = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.richTextBoxPopis = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOdebrat = new System.Windows.Forms.Button();
            this.pictureBoxNahled = new System.Windows.Forms.PictureBox();
            this.buttonUloz = new System.Windows.Forms.Button();
            this.buttonUprSchema = new System.Windows.Forms.Button();
            this.buttonNovy = new System.Windows.Forms.Button();
            this.buttonNacti = new System.Windows.Forms.Button();
            this.buttonExportovat = new System.Windows.Forms.Button();
            this.buttonStorno = new System.Windows.Forms.Button();
            this.radioButtonGrafSchema = new System.Windows.Forms.RadioButton();
            this.radioButtonNormalne = new System.Windows.Forms.RadioButton();
            this.checkBoxNadpis = new System.Windows.Forms.CheckBox();
            this.groupBoxNormalni = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownOkraj = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxVyberSchematu.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNahled)).BeginInit();
            this.groupBoxNormalni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOkraj)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxVyberSchematu
            // 
            this.groupBoxVyberSchematu.Controls.Add(this.label3);
            this.groupBoxVyberSchematu.Controls.Add(this.comboBoxSchema);
            this.groupBoxVyberSchematu.Controls.Add(this.groupBox3);
            this.groupBoxVyberSchematu.Controls.Add(this.buttonNovy);
            this.groupBoxVyberSchematu.Controls.Add(this.buttonNacti);
            this.groupBoxVyberSchematu.Location = new System.Drawing.Point(12, 79);
            this.groupBoxVyberSchematu.Name = "groupBoxVyberSchematu";
            this.groupBoxVyberSchematu.Size = new System.Drawing.Size(632, 336);
            this.groupBoxVyberSchematu.TabIndex = 4;
            this.groupBoxVyberSchematu.TabStop = false;
            this.groupBoxVyberSchematu.EnabledChanged += new System.EventHandler(this.groupBoxVyberSchematu_EnabledChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "          ";
            // 
            // comboBoxSchema
            // 
            this.comboBoxSchema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchema.FormattingEnabled = true;
            this.comboBoxSchema.Location = new System.Drawing.Point(114, 57);
            this.comboBoxSchema.Name = "comboBoxSchema";
            this.comboBoxSchema.Size = new System.Drawing.Size(435, 21);
            this.comboBoxSchema.TabIndex = 3;
            this.comboBoxSchema.SelectedIndexChanged += new System.EventHandler(this.comboBoxSchema_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.richTextBoxPopis);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.buttonOdebrat);
            this.groupBox3.Controls.Add(this.pictureBoxNahled);
            this.groupBox3.Controls.Add(this.buttonUloz);
            this.groupBox3.Controls.Add(this.buttonUprSchema);
            this.groupBox3.Location = new System.Drawing.Point(14, 60);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(603, 264);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Grafické schéma:         ";
            // 
            // richTextBoxPopis
            // 
            this.richTextBoxPopis.BackColor = System.Drawing.SystemColors.ControlLight;
            this.richTextBoxPopis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxPopis.Location = new System.Drawing.Point(357, 28);
            this.richTextBoxPopis.Multiline = true;
            this.richTextBoxPopis.Name = "richTextBoxPopis";
            this.richTextBoxPopis.ReadOnly = true;
            this.richTextBoxPopis.Size = new System.Drawing.Size(234, 188);
            this.richTextBoxPopis.TabIndex = 20;
            this.richTextBoxPopis.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(483, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "                  ";
            // 
            // buttonOdebrat
            // 
            this.buttonOdebrat.Location = new System.Drawing.Point(514, 228);
            this.buttonOdebrat.Name = "buttonOdebrat";
            this.buttonOdebrat.Size = new System.Drawing.Size(77, 23);
            this.buttonOdebrat.TabIndex = 7;
            this.buttonOdebrat.Text = "Odebrat";
            this.buttonOdebrat.UseVisualStyleBackColor = true;
            this.buttonOdebrat.Click += new System.EventHandler(this.buttonOdebrat_Click);
            // 
            // pictureBoxNahled
            // 
            this.pictureBoxNahled.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pictureBoxNahled.Location = new System.Drawing.Point(14, 28);
            this.pictureBoxNahled.Name = "pictureBoxNahled";
            this.pictureBoxNahled.Size = new System.Drawing.Size(327, 223);
            this.pictureBoxNahled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxNahled.TabIndex = 3;
            this.pictureBoxNahled.TabStop = false;
            // 
            // buttonUloz
            // 
            this.buttonUloz.Location = new System.Drawing.Point(441, 228);
            this.buttonUloz.Name = "buttonUloz";
            this.buttonUloz.Size = new System.Drawing.Size(63, 23);
            this.buttonUloz.TabIndex = 6;
            this.buttonUloz.Text = "Uložit";
            this.buttonUloz.UseVisualStyleBackColor = true;
            this.buttonUloz.Click += new System.EventHandler(this.buttonUloz_Click);
            // 
            // buttonUprSchema
            // 
            this.buttonUprSchema.Location = new System.Drawing.Point(357, 228);
            this.buttonUprSchema.Name = "buttonUprSchema";
            this.buttonUprSchema.Size = new System.Drawing.Size(71, 23);
            this.buttonUprSchema.TabIndex = 5;
            this.buttonUprSchema.Text = "Upravit";
            this.buttonUprSchema.UseVisualStyleBackColor = true;
            this.buttonUprSchema.Click += new System.EventHandler(this.buttonUprSchema_Click);
            // 
            // buttonNovy
            // 
            this.buttonNovy.Location = new System.Drawing.Point(14, 24);
            this.buttonNovy.Name = "buttonNovy";
            this.buttonNovy.Size = new System.Drawing.Size(135, 23);
            this.buttonNovy.TabIndex = 1;
            this.buttonNovy.Text = "Vytvořit nové schéma";
            this.buttonNovy.UseVisualStyleBackColor = true;
            this.buttonNovy.Click += new System.EventHandler(this.buttonNovy_Click);
            // 
            // buttonNacti
            // 
            this.buttonNacti.Location = new System.Drawing.Point(160, 24);
            this.buttonNacti.Name = "buttonNacti";
            this.buttonNacti.Size = new System.Drawing.Size(107, 23);
            this.buttonNacti.TabIndex = 2;
            this.buttonNacti.Text = "Načíst schéma";
            this.buttonNacti.UseVisualStyleBackColor = true;
            this.buttonNacti.Click += new System.EventHandler(this.buttonNacti_Click);
            // 
            // buttonExportovat
            // 
            this.buttonExportovat.Location = new System.Drawing.Point(463, 426);
            this.buttonExportovat.Name = "buttonExportovat";
            this.buttonExportovat.Size = new System.Drawing.Size(88, 23);
            this.buttonExportovat.TabIndex = 5;
            this.buttonExportovat.Text = "Exportovat";
            this.buttonExportovat.UseVisualStyleBackColor = true;
            this.buttonExportovat.Click += new System.EventHandler(this.buttonExportovat_Click);
            // 
            // buttonStorno
            // 
            this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStorno.Location = new System.Drawing.Point(566, 426);
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.Size = new System.Drawing.Size(78, 23);
            this.buttonStorno.TabIndex = 6;
            this.buttonStorno.Text = "Storno";
            this.buttonStorno.UseVisualStyleBackColor = true;
            // 
            // radioButtonGrafSchema
            // 
            this.radioButtonGrafSchema.AutoSize = true;
            this.radioButtonGrafSchema.Checked = true;
            this.radioButtonGrafSchema.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonGrafSchema.Location = new System.Drawing.Point(24, 78);
            this.radioButtonGrafSchema.Name = "radioButtonGrafSchema";
            this.radioButtonGrafSchema.Size = new System.Drawing.Size(159, 17);
            this.radioButtonGrafSchema.TabIndex = 3;
            this.radioButtonGrafSchema.TabStop = true;
            this.radioButtonGrafSchema.Text = "Použít grafické schéma";
            this.radioButtonGrafSchema.UseVisualStyleBackColor = true;
            this.radioButtonGrafSchema.CheckedChanged += new System.EventHandler(this.radioButtonNormalne_CheckedChanged);
            // 
            // radioButtonNormalne
            // 
            this.radioButtonNormalne.AutoSize = true;
            this.radioButtonNormalne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonNormalne.Location = new System.Drawing.Point(24, 11);
            this.radioButtonNormalne.Name = "radioButtonNormalne";
            this.radioButtonNormalne.Size = new System.Drawing.Size(223, 17);
            this.radioButtonNormalne.TabIndex = 1;
            this.radioButtonNormalne.Text = "Tisk / export v nezměněné podobě";
            this.radioButtonNormalne.UseVisualStyleBackColor = true;
            this.radioButtonNormalne.CheckedChanged += new System.EventHandler(this.radioButtonNormalne_CheckedChanged);
            // 
            // checkBoxNadpis
            // 
            this.checkBoxNadpis.AutoSize = true;
            this.checkBoxNadpis.Checked = true;
            this.checkBoxNadpis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNadpis.Location = new System.Drawing.Point(18, 27);
            this.checkBoxNadpis.Name = "checkBoxNadpis";
            this.checkBoxNadpis.Size = new System.Drawing.Size(93, 17);
            this.checkBoxNadpis.TabIndex = 1;
            this.checkBoxNadpis.Text = "Doplnit nadpis";
            this.checkBoxNadpis.UseVisualStyleBackColor = true;
            // 
            // groupBoxNormalni
            // 
            this.groupBoxNormalni.Controls.Add(this.label4);
            this.groupBoxNormalni.Controls.Add(this.numericUpDownOkraj);
            this.groupBoxNormalni.Controls.Add(this.label2);
            this.groupBoxNormalni.Controls.Add(this.checkBoxNadpis);
            this.groupBoxNormalni.Enabled = false;
            this.groupBoxNormalni.Location = new System.Drawing.Point(12, 12);
            this.groupBoxNormalni.Name = "groupBoxNormalni";
            this.groupBoxNormalni.Size = new System.Drawing.Size(632, 58);
            this.groupBoxNormalni.TabIndex = 2;
            this.groupBoxNormalni.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "          ";
            // 
            // numericUpDownOkraj
            // 
            this.numericUpDownOkraj.Location = new System.Drawing.Point(169, 26);
            this.numericUpDownOkraj.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownOkraj.Name = "numericUpDownOkraj";
            this.numericUpDownOkraj.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownOkraj.TabIndex = 2;
            this.numericUpDownOkraj.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(128, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Okraj:";
            // 
            // ExportProtacovanyNastavHlavni
            // 
            this.AcceptButton = this.buttonExportovat;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.buttonStorno;
            this.ClientSize = new System.Drawing.Size(656, 461);
            this.Controls.Add(this.radioButtonGrafSchema);
            this.Controls.Add(this.radioButtonNormalne);
            this.Controls.Add(this.groupBoxNormalni);
            this.Controls.Add(this.groupBoxVyberSchematu);
            this.Controls.Add(this.buttonExportovat);
            this.Controls.Add(this.buttonStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportProtacovanyNastavHlavni";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export / tisk";
            this.Load += new System.EventHandler(this.ExportProtacovanyNastavHlavni_Load);
            this.groupBoxVyberSchematu.ResumeLayout(false);
            this.groupBoxVyberSchematu.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNahled)).EndInit();
            this.groupBoxNormalni.ResumeLayout(false);
            this.groupBoxNormalni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOkraj)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region class Schema
		/// <summary>
		/// Tato trida je zodpovedna za praci s jednim jedinym grafickym schematem ulozenym v souboru.
		/// </summary>
		private class Schema
		{
			/// <summary>
			/// Vraci nazev schematu.
			/// </summary>
			/// <returns>Nazev schematu</returns>
			public override string ToString()
			{
				// The combo box displays items through ToString, so after a name change Aktualizuj
				// reinserts the item to refresh the shown text.
				return data.nazev;
			}

			/// <summary>
			/// Sem se nahraji udaje o schematu ze souboru *.rpngv
			/// pomoci funkce NactiPopis.
			/// </summary>
			public UkladanaData data = new UkladanaData();

			/// <summary>
			/// Tato promenna udava cestu k souboru s grafickym schematem.
			/// </summary>
			public string cesta="";

			/// <summary>
			/// Konstruktor pro položky nalezené ve složkách se schématy.
			/// Po vytvoření se zavolá funkce NactiPopis
			/// </summary>
			/// <param name="cesta">Cesta k souboru se schématem</param>
			public Schema(string cesta) {
				this.cesta = cesta;
				// Only the header and the description record are read here; output settings wait
				// for VratNastaveni. A read or deserialization failure propagates, and
				// PridejSchemata then skips the file.
				NactiPopis();
			}

			/// <summary>
			/// Konstruktor nového uživatelského schématu.
			/// </summary>
			/// <param name="nacistZeSouboru">Pokud je true, vyvola se otevírací dialog a schéma se zkopíruje ze souboru.
			/// V opačném případě se zobrazí nastavení grafického výstupu a nové schéma se uloží.</param>
			public Schema(bool nacistZeSouboru) {
				// The exceptions thrown here carry the messages "noFileSelected" and "storno",
				// which the button handlers compare against to stay silent on cancel. Both
				// branches mark the schema as a user one.
				if (nacistZeSouboru)
				{
					data.systemove = false;

					OpenFileDialog soubor = new OpenFileDialog();
					soubor.Filter = "RPNGV (Rodokmen Pro - nastavení grafického výstupu)|*.rpngv";
					if (soubor.ShowDialog() != DialogResult.OK)
						throw new Exception("noFileSelected");

					// The copy goes to a free name in the user folder, e.g. a chosen rodina.rpngv
					// becomes rodina1.rpngv there if rodina.rpngv already exists.
					string cestaKSouboruKam = cestaKUlozeni(Path.GetFileNameWithoutExtension(soubor.FileName));
					File.Copy(soubor.FileName,cestaKSouboruKam);

					cesta = cestaKSouboruKam; 

					try {
						NactiPopis();
						// nactena data nesou priznak puvodniho souboru, kopie je ale uzivatelska
						data.systemove = false;
					}
					catch (Exception e) {
						// A copied file that cannot be read is deleted again so no unreadable copy
						// stays in the user folder, then the error is rethrown.
						Odstranit();
						throw e;
					}

				}
				else
				{
					data.systemove = false;

					// vytvori a zobrazi se nove nastaveni grafickeho vystupu
					nastaveni = new NastaveniGrafickehoVystupu();
					// Keeping the dialog object in the private field means Uloz gets it from
					// VratNastaveni without reading any file.
					if (nastaveni.ShowDialog() != DialogResult.OK)
						throw new Exception("storno");

					// An empty name falls back to "schema", giving schema.rpngv, then
					// schema1.rpngv and so on.
					cesta = cestaKUlozeni(nastaveni.nazev.Length==0?"schema":nastaveni.nazev);
					// Must run before Uloz, because name, description and preview live in the
					// settings object until copied into data, which Uloz serializes.
					ZkopirujUdajeDoNahledu();
					Uloz();
					// Uloz chybu uz oznamil; schema bez souboru se do seznamu neprida
					if (!File.Exists(cesta))
						throw new Exception("storno");
				}
			}

			/// <summary>
			/// Tato funkce zkopiruje udaje z nastaveni grafickeho vystupu
			/// do data.nazev, data.popis a data.nahled.
			/// </summary>
			public void ZkopirujUdajeDoNahledu() {
				// Precondition: nastaveni must already be set, by the constructor or by
				// VratNastaveni, since it is read directly without lazy loading.
				data.nazev = nastaveni.nazev;
				data.popis = nastaveni.popis;
				data.nahled = nastaveni.nahled;
			}

			/// <summary>
			/// Vrátí cestu k novému souboru se schématem ve složce se schématy uživatele
			/// tak, aby se nepřepsal již existující soubor.
			/// </summary>
			/// <returns>Cesta k souboru</returns>
			public string cestaKUlozeni(string nazevSouboru) {
				string cesta;
				// Starts at -1 so the first pass uses counter 0, which adds no suffix; with
				// x.rpngv and x1.rpngv present the loop tries x, then x1, and returns x2.rpngv.
				int pocitadlo=-1;
				do
				{
					pocitadlo++;
					cesta = Static.GetApplicationDataPath("schemata") + 
							nazevSouboru +
							(pocitadlo==0?"":pocitadlo.ToString()) +
							".rpngv";
				}
				while (File.Exists(cesta));
				return cesta;
			}

			private void NactiPopis() {
				Stream stream = null;
				try
				{
					// octnout soubor
					stream = new FileStream(cesta, FileMode.Open, FileAccess.Read);

					// nacist velikosti data a nastaveni
					StreamReader sr = new StreamReader(stream, Encoding.ASCII);
					// Matches Uloz: two ASCII lines with the lengths at the start, data record
					// from offset 50. Example: a 1200-byte data record puts the settings at byte
					// 1250.
					const byte delkaHlavicky = 50;
					int PoziceData = delkaHlavicky;
					int velikostData = Convert.ToInt32(sr.ReadLine()); 
					this.poziceNastaveni = PoziceData + velikostData;
					this.delkaNastaveni = Convert.ToInt32(sr.ReadLine());
					// The StreamReader may have buffered past the two lines, so the stream is
					// repositioned explicitly before deserializing from it directly.
					stream.Seek(delkaHlavicky,SeekOrigin.Begin);

					// deserializace dat
					IFormatter formatter = new BinaryFormatter();
					// Type resolution during deserialization is delegated to Static.TypySchematu.
					formatter.Binder = new Static.TypySchematu();
					data = (UkladanaData)formatter.Deserialize(stream);
				}
				catch (Exception e)
				{
					// Closes the file before rethrowing; the empty inner catch also absorbs the
					// failure when the stream was never opened.
					try
					{
						stream.Close();
					}
					catch {}
					throw e;
				}

				stream.Close();
			}

			/// <summary>
			/// Tato funkce vrati data nastaveni. V pripade, ze se nastaveni jeste
			/// nenacetla, nacte se automaticky ze souboru do paměti.
			/// </summary>
			/// <returns>Data o nastaveni.</returns>
			public NastaveniGrafickehoVystupu VratNastaveni() {
				// The first call after loading from a file reads the settings block; later calls
				// return the same object.
				if (nastaveni==null)
					NactiNastaveni();
				return nastaveni;
			}

			/// <summary>
			/// Once set it is not re-read even if cesta changes, which buttonUprSchema_Click relies
			/// on when it moves an edited system schema to a new path.
			/// </summary>
			private NastaveniGrafickehoVystupu nastaveni = null;
			/// <summary>
			/// Absolute byte offset of the settings block, computed by NactiPopis as 50 plus the
			/// data length.
			/// </summary>
			private int poziceNastaveni;
			private int delkaNastaveni;
			
			private void NactiNastaveni() {
				// On a read failure the error is shown and this fresh default object is kept, so
				// VratNastaveni still returns a non-null value.
				nastaveni = new NastaveniGrafickehoVystupu();
				Stream stream = null;
				try
				{
					// octnout soubor
					stream = new FileStream(cesta, FileMode.Open, FileAccess.Read);
					stream.Seek(poziceNastaveni,SeekOrigin.Begin);
					nastaveni.NactiZeStreamu(stream);
				}
				catch (Exception e)
				{
					MessageBox.Show("Nelze načíst vlastní nastavení.\n\n"+e.Message,
						"Chyba vytváření",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				try
				{
					// Runs whether or not reading succeeded; the empty catch covers a stream that
					// was never opened.
					stream.Close();
				}
				catch {}
			}

			/// <summary>
			/// Errors are shown in a message box, not thrown, so callers learn of a failure only by
			/// checking the file, as the new-schema constructor does.
			/// </summary>
			private void Uloz(string cesta) {
				Stream stream = null;
				try
				{
					// serializace dat
					MemoryStream streamdata = new MemoryStream();
					IFormatter formatter = new BinaryFormatter();
					// Both parts go to memory first because their lengths must be written into the
					// header before the bodies.
					formatter.Serialize(streamdata,data);

					// serializace nastaveni
					MemoryStream streamnastaveni = new MemoryStream();
					// For a schema loaded from disk this may first read the settings from the file
					// at cesta, which happens before FileMode.Create below truncates it.
					VratNastaveni().UlozDoStreamu(streamnastaveni);

					// otevrit soubor
					stream = new FileStream(cesta, FileMode.Create);

					// delky a jejich zapis
					StreamWriter writer = new StreamWriter(stream,Encoding.ASCII);
					// Each length goes on its own ASCII line for NactiPopis to read with ReadLine;
					// Flush pushes them out before the underlying stream is repositioned.
					writer.WriteLine(streamdata.Length);
					writer.WriteLine(streamnastaveni.Length);
					writer.Flush();

					// zapis streamu
					stream.Seek(50,SeekOrigin.Begin);
					// Data record at offset 50, settings right after it, so poziceNastaveni
					// recomputes to 50 plus the data length.
					streamdata.WriteTo(stream);
					streamnastaveni.WriteTo(stream);
					stream.Close();

					// nacitam data nazpet
					NactiPopis();
				}
				catch (Exception e)
				{
					try
					{
						stream.Close();
					}
					catch {}
					MessageBox.Show("Nepodařilo se uložit grafické schéma do "+cesta+"\n\n"+e.Message);
				}
			}

			/// <summary>
			/// Ulozi data ze schematu do souboru.
			/// </summary>
			public void Uloz()
			{
				Uloz(cesta);
			}

			/// <summary>
			/// Ulozi data ze schematu do souboru - nabidne vlastni dialog pro zadani souboru, kam ulozit.
			/// </summary>
			public void UlozKopii()
			{
				SaveFileDialog ulozit = new SaveFileDialog();
				ulozit.Filter = "RPNGV (Rodokmen Pro - nastavení grafického výstupu)|*.rpngv";
				if (ulozit.ShowDialog()!=DialogResult.OK)
					throw new Exception("noFileSelected");
				// Writes only to the chosen file; cesta is unchanged, and the final NactiPopis in
				// Uloz rereads the schema's own file.
				Uloz(ulozit.FileName);
			}
			
			/// <summary>
			/// Odstrani soubor s daty o schematu.
			/// </summary>
			public void Odstranit()
			{
				// Failures are swallowed; buttonOdebrat_Click checks afterwards whether the file
				// still exists.
				try{
					File.Delete(cesta);
				} catch{}
			}

			/// <summary>
			/// DatovaStruktura, ktera se uklada do souboru a z niz se preciti
			/// nazev  schematu, nahled schematu a popis k tomuto schematu.
			/// </summary>
			[Serializable]
			public class UkladanaData
			{
				/// <summary>
				/// Udava, jestli se jedna o systemove schema dodavane s programem
				/// ci uzivatelem vytvorene.
				/// Nektera schemata nejde libovolne upravovat nebo mazat, jsou
				/// dodana s programem.
				/// </summary>
				public bool systemove = false;

				/// <summary>
				/// Obsahuje nazev schematu.
				/// </summary>
				public string nazev = "";

				/// <summary>
				/// Obsahuje popis schematu.
				/// </summary>
				public string popis = "";

				/// <summary>
				/// Nahled schematu.
				/// </summary>
				public Image nahled = new Bitmap(1,1);
			}
		}
		#endregion

		#region Form data

		private List<Schema>	seznamSchemat = new List<Schema>();

		/// <summary>
		/// Pridani noveho schematu do seznamu, udalosti
		/// spojene s pridanim schematu a uprava vybrano schematu.
		/// </summary>
		/// <param name="schema">
		/// Schema, ktere se ma pridat.
		/// </param>
		/// <param name="pozice">
		/// Pokud je pozice rovna -1, nove schema se prida na konec.
		/// V opacnem pripade se nove schema nastavi na specifikovane misto
		/// v poradi.
		/// </param>
		private void Pridej(Schema schema, int pozice)
		{
			// Selecting the new item can raise SelectedIndexChanged, which already calls
			// Aktualizuj; the explicit call below refreshes in any case.
			if (pozice==-1)
			{
				comboBoxSchema.Items.Add(schema);
				comboBoxSchema.SelectedIndex = comboBoxSchema.Items.Count-1;
			}
			else 
			{
				comboBoxSchema.Items.Insert(pozice,schema);
				comboBoxSchema.SelectedIndex = pozice;
			}
			Aktualizuj();
		}

		#endregion

		#region Form events

		private void buttonNovy_Click(object sender, EventArgs e)
		{
			Schema schema;
			try
			{
				schema = new Schema(false);
			}
			catch (Exception ex)
			{
				// Cancelling the settings dialog arrives as the "storno" message and is ignored;
				// other failures are reported.
				if (ex.Message!="storno")
					MessageBox.Show("Nelze vytvořit nové schéma.\n\n"+ex.Message,"Chyba vytváření",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			Pridej(schema, -1);
		}

		private void buttonOdebrat_Click(object sender, EventArgs e)
		{
			// Removal deletes the file on disk, not just the list entry; the button is disabled
			// while a system schema is selected.
			int i = comboBoxSchema.SelectedIndex;
			if (i>=0)
			{
				if (MessageBox.Show(
					"Opravdu chcete grafické schéma odstranit?",
					"Potvrzení odstranění", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
				{
					((Schema)comboBoxSchema.Items[i]).Odstranit();
					// Odstranit chybu mlcky pohlti; soubor, ktery zustal, zustava i v seznamu
					if (File.Exists(((Schema)comboBoxSchema.Items[i]).cesta))
					{
						MessageBox.Show("Grafické schéma se nepodařilo odstranit.", "Chyba odstranění", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// Aktualizuj then selects the first remaining item or, with an empty list,
					// shows the placeholder image and disables the schema controls.
					comboBoxSchema.Items.RemoveAt(i);
					Aktualizuj();
				}
			}
		}

		private void comboBoxSchema_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = comboBoxSchema.SelectedIndex;
			if (i>=0)
			{
				Schema schema = (Schema)comboBoxSchema.Items[i];
				// The flag comes from the folder the schema was loaded from or from the
				// constructor, not from the file contents.
				if (schema.data.systemove)
				{
					buttonOdebrat.Enabled = false;
				}
				else
				{
					buttonOdebrat.Enabled = true;
				}
			}
			Aktualizuj();
		}

		private void Aktualizuj() {
			if (!aktualizuj)
				return;
			Schema schema;
			int poziceSchematu=0;
			// Setting the index here re-enters Aktualizuj through SelectedIndexChanged. With an
			// empty list, indexing with -1 throws and the catch shows the resource image nic,
			// clears the description and disables the schema box.
			try {
				if (comboBoxSchema.SelectedIndex==-1 && comboBoxSchema.Items.Count!=0)
					comboBoxSchema.SelectedIndex=0;

				schema = (Schema)comboBoxSchema.Items[comboBoxSchema.SelectedIndex];
				poziceSchematu = comboBoxSchema.SelectedIndex;
			}
			catch {
					pictureBoxNahled.Image = global::Rodokmen2.Properties.Resources.nic;
					richTextBoxPopis.Text = "";
					groupBox3.Enabled = false;
				return;
			}
			groupBox3.Enabled = groupBoxVyberSchematu.Enabled = true;
			pictureBoxNahled.Image = schema.data.nahled;
			richTextBoxPopis.Text = schema.data.popis;
			// polozka se vlozi znovu, aby se v seznamu obnovil nazev schematu
			aktualizuj = false;
			comboBoxSchema.Items.RemoveAt(poziceSchematu);
			comboBoxSchema.Items.Insert(poziceSchematu, schema);
			comboBoxSchema.SelectedIndex = poziceSchematu;
			aktualizuj = true;
		}

		private void buttonUprSchema_Click(object sender, EventArgs e)
		{
			int i = comboBoxSchema.SelectedIndex;
			if (i>=0)
			{
				Schema schema = (Schema)comboBoxSchema.Items[i]; // schema je zde odkazem (nemenime comboboxSchema) !!!
				if (schema.VratNastaveni().ShowDialog()==DialogResult.OK)
				{
					// A system file is never overwritten: the listed object is redirected to a new
					// user path with a suffixed name, and a fresh Schema read from the untouched
					// system file is inserted at the current index. That pushes the edit one place
					// down, so editing item 2 leaves the original at 2 and the edit at 3, hence
					// the increment.
					if (schema.data.systemove)
					{
						string cesta = schema.cesta;
						schema.cesta = schema.cestaKUlozeni(Path.GetFileNameWithoutExtension(schema.cesta));
						schema.VratNastaveni().nazev += " - upravené";
						schema.data.systemove = false;
						
						Pridej(new Schema(cesta), comboBoxSchema.SelectedIndex);
						comboBoxSchema.SelectedIndex++;
					}
					// Copies the possibly changed name, description and preview into data, then
					// writes to schema.cesta, which for a former system schema is the new user
					// file.
					schema.ZkopirujUdajeDoNahledu();
					schema.Uloz();
				}
				Aktualizuj();
			}
		}

		private void buttonNacti_Click(object sender, EventArgs e)
		{
			Schema schema;
			try
			{
				schema = new Schema(true);
			}
			catch (Exception ex)
			{
				// Cancelling the open dialog arrives as "noFileSelected" and is ignored.
				if (ex.Message!="noFileSelected")
					MessageBox.Show("Nelze načíst vybrané nastavení.\n\n"+ex.Message,"Chyba načítání",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			Pridej(schema, -1); // pridat schema
		}

		private void buttonUloz_Click(object sender, EventArgs e)
		{
			int i = comboBoxSchema.SelectedIndex;
			if (i>=0)
			{
				Schema schema = (Schema)comboBoxSchema.Items[i];
                try
                {
                    schema.UlozKopii();
                }
                catch (Exception ex)
                {
                    if (ex.Message != "noFileSelected")
                        MessageBox.Show("Nelze uložit toto nastavení.\n\n" + ex.Message, "Chyba ukládání", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}

        private void ExportProtacovanyNastavHlavni_Load(object sender, EventArgs e)
        {
			// nacist schemata v defaultni slozce
			cestaKSystemovymSchematum = Application.StartupPath+@"\schemata";
			try {
				// A missing or unreadable folder only shows a message; PridejSchemata itself skips
				// files that fail to load.
				PridejSchemata(
					new DirectoryInfo(cestaKSystemovymSchematum)
					.GetFileSystemInfos(),
					true);
			} catch {
				MessageBox.Show("Nelze načíst schémata dodánavá s programem.");
			}

			// nacist schemata v uzivatelske slozce
			cestaKUzivatelskymSchematum = Static.GetApplicationDataPath("schemata");
			try {
				PridejSchemata(
					new DirectoryInfo(cestaKUzivatelskymSchematum)
					.GetFileSystemInfos(),
					false);
			} catch {
				MessageBox.Show("Nelze načíst schémata uložená uživatelem.");
			}

			NastaveniExportu nastaveni = Registry.nastaveniExportu;

			// The stored margin must lie within the control's range of 0 to 1000, or setting Value
			// throws.
			numericUpDownOkraj.Value = nastaveni.okraj;
			checkBoxNadpis.Checked = nastaveni.doplnitNadpis;

			try {
				// An index outside the list throws and is ignored, leaving the last schema added
				// during loading selected.
				comboBoxSchema.SelectedIndex = nastaveni.cisloGrafSchematu;
			} catch {}

			// When the value changes this also raises CheckedChanged, which toggles the same two
			// group boxes; both are also set directly here.
			groupBoxNormalni.Enabled = radioButtonNormalne.Checked = nastaveni.normalne;
			groupBoxVyberSchematu.Enabled = !nastaveni.normalne;
		}

		private void PridejSchemata(FileSystemInfo[] fileSystem, bool nastavitJakoSystemove)
		{
			foreach (FileSystemInfo polozka in fileSystem) 
			{
				// Only files are considered; subfolders give null here and are skipped, as is any
				// file that fails to load.
				FileInfo fileinfo = polozka as FileInfo;
				if (fileinfo!=null)
				{
					try
					{
						Schema schema = new Schema(fileinfo.FullName);
						// Whatever flag the file stored is overwritten by the folder it came from.
						schema.data.systemove = nastavitJakoSystemove;
						Pridej(schema, -1);
					}
					catch {}
				}
			}
		}

        private void buttonExportovat_Click(object sender, EventArgs e)
        {
			// The shared Registry.nastaveniExportu is updated from the controls before the choice
			// is validated, so it changes even when an error is shown below.
			nastaveni = new NastaveniExportu();

			NastaveniExportu reg = Registry.nastaveniExportu;
			reg.normalne = radioButtonNormalne.Checked;
			reg.okraj = (int)numericUpDownOkraj.Value;
			reg.doplnitNadpis = checkBoxNadpis.Checked;
			reg.cisloGrafSchematu = comboBoxSchema.SelectedIndex;

			if (radioButtonNormalne.Checked)
			{
                nastaveni.normalne = true;
				nastaveni.doplnitNadpis = checkBoxNadpis.Checked;
				nastaveni.okraj = (int)numericUpDownOkraj.Value;

				// Setting DialogResult closes a form shown with ShowDialog.
				DialogResult = DialogResult.OK;
			}
			else
			{
				int index = comboBoxSchema.SelectedIndex;
				if (index>=0)
				{
                    nastaveni.normalne = false;
					// Forces the lazy load of the selected schema's settings, which the caller
					// receives through nastaveni.
					nastaveni.nastavGrafSchematu = ((Schema)comboBoxSchema.Items[index]).VratNastaveni();
					DialogResult = DialogResult.OK;
				}
				else
				{
					MessageBox.Show("Není vybráno žádné grafické schéma.\n\n",
						"Chyba",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
        }

        /// <summary>
        /// Handles CheckedChanged of both radio buttons, so it runs for the one being checked and
        /// the one being cleared; either way it reads radioButtonNormalne.
        /// </summary>
        private void radioButtonNormalne_CheckedChanged(object sender, EventArgs e)
        {
			if (radioButtonNormalne.Checked)
			{
				groupBoxNormalni.Enabled = true;
				groupBoxVyberSchematu.Enabled = false;
			}
			else
			{
				groupBoxNormalni.Enabled = false;
				groupBoxVyberSchematu.Enabled = true;
			}
        }

		private void groupBoxVyberSchematu_EnabledChanged(object sender, EventArgs e)
		{
			if (groupBoxVyberSchematu.Enabled)
			{
				// Re-enabling restores the selected schema's preview through Aktualizuj.
				Aktualizuj();
			}
			else
			{
				// A blank bitmap a quarter of the box size, 81 by 55 for the 327 by 223 box, is
				// filled with the control colour and stretched by Zoom mode.
				Bitmap b = new Bitmap(pictureBoxNahled.Width/4,pictureBoxNahled.Height/4);
				using (Graphics g = Graphics.FromImage(b))
					g.Clear(SystemColors.Control);
				pictureBoxNahled.Image = b;
			}
		}
        #endregion
    }
}
