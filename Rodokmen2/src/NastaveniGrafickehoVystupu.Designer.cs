using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
	public partial class NastaveniGrafickehoVystupu : System.Windows.Forms.Form
	{
		#region nastaveni schematu
		public ZnakOsoby znakOsoby;
		public Popisky popisky;
		public SpojCary spojCary;
		public PopisVztahu popisVztahu;
		public SpecVztahy specVztahy;
		public VztahKPredkum vztahyKPredkum;
		public Pozadi pozadi;
		/// <summary>
		/// Nazev schematu nastaveni
		/// </summary>
		public string nazev;
		/// <summary>
		/// Popis schematu nastaveni
		/// </summary>
		public string popis;
		/// <summary>
		/// Obrazek nahledu schematu
		/// </summary>
		public Obrazek nahledCislo;
		/// <summary>
		/// Schema dodavane s programem
		/// </summary>
		public bool systemovy;

		/// <summary>
		/// Nahled schematu - obrazek z nahledCislo
		/// </summary>
		public Image nahled
		{
			get { return nahledCislo.GetObr(); }
		}
		#endregion

		/// <summary>
		/// Nove schema s vychozim nastavenim.
		/// </summary>
		public NastaveniGrafickehoVystupu()
		{
			InitializeComponent();
			znakOsoby = new ZnakOsoby();
			popisky = new Popisky();
			spojCary = new SpojCary();
			popisVztahu = new PopisVztahu();
			specVztahy = new SpecVztahy();
			vztahyKPredkum = new VztahKPredkum();
			pozadi = new Pozadi();
			nazev = "";
			popis = "";
			nahledCislo = new Obrazek();
			systemovy = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxNazev = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.richTextBoxPopis = new System.Windows.Forms.RichTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBoxExportNahled = new Rodokmen2.PictureBoxExport();
			this.buttonNahled = new System.Windows.Forms.Button();
			this.checkBoxSystemovy = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.pictureBoxExportMuz0 = new Rodokmen2.PictureBoxExport();
			this.buttonMuz0 = new System.Windows.Forms.Button();
			this.pictureBoxExportMuz1 = new Rodokmen2.PictureBoxExport();
			this.buttonMuz1 = new System.Windows.Forms.Button();
			this.pictureBoxExportMuz2 = new Rodokmen2.PictureBoxExport();
			this.buttonMuz2 = new System.Windows.Forms.Button();
			this.pictureBoxExportMuz3 = new Rodokmen2.PictureBoxExport();
			this.buttonMuz3 = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.pictureBoxExportZena0 = new Rodokmen2.PictureBoxExport();
			this.buttonZena0 = new System.Windows.Forms.Button();
			this.pictureBoxExportZena1 = new Rodokmen2.PictureBoxExport();
			this.buttonZena1 = new System.Windows.Forms.Button();
			this.pictureBoxExportZena2 = new Rodokmen2.PictureBoxExport();
			this.buttonZena2 = new System.Windows.Forms.Button();
			this.pictureBoxExportZena3 = new Rodokmen2.PictureBoxExport();
			this.buttonZena3 = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.pictureBoxExportZvire0 = new Rodokmen2.PictureBoxExport();
			this.buttonZvire0 = new System.Windows.Forms.Button();
			this.pictureBoxExportZvire1 = new Rodokmen2.PictureBoxExport();
			this.buttonZvire1 = new System.Windows.Forms.Button();
			this.pictureBoxExportZvire2 = new Rodokmen2.PictureBoxExport();
			this.buttonZvire2 = new System.Windows.Forms.Button();
			this.pictureBoxExportZvire3 = new Rodokmen2.PictureBoxExport();
			this.buttonZvire3 = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.pictureBoxExportNezname0 = new Rodokmen2.PictureBoxExport();
			this.buttonNezname0 = new System.Windows.Forms.Button();
			this.pictureBoxExportNezname1 = new Rodokmen2.PictureBoxExport();
			this.buttonNezname1 = new System.Windows.Forms.Button();
			this.pictureBoxExportNezname2 = new Rodokmen2.PictureBoxExport();
			this.buttonNezname2 = new System.Windows.Forms.Button();
			this.pictureBoxExportNezname3 = new Rodokmen2.PictureBoxExport();
			this.buttonNezname3 = new System.Windows.Forms.Button();
			this.checkBoxKrTranspZnak = new System.Windows.Forms.CheckBox();
			this.buttonTrBarvyZnak = new System.Windows.Forms.Button();
			this.checkBoxSkrtatMrtve = new System.Windows.Forms.CheckBox();
			this.checkBoxRamZnak = new System.Windows.Forms.CheckBox();
			this.buttonRamZnak = new System.Windows.Forms.Button();
			this.checkBoxRamObrazek = new System.Windows.Forms.CheckBox();
			this.checkBoxVekVeZnaku = new System.Windows.Forms.CheckBox();
			this.buttonPismoZnak = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.textBoxZoomZnak = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label13 = new System.Windows.Forms.Label();
			this.buttonPismoPopis = new System.Windows.Forms.Button();
			this.checkBoxRamPopis = new System.Windows.Forms.CheckBox();
			this.buttonRamPopis = new System.Windows.Forms.Button();
			this.checkBoxPodkladPopis = new System.Windows.Forms.CheckBox();
			this.buttonPodkladPopis = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.textBoxPosunutiPopis = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.textBoxMezeraTextPopis = new System.Windows.Forms.TextBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label16 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaryPodHorni = new Rodokmen2.PictureBoxExport();
			this.buttonCaryPodHorni = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaryPodProst = new Rodokmen2.PictureBoxExport();
			this.buttonCaryPodProst = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaryPodDolni = new Rodokmen2.PictureBoxExport();
			this.buttonCaryPodDolni = new System.Windows.Forms.Button();
			this.checkBoxTrBarvyCaryPod = new System.Windows.Forms.CheckBox();
			this.buttonTrBarvyCaryPod = new System.Windows.Forms.Button();
			this.label19 = new System.Windows.Forms.Label();
			this.textBoxZoomCaryPod = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.textBoxMezeraCaryPod = new System.Windows.Forms.TextBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label21 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaraLeva = new Rodokmen2.PictureBoxExport();
			this.buttonCaraLeva = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaraProst = new Rodokmen2.PictureBoxExport();
			this.buttonCaraProst = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaraPrava = new Rodokmen2.PictureBoxExport();
			this.buttonCaraPrava = new System.Windows.Forms.Button();
			this.checkBoxKrTranspRovn = new System.Windows.Forms.CheckBox();
			this.buttonBarvyRovn = new System.Windows.Forms.Button();
			this.checkBoxNahrBarvuRovn = new System.Windows.Forms.CheckBox();
			this.label24 = new System.Windows.Forms.Label();
			this.textBoxZoomCara = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.buttonPismo = new System.Windows.Forms.Button();
			this.checkBoxNahraditBarvuPismaPartneru = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.textBoxMezeraCaraPodText = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.textBoxMezeraCaraRovnText = new System.Windows.Forms.TextBox();
			this.tabPageKPredkum = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaryNadHorni = new Rodokmen2.PictureBoxExport();
			this.buttonCaryNadHorni = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaryNadProst = new Rodokmen2.PictureBoxExport();
			this.buttonCaryNadProst = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaryNadDolni = new Rodokmen2.PictureBoxExport();
			this.buttonCaryNadDolni = new System.Windows.Forms.Button();
			this.checkBoxKrTranspNad = new System.Windows.Forms.CheckBox();
			this.checkBoxNahraditBarvuNad = new System.Windows.Forms.CheckBox();
			this.buttonBarvyNad = new System.Windows.Forms.Button();
			this.label31 = new System.Windows.Forms.Label();
			this.textBoxZoomCaryNad = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.textBoxMezeraCaryNad = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.buttonPismoKPredkum = new System.Windows.Forms.Button();
			this.checkBoxNahraditBarvuPismaKPredkum = new System.Windows.Forms.CheckBox();
			this.checkBoxKrRamKPredkum = new System.Windows.Forms.CheckBox();
			this.buttonRamKPredkum = new System.Windows.Forms.Button();
			this.checkBoxKrPodkladKPredkum = new System.Windows.Forms.CheckBox();
			this.buttonPodkladKPredkum = new System.Windows.Forms.Button();
			this.label34 = new System.Windows.Forms.Label();
			this.textBoxmezeraNahoreKPredkum = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.textBoxMezeraDoleKPredkum = new System.Windows.Forms.TextBox();
			this.label36 = new System.Windows.Forms.Label();
			this.numericUpDownMezeraOkoloKPredkum = new System.Windows.Forms.NumericUpDown();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.label37 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaraLevaSpec = new Rodokmen2.PictureBoxExport();
			this.buttonCaraLevaSpec = new System.Windows.Forms.Button();
			this.label38 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaraProstSpec = new Rodokmen2.PictureBoxExport();
			this.buttonCaraProstSpec = new System.Windows.Forms.Button();
			this.label39 = new System.Windows.Forms.Label();
			this.pictureBoxExportCaraPravSpec = new Rodokmen2.PictureBoxExport();
			this.buttonCaraPravSpec = new System.Windows.Forms.Button();
			this.checkBoxKrTranspSpec = new System.Windows.Forms.CheckBox();
			this.checkBoxNahrBarvuSpec = new System.Windows.Forms.CheckBox();
			this.buttonBarvySpec = new System.Windows.Forms.Button();
			this.label40 = new System.Windows.Forms.Label();
			this.textBoxZoomSpec = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.textBoxMezeraCaraSpecOsoba = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.textBoxWIkonaSpec = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.textBoxHIkonaSpec = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.textBoxMezeraIkonaTextSpec = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.buttonPismoSpec = new System.Windows.Forms.Button();
			this.checkBoxNahraditBarvuPismaSpec = new System.Windows.Forms.CheckBox();
			this.checkBoxKrRamSpec = new System.Windows.Forms.CheckBox();
			this.buttonRamSpec = new System.Windows.Forms.Button();
			this.checkBoxKrPodkladSpec = new System.Windows.Forms.CheckBox();
			this.buttonPodkladSpec = new System.Windows.Forms.Button();
			this.checkBoxKrJenPodTextSpec = new System.Windows.Forms.CheckBox();
			this.label46 = new System.Windows.Forms.Label();
			this.numericUpDownMezeraOkoloSpec = new System.Windows.Forms.NumericUpDown();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.checkBoxKrRamPozadi = new System.Windows.Forms.CheckBox();
			this.buttonRamPozadi = new System.Windows.Forms.Button();
			this.checkBoxKrPodkladPozadi = new System.Windows.Forms.CheckBox();
			this.buttonPodkladPozadi = new System.Windows.Forms.Button();
			this.label47 = new System.Windows.Forms.Label();
			this.numericUpDownMezeryZbyle = new System.Windows.Forms.NumericUpDown();
			this.checkBoxKreslitNadpis = new System.Windows.Forms.CheckBox();
			this.buttonPismoNadpisu = new System.Windows.Forms.Button();
			this.checkBoxKrRamNadpisu = new System.Windows.Forms.CheckBox();
			this.buttonRamNadpisu = new System.Windows.Forms.Button();
			this.checkBoxKrPodkladNadpisu = new System.Windows.Forms.CheckBox();
			this.buttonPodkladNadpisu = new System.Windows.Forms.Button();
			this.label48 = new System.Windows.Forms.Label();
			this.numericUpDownMezeraNadNadpisem = new System.Windows.Forms.NumericUpDown();
			this.label49 = new System.Windows.Forms.Label();
			this.numericUpDownMezeraPodNadpisem = new System.Windows.Forms.NumericUpDown();
			this.label50 = new System.Windows.Forms.Label();
			this.numericUpDownMezeraOkoloNadpisu = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPageKPredkum.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNahled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportMuz0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportMuz1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportMuz2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportMuz3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZena0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZena1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZena2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZena3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZvire0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZvire1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZvire2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZvire3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNezname0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNezname1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNezname2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNezname3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryPodHorni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryPodProst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryPodDolni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraLeva)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraProst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraPrava)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryNadHorni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryNadProst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryNadDolni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraOkoloKPredkum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraLevaSpec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraProstSpec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraPravSpec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraOkoloSpec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeryZbyle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraNadNadpisem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraPodNadpisem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraOkoloNadpisu)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPageKPredkum);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(604, 420);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.textBoxNazev);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.richTextBoxPopis);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.pictureBoxExportNahled);
			this.tabPage1.Controls.Add(this.buttonNahled);
			this.tabPage1.Controls.Add(this.checkBoxSystemovy);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(596, 394);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Všeobecné";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Název:";
			// 
			// textBoxNazev
			// 
			this.textBoxNazev.Location = new System.Drawing.Point(110, 11);
			this.textBoxNazev.Name = "textBoxNazev";
			this.textBoxNazev.Size = new System.Drawing.Size(470, 20);
			this.textBoxNazev.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Popis:";
			// 
			// richTextBoxPopis
			// 
			this.richTextBoxPopis.Location = new System.Drawing.Point(110, 39);
			this.richTextBoxPopis.Name = "richTextBoxPopis";
			this.richTextBoxPopis.Size = new System.Drawing.Size(470, 120);
			this.richTextBoxPopis.TabIndex = 3;
			this.richTextBoxPopis.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 172);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Náhled:";
			// 
			// pictureBoxExportNahled
			// 
			this.pictureBoxExportNahled.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportNahled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportNahled.Location = new System.Drawing.Point(110, 169);
			this.pictureBoxExportNahled.Name = "pictureBoxExportNahled";
			this.pictureBoxExportNahled.Size = new System.Drawing.Size(200, 150);
			this.pictureBoxExportNahled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportNahled.TabIndex = 5;
			this.pictureBoxExportNahled.TabStop = false;
			// 
			// buttonNahled
			// 
			this.buttonNahled.Location = new System.Drawing.Point(320, 169);
			this.buttonNahled.Name = "buttonNahled";
			this.buttonNahled.Size = new System.Drawing.Size(120, 23);
			this.buttonNahled.TabIndex = 6;
			this.buttonNahled.Text = "Načíst obrázek...";
			this.buttonNahled.UseVisualStyleBackColor = true;
			this.buttonNahled.Click += new System.EventHandler(this.buttonNahled_Click);
			// 
			// checkBoxSystemovy
			// 
			this.checkBoxSystemovy.AutoSize = true;
			this.checkBoxSystemovy.Location = new System.Drawing.Point(110, 332);
			this.checkBoxSystemovy.Name = "checkBoxSystemovy";
			this.checkBoxSystemovy.Size = new System.Drawing.Size(175, 17);
			this.checkBoxSystemovy.TabIndex = 7;
			this.checkBoxSystemovy.Text = "Schéma dodávané s programem";
			this.checkBoxSystemovy.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.pictureBoxExportMuz0);
			this.tabPage2.Controls.Add(this.buttonMuz0);
			this.tabPage2.Controls.Add(this.pictureBoxExportMuz1);
			this.tabPage2.Controls.Add(this.buttonMuz1);
			this.tabPage2.Controls.Add(this.pictureBoxExportMuz2);
			this.tabPage2.Controls.Add(this.buttonMuz2);
			this.tabPage2.Controls.Add(this.pictureBoxExportMuz3);
			this.tabPage2.Controls.Add(this.buttonMuz3);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.pictureBoxExportZena0);
			this.tabPage2.Controls.Add(this.buttonZena0);
			this.tabPage2.Controls.Add(this.pictureBoxExportZena1);
			this.tabPage2.Controls.Add(this.buttonZena1);
			this.tabPage2.Controls.Add(this.pictureBoxExportZena2);
			this.tabPage2.Controls.Add(this.buttonZena2);
			this.tabPage2.Controls.Add(this.pictureBoxExportZena3);
			this.tabPage2.Controls.Add(this.buttonZena3);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.pictureBoxExportZvire0);
			this.tabPage2.Controls.Add(this.buttonZvire0);
			this.tabPage2.Controls.Add(this.pictureBoxExportZvire1);
			this.tabPage2.Controls.Add(this.buttonZvire1);
			this.tabPage2.Controls.Add(this.pictureBoxExportZvire2);
			this.tabPage2.Controls.Add(this.buttonZvire2);
			this.tabPage2.Controls.Add(this.pictureBoxExportZvire3);
			this.tabPage2.Controls.Add(this.buttonZvire3);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.pictureBoxExportNezname0);
			this.tabPage2.Controls.Add(this.buttonNezname0);
			this.tabPage2.Controls.Add(this.pictureBoxExportNezname1);
			this.tabPage2.Controls.Add(this.buttonNezname1);
			this.tabPage2.Controls.Add(this.pictureBoxExportNezname2);
			this.tabPage2.Controls.Add(this.buttonNezname2);
			this.tabPage2.Controls.Add(this.pictureBoxExportNezname3);
			this.tabPage2.Controls.Add(this.buttonNezname3);
			this.tabPage2.Controls.Add(this.checkBoxKrTranspZnak);
			this.tabPage2.Controls.Add(this.buttonTrBarvyZnak);
			this.tabPage2.Controls.Add(this.checkBoxSkrtatMrtve);
			this.tabPage2.Controls.Add(this.checkBoxRamZnak);
			this.tabPage2.Controls.Add(this.buttonRamZnak);
			this.tabPage2.Controls.Add(this.checkBoxRamObrazek);
			this.tabPage2.Controls.Add(this.checkBoxVekVeZnaku);
			this.tabPage2.Controls.Add(this.buttonPismoZnak);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.textBoxZoomZnak);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(596, 394);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Znak osoby";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(80, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Normální";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(190, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Zemřelý";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(300, 6);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "Tučný";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(410, 6);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(76, 13);
			this.label7.TabIndex = 3;
			this.label7.Text = "Tučný zemřelý";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 41);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(20, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Muž";
			// 
			// pictureBoxExportMuz0
			// 
			this.pictureBoxExportMuz0.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportMuz0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportMuz0.Location = new System.Drawing.Point(80, 26);
			this.pictureBoxExportMuz0.Name = "pictureBoxExportMuz0";
			this.pictureBoxExportMuz0.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportMuz0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportMuz0.TabIndex = 5;
			this.pictureBoxExportMuz0.TabStop = false;
			// 
			// buttonMuz0
			// 
			this.buttonMuz0.Location = new System.Drawing.Point(154, 36);
			this.buttonMuz0.Name = "buttonMuz0";
			this.buttonMuz0.Size = new System.Drawing.Size(28, 23);
			this.buttonMuz0.TabIndex = 6;
			this.buttonMuz0.Text = "...";
			this.buttonMuz0.UseVisualStyleBackColor = true;
			this.buttonMuz0.Click += new System.EventHandler(this.buttonMuz0_Click);
			// 
			// pictureBoxExportMuz1
			// 
			this.pictureBoxExportMuz1.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportMuz1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportMuz1.Location = new System.Drawing.Point(190, 26);
			this.pictureBoxExportMuz1.Name = "pictureBoxExportMuz1";
			this.pictureBoxExportMuz1.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportMuz1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportMuz1.TabIndex = 7;
			this.pictureBoxExportMuz1.TabStop = false;
			// 
			// buttonMuz1
			// 
			this.buttonMuz1.Location = new System.Drawing.Point(264, 36);
			this.buttonMuz1.Name = "buttonMuz1";
			this.buttonMuz1.Size = new System.Drawing.Size(28, 23);
			this.buttonMuz1.TabIndex = 8;
			this.buttonMuz1.Text = "...";
			this.buttonMuz1.UseVisualStyleBackColor = true;
			this.buttonMuz1.Click += new System.EventHandler(this.buttonMuz1_Click);
			// 
			// pictureBoxExportMuz2
			// 
			this.pictureBoxExportMuz2.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportMuz2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportMuz2.Location = new System.Drawing.Point(300, 26);
			this.pictureBoxExportMuz2.Name = "pictureBoxExportMuz2";
			this.pictureBoxExportMuz2.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportMuz2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportMuz2.TabIndex = 9;
			this.pictureBoxExportMuz2.TabStop = false;
			// 
			// buttonMuz2
			// 
			this.buttonMuz2.Location = new System.Drawing.Point(374, 36);
			this.buttonMuz2.Name = "buttonMuz2";
			this.buttonMuz2.Size = new System.Drawing.Size(28, 23);
			this.buttonMuz2.TabIndex = 10;
			this.buttonMuz2.Text = "...";
			this.buttonMuz2.UseVisualStyleBackColor = true;
			this.buttonMuz2.Click += new System.EventHandler(this.buttonMuz2_Click);
			// 
			// pictureBoxExportMuz3
			// 
			this.pictureBoxExportMuz3.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportMuz3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportMuz3.Location = new System.Drawing.Point(410, 26);
			this.pictureBoxExportMuz3.Name = "pictureBoxExportMuz3";
			this.pictureBoxExportMuz3.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportMuz3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportMuz3.TabIndex = 11;
			this.pictureBoxExportMuz3.TabStop = false;
			// 
			// buttonMuz3
			// 
			this.buttonMuz3.Location = new System.Drawing.Point(484, 36);
			this.buttonMuz3.Name = "buttonMuz3";
			this.buttonMuz3.Size = new System.Drawing.Size(28, 23);
			this.buttonMuz3.TabIndex = 12;
			this.buttonMuz3.Text = "...";
			this.buttonMuz3.UseVisualStyleBackColor = true;
			this.buttonMuz3.Click += new System.EventHandler(this.buttonMuz3_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(10, 91);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(26, 13);
			this.label9.TabIndex = 13;
			this.label9.Text = "Žena";
			// 
			// pictureBoxExportZena0
			// 
			this.pictureBoxExportZena0.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportZena0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportZena0.Location = new System.Drawing.Point(80, 76);
			this.pictureBoxExportZena0.Name = "pictureBoxExportZena0";
			this.pictureBoxExportZena0.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportZena0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportZena0.TabIndex = 14;
			this.pictureBoxExportZena0.TabStop = false;
			// 
			// buttonZena0
			// 
			this.buttonZena0.Location = new System.Drawing.Point(154, 86);
			this.buttonZena0.Name = "buttonZena0";
			this.buttonZena0.Size = new System.Drawing.Size(28, 23);
			this.buttonZena0.TabIndex = 15;
			this.buttonZena0.Text = "...";
			this.buttonZena0.UseVisualStyleBackColor = true;
			this.buttonZena0.Click += new System.EventHandler(this.buttonZena0_Click);
			// 
			// pictureBoxExportZena1
			// 
			this.pictureBoxExportZena1.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportZena1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportZena1.Location = new System.Drawing.Point(190, 76);
			this.pictureBoxExportZena1.Name = "pictureBoxExportZena1";
			this.pictureBoxExportZena1.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportZena1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportZena1.TabIndex = 16;
			this.pictureBoxExportZena1.TabStop = false;
			// 
			// buttonZena1
			// 
			this.buttonZena1.Location = new System.Drawing.Point(264, 86);
			this.buttonZena1.Name = "buttonZena1";
			this.buttonZena1.Size = new System.Drawing.Size(28, 23);
			this.buttonZena1.TabIndex = 17;
			this.buttonZena1.Text = "...";
			this.buttonZena1.UseVisualStyleBackColor = true;
			this.buttonZena1.Click += new System.EventHandler(this.buttonZena1_Click);
			// 
			// pictureBoxExportZena2
			// 
			this.pictureBoxExportZena2.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportZena2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportZena2.Location = new System.Drawing.Point(300, 76);
			this.pictureBoxExportZena2.Name = "pictureBoxExportZena2";
			this.pictureBoxExportZena2.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportZena2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportZena2.TabIndex = 18;
			this.pictureBoxExportZena2.TabStop = false;
			// 
			// buttonZena2
			// 
			this.buttonZena2.Location = new System.Drawing.Point(374, 86);
			this.buttonZena2.Name = "buttonZena2";
			this.buttonZena2.Size = new System.Drawing.Size(28, 23);
			this.buttonZena2.TabIndex = 19;
			this.buttonZena2.Text = "...";
			this.buttonZena2.UseVisualStyleBackColor = true;
			this.buttonZena2.Click += new System.EventHandler(this.buttonZena2_Click);
			// 
			// pictureBoxExportZena3
			// 
			this.pictureBoxExportZena3.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportZena3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportZena3.Location = new System.Drawing.Point(410, 76);
			this.pictureBoxExportZena3.Name = "pictureBoxExportZena3";
			this.pictureBoxExportZena3.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportZena3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportZena3.TabIndex = 20;
			this.pictureBoxExportZena3.TabStop = false;
			// 
			// buttonZena3
			// 
			this.buttonZena3.Location = new System.Drawing.Point(484, 86);
			this.buttonZena3.Name = "buttonZena3";
			this.buttonZena3.Size = new System.Drawing.Size(28, 23);
			this.buttonZena3.TabIndex = 21;
			this.buttonZena3.Text = "...";
			this.buttonZena3.UseVisualStyleBackColor = true;
			this.buttonZena3.Click += new System.EventHandler(this.buttonZena3_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 141);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(32, 13);
			this.label10.TabIndex = 22;
			this.label10.Text = "Zvíře";
			// 
			// pictureBoxExportZvire0
			// 
			this.pictureBoxExportZvire0.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportZvire0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportZvire0.Location = new System.Drawing.Point(80, 126);
			this.pictureBoxExportZvire0.Name = "pictureBoxExportZvire0";
			this.pictureBoxExportZvire0.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportZvire0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportZvire0.TabIndex = 23;
			this.pictureBoxExportZvire0.TabStop = false;
			// 
			// buttonZvire0
			// 
			this.buttonZvire0.Location = new System.Drawing.Point(154, 136);
			this.buttonZvire0.Name = "buttonZvire0";
			this.buttonZvire0.Size = new System.Drawing.Size(28, 23);
			this.buttonZvire0.TabIndex = 24;
			this.buttonZvire0.Text = "...";
			this.buttonZvire0.UseVisualStyleBackColor = true;
			this.buttonZvire0.Click += new System.EventHandler(this.buttonZvire0_Click);
			// 
			// pictureBoxExportZvire1
			// 
			this.pictureBoxExportZvire1.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportZvire1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportZvire1.Location = new System.Drawing.Point(190, 126);
			this.pictureBoxExportZvire1.Name = "pictureBoxExportZvire1";
			this.pictureBoxExportZvire1.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportZvire1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportZvire1.TabIndex = 25;
			this.pictureBoxExportZvire1.TabStop = false;
			// 
			// buttonZvire1
			// 
			this.buttonZvire1.Location = new System.Drawing.Point(264, 136);
			this.buttonZvire1.Name = "buttonZvire1";
			this.buttonZvire1.Size = new System.Drawing.Size(28, 23);
			this.buttonZvire1.TabIndex = 26;
			this.buttonZvire1.Text = "...";
			this.buttonZvire1.UseVisualStyleBackColor = true;
			this.buttonZvire1.Click += new System.EventHandler(this.buttonZvire1_Click);
			// 
			// pictureBoxExportZvire2
			// 
			this.pictureBoxExportZvire2.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportZvire2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportZvire2.Location = new System.Drawing.Point(300, 126);
			this.pictureBoxExportZvire2.Name = "pictureBoxExportZvire2";
			this.pictureBoxExportZvire2.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportZvire2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportZvire2.TabIndex = 27;
			this.pictureBoxExportZvire2.TabStop = false;
			// 
			// buttonZvire2
			// 
			this.buttonZvire2.Location = new System.Drawing.Point(374, 136);
			this.buttonZvire2.Name = "buttonZvire2";
			this.buttonZvire2.Size = new System.Drawing.Size(28, 23);
			this.buttonZvire2.TabIndex = 28;
			this.buttonZvire2.Text = "...";
			this.buttonZvire2.UseVisualStyleBackColor = true;
			this.buttonZvire2.Click += new System.EventHandler(this.buttonZvire2_Click);
			// 
			// pictureBoxExportZvire3
			// 
			this.pictureBoxExportZvire3.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportZvire3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportZvire3.Location = new System.Drawing.Point(410, 126);
			this.pictureBoxExportZvire3.Name = "pictureBoxExportZvire3";
			this.pictureBoxExportZvire3.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportZvire3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportZvire3.TabIndex = 29;
			this.pictureBoxExportZvire3.TabStop = false;
			// 
			// buttonZvire3
			// 
			this.buttonZvire3.Location = new System.Drawing.Point(484, 136);
			this.buttonZvire3.Name = "buttonZvire3";
			this.buttonZvire3.Size = new System.Drawing.Size(28, 23);
			this.buttonZvire3.TabIndex = 30;
			this.buttonZvire3.Text = "...";
			this.buttonZvire3.UseVisualStyleBackColor = true;
			this.buttonZvire3.Click += new System.EventHandler(this.buttonZvire3_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(10, 191);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(43, 13);
			this.label11.TabIndex = 31;
			this.label11.Text = "Neznámé";
			// 
			// pictureBoxExportNezname0
			// 
			this.pictureBoxExportNezname0.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportNezname0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportNezname0.Location = new System.Drawing.Point(80, 176);
			this.pictureBoxExportNezname0.Name = "pictureBoxExportNezname0";
			this.pictureBoxExportNezname0.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportNezname0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportNezname0.TabIndex = 32;
			this.pictureBoxExportNezname0.TabStop = false;
			// 
			// buttonNezname0
			// 
			this.buttonNezname0.Location = new System.Drawing.Point(154, 186);
			this.buttonNezname0.Name = "buttonNezname0";
			this.buttonNezname0.Size = new System.Drawing.Size(28, 23);
			this.buttonNezname0.TabIndex = 33;
			this.buttonNezname0.Text = "...";
			this.buttonNezname0.UseVisualStyleBackColor = true;
			this.buttonNezname0.Click += new System.EventHandler(this.buttonNezname0_Click);
			// 
			// pictureBoxExportNezname1
			// 
			this.pictureBoxExportNezname1.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportNezname1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportNezname1.Location = new System.Drawing.Point(190, 176);
			this.pictureBoxExportNezname1.Name = "pictureBoxExportNezname1";
			this.pictureBoxExportNezname1.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportNezname1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportNezname1.TabIndex = 34;
			this.pictureBoxExportNezname1.TabStop = false;
			// 
			// buttonNezname1
			// 
			this.buttonNezname1.Location = new System.Drawing.Point(264, 186);
			this.buttonNezname1.Name = "buttonNezname1";
			this.buttonNezname1.Size = new System.Drawing.Size(28, 23);
			this.buttonNezname1.TabIndex = 35;
			this.buttonNezname1.Text = "...";
			this.buttonNezname1.UseVisualStyleBackColor = true;
			this.buttonNezname1.Click += new System.EventHandler(this.buttonNezname1_Click);
			// 
			// pictureBoxExportNezname2
			// 
			this.pictureBoxExportNezname2.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportNezname2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportNezname2.Location = new System.Drawing.Point(300, 176);
			this.pictureBoxExportNezname2.Name = "pictureBoxExportNezname2";
			this.pictureBoxExportNezname2.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportNezname2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportNezname2.TabIndex = 36;
			this.pictureBoxExportNezname2.TabStop = false;
			// 
			// buttonNezname2
			// 
			this.buttonNezname2.Location = new System.Drawing.Point(374, 186);
			this.buttonNezname2.Name = "buttonNezname2";
			this.buttonNezname2.Size = new System.Drawing.Size(28, 23);
			this.buttonNezname2.TabIndex = 37;
			this.buttonNezname2.Text = "...";
			this.buttonNezname2.UseVisualStyleBackColor = true;
			this.buttonNezname2.Click += new System.EventHandler(this.buttonNezname2_Click);
			// 
			// pictureBoxExportNezname3
			// 
			this.pictureBoxExportNezname3.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportNezname3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportNezname3.Location = new System.Drawing.Point(410, 176);
			this.pictureBoxExportNezname3.Name = "pictureBoxExportNezname3";
			this.pictureBoxExportNezname3.Size = new System.Drawing.Size(70, 44);
			this.pictureBoxExportNezname3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportNezname3.TabIndex = 38;
			this.pictureBoxExportNezname3.TabStop = false;
			// 
			// buttonNezname3
			// 
			this.buttonNezname3.Location = new System.Drawing.Point(484, 186);
			this.buttonNezname3.Name = "buttonNezname3";
			this.buttonNezname3.Size = new System.Drawing.Size(28, 23);
			this.buttonNezname3.TabIndex = 39;
			this.buttonNezname3.Text = "...";
			this.buttonNezname3.UseVisualStyleBackColor = true;
			this.buttonNezname3.Click += new System.EventHandler(this.buttonNezname3_Click);
			// 
			// checkBoxKrTranspZnak
			// 
			this.checkBoxKrTranspZnak.AutoSize = true;
			this.checkBoxKrTranspZnak.Location = new System.Drawing.Point(10, 232);
			this.checkBoxKrTranspZnak.Name = "checkBoxKrTranspZnak";
			this.checkBoxKrTranspZnak.Size = new System.Drawing.Size(164, 17);
			this.checkBoxKrTranspZnak.TabIndex = 40;
			this.checkBoxKrTranspZnak.Text = "Kreslit obrázky průhledně";
			this.checkBoxKrTranspZnak.UseVisualStyleBackColor = true;
			// 
			// buttonTrBarvyZnak
			// 
			this.buttonTrBarvyZnak.Location = new System.Drawing.Point(250, 229);
			this.buttonTrBarvyZnak.Name = "buttonTrBarvyZnak";
			this.buttonTrBarvyZnak.Size = new System.Drawing.Size(120, 23);
			this.buttonTrBarvyZnak.TabIndex = 41;
			this.buttonTrBarvyZnak.Text = "Průhledná barva...";
			this.buttonTrBarvyZnak.UseVisualStyleBackColor = true;
			this.buttonTrBarvyZnak.Click += new System.EventHandler(this.buttonTrBarvyZnak_Click);
			// 
			// checkBoxSkrtatMrtve
			// 
			this.checkBoxSkrtatMrtve.AutoSize = true;
			this.checkBoxSkrtatMrtve.Location = new System.Drawing.Point(10, 257);
			this.checkBoxSkrtatMrtve.Name = "checkBoxSkrtatMrtve";
			this.checkBoxSkrtatMrtve.Size = new System.Drawing.Size(102, 17);
			this.checkBoxSkrtatMrtve.TabIndex = 42;
			this.checkBoxSkrtatMrtve.Text = "Škrtat zemřelé";
			this.checkBoxSkrtatMrtve.UseVisualStyleBackColor = true;
			// 
			// checkBoxRamZnak
			// 
			this.checkBoxRamZnak.AutoSize = true;
			this.checkBoxRamZnak.Location = new System.Drawing.Point(10, 282);
			this.checkBoxRamZnak.Name = "checkBoxRamZnak";
			this.checkBoxRamZnak.Size = new System.Drawing.Size(119, 17);
			this.checkBoxRamZnak.TabIndex = 43;
			this.checkBoxRamZnak.Text = "Kreslit rám znaku";
			this.checkBoxRamZnak.UseVisualStyleBackColor = true;
			// 
			// buttonRamZnak
			// 
			this.buttonRamZnak.Location = new System.Drawing.Point(250, 279);
			this.buttonRamZnak.Name = "buttonRamZnak";
			this.buttonRamZnak.Size = new System.Drawing.Size(120, 23);
			this.buttonRamZnak.TabIndex = 44;
			this.buttonRamZnak.Text = "Rám...";
			this.buttonRamZnak.UseVisualStyleBackColor = true;
			this.buttonRamZnak.Click += new System.EventHandler(this.buttonRamZnak_Click);
			// 
			// checkBoxRamObrazek
			// 
			this.checkBoxRamObrazek.AutoSize = true;
			this.checkBoxRamObrazek.Location = new System.Drawing.Point(10, 307);
			this.checkBoxRamObrazek.Name = "checkBoxRamObrazek";
			this.checkBoxRamObrazek.Size = new System.Drawing.Size(208, 17);
			this.checkBoxRamObrazek.TabIndex = 45;
			this.checkBoxRamObrazek.Text = "Rám jen kolem obrázku místo znaku";
			this.checkBoxRamObrazek.UseVisualStyleBackColor = true;
			// 
			// checkBoxVekVeZnaku
			// 
			this.checkBoxVekVeZnaku.AutoSize = true;
			this.checkBoxVekVeZnaku.Location = new System.Drawing.Point(10, 332);
			this.checkBoxVekVeZnaku.Name = "checkBoxVekVeZnaku";
			this.checkBoxVekVeZnaku.Size = new System.Drawing.Size(147, 17);
			this.checkBoxVekVeZnaku.TabIndex = 46;
			this.checkBoxVekVeZnaku.Text = "Vypisovat věk ve znaku";
			this.checkBoxVekVeZnaku.UseVisualStyleBackColor = true;
			// 
			// buttonPismoZnak
			// 
			this.buttonPismoZnak.Location = new System.Drawing.Point(250, 329);
			this.buttonPismoZnak.Name = "buttonPismoZnak";
			this.buttonPismoZnak.Size = new System.Drawing.Size(120, 23);
			this.buttonPismoZnak.TabIndex = 47;
			this.buttonPismoZnak.Text = "Písmo věku...";
			this.buttonPismoZnak.UseVisualStyleBackColor = true;
			this.buttonPismoZnak.Click += new System.EventHandler(this.buttonPismoZnak_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(10, 362);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 13);
			this.label12.TabIndex = 48;
			this.label12.Text = "Zoom znaku:";
			// 
			// textBoxZoomZnak
			// 
			this.textBoxZoomZnak.Location = new System.Drawing.Point(250, 359);
			this.textBoxZoomZnak.Name = "textBoxZoomZnak";
			this.textBoxZoomZnak.Size = new System.Drawing.Size(60, 20);
			this.textBoxZoomZnak.TabIndex = 49;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label13);
			this.tabPage3.Controls.Add(this.buttonPismoPopis);
			this.tabPage3.Controls.Add(this.checkBoxRamPopis);
			this.tabPage3.Controls.Add(this.buttonRamPopis);
			this.tabPage3.Controls.Add(this.checkBoxPodkladPopis);
			this.tabPage3.Controls.Add(this.buttonPodkladPopis);
			this.tabPage3.Controls.Add(this.label14);
			this.tabPage3.Controls.Add(this.textBoxPosunutiPopis);
			this.tabPage3.Controls.Add(this.label15);
			this.tabPage3.Controls.Add(this.textBoxMezeraTextPopis);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(596, 394);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Popis osoby";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(10, 15);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(76, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "Písmo popisu:";
			// 
			// buttonPismoPopis
			// 
			this.buttonPismoPopis.Location = new System.Drawing.Point(250, 9);
			this.buttonPismoPopis.Name = "buttonPismoPopis";
			this.buttonPismoPopis.Size = new System.Drawing.Size(110, 23);
			this.buttonPismoPopis.TabIndex = 1;
			this.buttonPismoPopis.Text = "Písmo...";
			this.buttonPismoPopis.UseVisualStyleBackColor = true;
			this.buttonPismoPopis.Click += new System.EventHandler(this.buttonPismoPopis_Click);
			// 
			// checkBoxRamPopis
			// 
			this.checkBoxRamPopis.AutoSize = true;
			this.checkBoxRamPopis.Location = new System.Drawing.Point(10, 42);
			this.checkBoxRamPopis.Name = "checkBoxRamPopis";
			this.checkBoxRamPopis.Size = new System.Drawing.Size(85, 17);
			this.checkBoxRamPopis.TabIndex = 2;
			this.checkBoxRamPopis.Text = "Kreslit rám";
			this.checkBoxRamPopis.UseVisualStyleBackColor = true;
			// 
			// buttonRamPopis
			// 
			this.buttonRamPopis.Location = new System.Drawing.Point(250, 39);
			this.buttonRamPopis.Name = "buttonRamPopis";
			this.buttonRamPopis.Size = new System.Drawing.Size(110, 23);
			this.buttonRamPopis.TabIndex = 3;
			this.buttonRamPopis.Text = "Rám...";
			this.buttonRamPopis.UseVisualStyleBackColor = true;
			this.buttonRamPopis.Click += new System.EventHandler(this.buttonRamPopis_Click);
			// 
			// checkBoxPodkladPopis
			// 
			this.checkBoxPodkladPopis.AutoSize = true;
			this.checkBoxPodkladPopis.Location = new System.Drawing.Point(10, 72);
			this.checkBoxPodkladPopis.Name = "checkBoxPodkladPopis";
			this.checkBoxPodkladPopis.Size = new System.Drawing.Size(108, 17);
			this.checkBoxPodkladPopis.TabIndex = 4;
			this.checkBoxPodkladPopis.Text = "Kreslit podklad";
			this.checkBoxPodkladPopis.UseVisualStyleBackColor = true;
			// 
			// buttonPodkladPopis
			// 
			this.buttonPodkladPopis.Location = new System.Drawing.Point(250, 69);
			this.buttonPodkladPopis.Name = "buttonPodkladPopis";
			this.buttonPodkladPopis.Size = new System.Drawing.Size(110, 23);
			this.buttonPodkladPopis.TabIndex = 5;
			this.buttonPodkladPopis.Text = "Podklad...";
			this.buttonPodkladPopis.UseVisualStyleBackColor = true;
			this.buttonPodkladPopis.Click += new System.EventHandler(this.buttonPodkladPopis_Click);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(10, 105);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(200, 13);
			this.label14.TabIndex = 6;
			this.label14.Text = "Mezera mezi popisem a znakem osoby:";
			// 
			// textBoxPosunutiPopis
			// 
			this.textBoxPosunutiPopis.Location = new System.Drawing.Point(250, 102);
			this.textBoxPosunutiPopis.Name = "textBoxPosunutiPopis";
			this.textBoxPosunutiPopis.Size = new System.Drawing.Size(60, 20);
			this.textBoxPosunutiPopis.TabIndex = 7;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(10, 133);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(160, 13);
			this.label15.TabIndex = 8;
			this.label15.Text = "Mezera mezi textem a krajem:";
			// 
			// textBoxMezeraTextPopis
			// 
			this.textBoxMezeraTextPopis.Location = new System.Drawing.Point(250, 130);
			this.textBoxMezeraTextPopis.Name = "textBoxMezeraTextPopis";
			this.textBoxMezeraTextPopis.Size = new System.Drawing.Size(60, 20);
			this.textBoxMezeraTextPopis.TabIndex = 9;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label16);
			this.tabPage4.Controls.Add(this.pictureBoxExportCaryPodHorni);
			this.tabPage4.Controls.Add(this.buttonCaryPodHorni);
			this.tabPage4.Controls.Add(this.label17);
			this.tabPage4.Controls.Add(this.pictureBoxExportCaryPodProst);
			this.tabPage4.Controls.Add(this.buttonCaryPodProst);
			this.tabPage4.Controls.Add(this.label18);
			this.tabPage4.Controls.Add(this.pictureBoxExportCaryPodDolni);
			this.tabPage4.Controls.Add(this.buttonCaryPodDolni);
			this.tabPage4.Controls.Add(this.checkBoxTrBarvyCaryPod);
			this.tabPage4.Controls.Add(this.buttonTrBarvyCaryPod);
			this.tabPage4.Controls.Add(this.label19);
			this.tabPage4.Controls.Add(this.textBoxZoomCaryPod);
			this.tabPage4.Controls.Add(this.label20);
			this.tabPage4.Controls.Add(this.textBoxMezeraCaryPod);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(596, 394);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Čáry dolů";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(10, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(60, 13);
			this.label16.TabIndex = 0;
			this.label16.Text = "Horní část";
			// 
			// pictureBoxExportCaryPodHorni
			// 
			this.pictureBoxExportCaryPodHorni.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaryPodHorni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaryPodHorni.Location = new System.Drawing.Point(10, 26);
			this.pictureBoxExportCaryPodHorni.Name = "pictureBoxExportCaryPodHorni";
			this.pictureBoxExportCaryPodHorni.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaryPodHorni.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaryPodHorni.TabIndex = 1;
			this.pictureBoxExportCaryPodHorni.TabStop = false;
			// 
			// buttonCaryPodHorni
			// 
			this.buttonCaryPodHorni.Location = new System.Drawing.Point(10, 112);
			this.buttonCaryPodHorni.Name = "buttonCaryPodHorni";
			this.buttonCaryPodHorni.Size = new System.Drawing.Size(150, 23);
			this.buttonCaryPodHorni.TabIndex = 2;
			this.buttonCaryPodHorni.Text = "Načíst obrázek...";
			this.buttonCaryPodHorni.UseVisualStyleBackColor = true;
			this.buttonCaryPodHorni.Click += new System.EventHandler(this.buttonCaryPodHorni_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(185, 8);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(88, 13);
			this.label17.TabIndex = 3;
			this.label17.Text = "Prostřední část";
			// 
			// pictureBoxExportCaryPodProst
			// 
			this.pictureBoxExportCaryPodProst.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaryPodProst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaryPodProst.Location = new System.Drawing.Point(185, 26);
			this.pictureBoxExportCaryPodProst.Name = "pictureBoxExportCaryPodProst";
			this.pictureBoxExportCaryPodProst.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaryPodProst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaryPodProst.TabIndex = 4;
			this.pictureBoxExportCaryPodProst.TabStop = false;
			// 
			// buttonCaryPodProst
			// 
			this.buttonCaryPodProst.Location = new System.Drawing.Point(185, 112);
			this.buttonCaryPodProst.Name = "buttonCaryPodProst";
			this.buttonCaryPodProst.Size = new System.Drawing.Size(150, 23);
			this.buttonCaryPodProst.TabIndex = 5;
			this.buttonCaryPodProst.Text = "Načíst obrázek...";
			this.buttonCaryPodProst.UseVisualStyleBackColor = true;
			this.buttonCaryPodProst.Click += new System.EventHandler(this.buttonCaryPodProst_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(360, 8);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(60, 13);
			this.label18.TabIndex = 6;
			this.label18.Text = "Dolní část";
			// 
			// pictureBoxExportCaryPodDolni
			// 
			this.pictureBoxExportCaryPodDolni.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaryPodDolni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaryPodDolni.Location = new System.Drawing.Point(360, 26);
			this.pictureBoxExportCaryPodDolni.Name = "pictureBoxExportCaryPodDolni";
			this.pictureBoxExportCaryPodDolni.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaryPodDolni.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaryPodDolni.TabIndex = 7;
			this.pictureBoxExportCaryPodDolni.TabStop = false;
			// 
			// buttonCaryPodDolni
			// 
			this.buttonCaryPodDolni.Location = new System.Drawing.Point(360, 112);
			this.buttonCaryPodDolni.Name = "buttonCaryPodDolni";
			this.buttonCaryPodDolni.Size = new System.Drawing.Size(150, 23);
			this.buttonCaryPodDolni.TabIndex = 8;
			this.buttonCaryPodDolni.Text = "Načíst obrázek...";
			this.buttonCaryPodDolni.UseVisualStyleBackColor = true;
			this.buttonCaryPodDolni.Click += new System.EventHandler(this.buttonCaryPodDolni_Click);
			// 
			// checkBoxTrBarvyCaryPod
			// 
			this.checkBoxTrBarvyCaryPod.AutoSize = true;
			this.checkBoxTrBarvyCaryPod.Location = new System.Drawing.Point(10, 154);
			this.checkBoxTrBarvyCaryPod.Name = "checkBoxTrBarvyCaryPod";
			this.checkBoxTrBarvyCaryPod.Size = new System.Drawing.Size(164, 17);
			this.checkBoxTrBarvyCaryPod.TabIndex = 9;
			this.checkBoxTrBarvyCaryPod.Text = "Kreslit obrázky průhledně";
			this.checkBoxTrBarvyCaryPod.UseVisualStyleBackColor = true;
			// 
			// buttonTrBarvyCaryPod
			// 
			this.buttonTrBarvyCaryPod.Location = new System.Drawing.Point(250, 151);
			this.buttonTrBarvyCaryPod.Name = "buttonTrBarvyCaryPod";
			this.buttonTrBarvyCaryPod.Size = new System.Drawing.Size(120, 23);
			this.buttonTrBarvyCaryPod.TabIndex = 10;
			this.buttonTrBarvyCaryPod.Text = "Průhledná barva...";
			this.buttonTrBarvyCaryPod.UseVisualStyleBackColor = true;
			this.buttonTrBarvyCaryPod.Click += new System.EventHandler(this.buttonTrBarvyCaryPod_Click);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(10, 187);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(54, 13);
			this.label19.TabIndex = 11;
			this.label19.Text = "Zoom čar:";
			// 
			// textBoxZoomCaryPod
			// 
			this.textBoxZoomCaryPod.Location = new System.Drawing.Point(250, 184);
			this.textBoxZoomCaryPod.Name = "textBoxZoomCaryPod";
			this.textBoxZoomCaryPod.Size = new System.Drawing.Size(60, 20);
			this.textBoxZoomCaryPod.TabIndex = 12;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(10, 215);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(155, 13);
			this.label20.TabIndex = 13;
			this.label20.Text = "Mezera mezi osobou a čárou:";
			// 
			// textBoxMezeraCaryPod
			// 
			this.textBoxMezeraCaryPod.Location = new System.Drawing.Point(250, 212);
			this.textBoxMezeraCaryPod.Name = "textBoxMezeraCaryPod";
			this.textBoxMezeraCaryPod.Size = new System.Drawing.Size(60, 20);
			this.textBoxMezeraCaryPod.TabIndex = 14;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.label21);
			this.tabPage5.Controls.Add(this.pictureBoxExportCaraLeva);
			this.tabPage5.Controls.Add(this.buttonCaraLeva);
			this.tabPage5.Controls.Add(this.label22);
			this.tabPage5.Controls.Add(this.pictureBoxExportCaraProst);
			this.tabPage5.Controls.Add(this.buttonCaraProst);
			this.tabPage5.Controls.Add(this.label23);
			this.tabPage5.Controls.Add(this.pictureBoxExportCaraPrava);
			this.tabPage5.Controls.Add(this.buttonCaraPrava);
			this.tabPage5.Controls.Add(this.checkBoxKrTranspRovn);
			this.tabPage5.Controls.Add(this.buttonBarvyRovn);
			this.tabPage5.Controls.Add(this.checkBoxNahrBarvuRovn);
			this.tabPage5.Controls.Add(this.label24);
			this.tabPage5.Controls.Add(this.textBoxZoomCara);
			this.tabPage5.Controls.Add(this.label25);
			this.tabPage5.Controls.Add(this.buttonPismo);
			this.tabPage5.Controls.Add(this.checkBoxNahraditBarvuPismaPartneru);
			this.tabPage5.Controls.Add(this.label26);
			this.tabPage5.Controls.Add(this.textBoxMezeraCaraPodText);
			this.tabPage5.Controls.Add(this.label27);
			this.tabPage5.Controls.Add(this.textBoxMezeraCaraRovnText);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(596, 394);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Partneři";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(10, 8);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(54, 13);
			this.label21.TabIndex = 0;
			this.label21.Text = "Levá část";
			// 
			// pictureBoxExportCaraLeva
			// 
			this.pictureBoxExportCaraLeva.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaraLeva.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaraLeva.Location = new System.Drawing.Point(10, 26);
			this.pictureBoxExportCaraLeva.Name = "pictureBoxExportCaraLeva";
			this.pictureBoxExportCaraLeva.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaraLeva.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaraLeva.TabIndex = 1;
			this.pictureBoxExportCaraLeva.TabStop = false;
			// 
			// buttonCaraLeva
			// 
			this.buttonCaraLeva.Location = new System.Drawing.Point(10, 112);
			this.buttonCaraLeva.Name = "buttonCaraLeva";
			this.buttonCaraLeva.Size = new System.Drawing.Size(150, 23);
			this.buttonCaraLeva.TabIndex = 2;
			this.buttonCaraLeva.Text = "Načíst obrázek...";
			this.buttonCaraLeva.UseVisualStyleBackColor = true;
			this.buttonCaraLeva.Click += new System.EventHandler(this.buttonCaraLeva_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(185, 8);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(88, 13);
			this.label22.TabIndex = 3;
			this.label22.Text = "Prostřední část";
			// 
			// pictureBoxExportCaraProst
			// 
			this.pictureBoxExportCaraProst.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaraProst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaraProst.Location = new System.Drawing.Point(185, 26);
			this.pictureBoxExportCaraProst.Name = "pictureBoxExportCaraProst";
			this.pictureBoxExportCaraProst.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaraProst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaraProst.TabIndex = 4;
			this.pictureBoxExportCaraProst.TabStop = false;
			// 
			// buttonCaraProst
			// 
			this.buttonCaraProst.Location = new System.Drawing.Point(185, 112);
			this.buttonCaraProst.Name = "buttonCaraProst";
			this.buttonCaraProst.Size = new System.Drawing.Size(150, 23);
			this.buttonCaraProst.TabIndex = 5;
			this.buttonCaraProst.Text = "Načíst obrázek...";
			this.buttonCaraProst.UseVisualStyleBackColor = true;
			this.buttonCaraProst.Click += new System.EventHandler(this.buttonCaraProst_Click);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(360, 8);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(60, 13);
			this.label23.TabIndex = 6;
			this.label23.Text = "Pravá část";
			// 
			// pictureBoxExportCaraPrava
			// 
			this.pictureBoxExportCaraPrava.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaraPrava.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaraPrava.Location = new System.Drawing.Point(360, 26);
			this.pictureBoxExportCaraPrava.Name = "pictureBoxExportCaraPrava";
			this.pictureBoxExportCaraPrava.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaraPrava.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaraPrava.TabIndex = 7;
			this.pictureBoxExportCaraPrava.TabStop = false;
			// 
			// buttonCaraPrava
			// 
			this.buttonCaraPrava.Location = new System.Drawing.Point(360, 112);
			this.buttonCaraPrava.Name = "buttonCaraPrava";
			this.buttonCaraPrava.Size = new System.Drawing.Size(150, 23);
			this.buttonCaraPrava.TabIndex = 8;
			this.buttonCaraPrava.Text = "Načíst obrázek...";
			this.buttonCaraPrava.UseVisualStyleBackColor = true;
			this.buttonCaraPrava.Click += new System.EventHandler(this.buttonCaraPrava_Click);
			// 
			// checkBoxKrTranspRovn
			// 
			this.checkBoxKrTranspRovn.AutoSize = true;
			this.checkBoxKrTranspRovn.Location = new System.Drawing.Point(10, 154);
			this.checkBoxKrTranspRovn.Name = "checkBoxKrTranspRovn";
			this.checkBoxKrTranspRovn.Size = new System.Drawing.Size(164, 17);
			this.checkBoxKrTranspRovn.TabIndex = 9;
			this.checkBoxKrTranspRovn.Text = "Kreslit obrázky průhledně";
			this.checkBoxKrTranspRovn.UseVisualStyleBackColor = true;
			// 
			// buttonBarvyRovn
			// 
			this.buttonBarvyRovn.Location = new System.Drawing.Point(250, 151);
			this.buttonBarvyRovn.Name = "buttonBarvyRovn";
			this.buttonBarvyRovn.Size = new System.Drawing.Size(110, 23);
			this.buttonBarvyRovn.TabIndex = 10;
			this.buttonBarvyRovn.Text = "Barvy...";
			this.buttonBarvyRovn.UseVisualStyleBackColor = true;
			this.buttonBarvyRovn.Click += new System.EventHandler(this.buttonBarvyRovn_Click);
			// 
			// checkBoxNahrBarvuRovn
			// 
			this.checkBoxNahrBarvuRovn.AutoSize = true;
			this.checkBoxNahrBarvuRovn.Location = new System.Drawing.Point(10, 180);
			this.checkBoxNahrBarvuRovn.Name = "checkBoxNahrBarvuRovn";
			this.checkBoxNahrBarvuRovn.Size = new System.Drawing.Size(180, 17);
			this.checkBoxNahrBarvuRovn.TabIndex = 11;
			this.checkBoxNahrBarvuRovn.Text = "Nahradit barvu barvou vztahu";
			this.checkBoxNahrBarvuRovn.UseVisualStyleBackColor = true;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(10, 209);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(54, 13);
			this.label24.TabIndex = 12;
			this.label24.Text = "Zoom čar:";
			// 
			// textBoxZoomCara
			// 
			this.textBoxZoomCara.Location = new System.Drawing.Point(250, 206);
			this.textBoxZoomCara.Name = "textBoxZoomCara";
			this.textBoxZoomCara.Size = new System.Drawing.Size(60, 20);
			this.textBoxZoomCara.TabIndex = 13;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(10, 243);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(116, 13);
			this.label25.TabIndex = 14;
			this.label25.Text = "Písmo popisu vztahu:";
			// 
			// buttonPismo
			// 
			this.buttonPismo.Location = new System.Drawing.Point(250, 237);
			this.buttonPismo.Name = "buttonPismo";
			this.buttonPismo.Size = new System.Drawing.Size(110, 23);
			this.buttonPismo.TabIndex = 15;
			this.buttonPismo.Text = "Písmo...";
			this.buttonPismo.UseVisualStyleBackColor = true;
			this.buttonPismo.Click += new System.EventHandler(this.buttonPismo_Click);
			// 
			// checkBoxNahraditBarvuPismaPartneru
			// 
			this.checkBoxNahraditBarvuPismaPartneru.AutoSize = true;
			this.checkBoxNahraditBarvuPismaPartneru.Location = new System.Drawing.Point(10, 266);
			this.checkBoxNahraditBarvuPismaPartneru.Name = "checkBoxNahraditBarvuPismaPartneru";
			this.checkBoxNahraditBarvuPismaPartneru.Size = new System.Drawing.Size(214, 17);
			this.checkBoxNahraditBarvuPismaPartneru.TabIndex = 16;
			this.checkBoxNahraditBarvuPismaPartneru.Text = "Nahradit barvu písma barvou vztahu";
			this.checkBoxNahraditBarvuPismaPartneru.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(10, 295);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(200, 13);
			this.label26.TabIndex = 17;
			this.label26.Text = "Mezera mezi textem a čárou pod ním:";
			// 
			// textBoxMezeraCaraPodText
			// 
			this.textBoxMezeraCaraPodText.Location = new System.Drawing.Point(250, 292);
			this.textBoxMezeraCaraPodText.Name = "textBoxMezeraCaraPodText";
			this.textBoxMezeraCaraPodText.Size = new System.Drawing.Size(60, 20);
			this.textBoxMezeraCaraPodText.TabIndex = 18;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(10, 323);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(200, 13);
			this.label27.TabIndex = 19;
			this.label27.Text = "Mezera mezi textem a svislou čárou:";
			// 
			// textBoxMezeraCaraRovnText
			// 
			this.textBoxMezeraCaraRovnText.Location = new System.Drawing.Point(250, 320);
			this.textBoxMezeraCaraRovnText.Name = "textBoxMezeraCaraRovnText";
			this.textBoxMezeraCaraRovnText.Size = new System.Drawing.Size(60, 20);
			this.textBoxMezeraCaraRovnText.TabIndex = 20;
			// 
			// tabPageKPredkum
			// 
			this.tabPageKPredkum.Controls.Add(this.label28);
			this.tabPageKPredkum.Controls.Add(this.pictureBoxExportCaryNadHorni);
			this.tabPageKPredkum.Controls.Add(this.buttonCaryNadHorni);
			this.tabPageKPredkum.Controls.Add(this.label29);
			this.tabPageKPredkum.Controls.Add(this.pictureBoxExportCaryNadProst);
			this.tabPageKPredkum.Controls.Add(this.buttonCaryNadProst);
			this.tabPageKPredkum.Controls.Add(this.label30);
			this.tabPageKPredkum.Controls.Add(this.pictureBoxExportCaryNadDolni);
			this.tabPageKPredkum.Controls.Add(this.buttonCaryNadDolni);
			this.tabPageKPredkum.Controls.Add(this.checkBoxKrTranspNad);
			this.tabPageKPredkum.Controls.Add(this.checkBoxNahraditBarvuNad);
			this.tabPageKPredkum.Controls.Add(this.buttonBarvyNad);
			this.tabPageKPredkum.Controls.Add(this.label31);
			this.tabPageKPredkum.Controls.Add(this.textBoxZoomCaryNad);
			this.tabPageKPredkum.Controls.Add(this.label32);
			this.tabPageKPredkum.Controls.Add(this.textBoxMezeraCaryNad);
			this.tabPageKPredkum.Controls.Add(this.label33);
			this.tabPageKPredkum.Controls.Add(this.buttonPismoKPredkum);
			this.tabPageKPredkum.Controls.Add(this.checkBoxNahraditBarvuPismaKPredkum);
			this.tabPageKPredkum.Controls.Add(this.checkBoxKrRamKPredkum);
			this.tabPageKPredkum.Controls.Add(this.buttonRamKPredkum);
			this.tabPageKPredkum.Controls.Add(this.checkBoxKrPodkladKPredkum);
			this.tabPageKPredkum.Controls.Add(this.buttonPodkladKPredkum);
			this.tabPageKPredkum.Controls.Add(this.label34);
			this.tabPageKPredkum.Controls.Add(this.textBoxmezeraNahoreKPredkum);
			this.tabPageKPredkum.Controls.Add(this.label35);
			this.tabPageKPredkum.Controls.Add(this.textBoxMezeraDoleKPredkum);
			this.tabPageKPredkum.Controls.Add(this.label36);
			this.tabPageKPredkum.Controls.Add(this.numericUpDownMezeraOkoloKPredkum);
			this.tabPageKPredkum.Location = new System.Drawing.Point(4, 22);
			this.tabPageKPredkum.Name = "tabPageKPredkum";
			this.tabPageKPredkum.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageKPredkum.Size = new System.Drawing.Size(596, 394);
			this.tabPageKPredkum.TabIndex = 5;
			this.tabPageKPredkum.Text = "Předci";
			this.tabPageKPredkum.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(10, 8);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(60, 13);
			this.label28.TabIndex = 0;
			this.label28.Text = "Horní část";
			// 
			// pictureBoxExportCaryNadHorni
			// 
			this.pictureBoxExportCaryNadHorni.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaryNadHorni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaryNadHorni.Location = new System.Drawing.Point(10, 26);
			this.pictureBoxExportCaryNadHorni.Name = "pictureBoxExportCaryNadHorni";
			this.pictureBoxExportCaryNadHorni.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaryNadHorni.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaryNadHorni.TabIndex = 1;
			this.pictureBoxExportCaryNadHorni.TabStop = false;
			// 
			// buttonCaryNadHorni
			// 
			this.buttonCaryNadHorni.Location = new System.Drawing.Point(10, 112);
			this.buttonCaryNadHorni.Name = "buttonCaryNadHorni";
			this.buttonCaryNadHorni.Size = new System.Drawing.Size(150, 23);
			this.buttonCaryNadHorni.TabIndex = 2;
			this.buttonCaryNadHorni.Text = "Načíst obrázek...";
			this.buttonCaryNadHorni.UseVisualStyleBackColor = true;
			this.buttonCaryNadHorni.Click += new System.EventHandler(this.buttonCaryNadHorni_Click);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(185, 8);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(88, 13);
			this.label29.TabIndex = 3;
			this.label29.Text = "Prostřední část";
			// 
			// pictureBoxExportCaryNadProst
			// 
			this.pictureBoxExportCaryNadProst.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaryNadProst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaryNadProst.Location = new System.Drawing.Point(185, 26);
			this.pictureBoxExportCaryNadProst.Name = "pictureBoxExportCaryNadProst";
			this.pictureBoxExportCaryNadProst.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaryNadProst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaryNadProst.TabIndex = 4;
			this.pictureBoxExportCaryNadProst.TabStop = false;
			// 
			// buttonCaryNadProst
			// 
			this.buttonCaryNadProst.Location = new System.Drawing.Point(185, 112);
			this.buttonCaryNadProst.Name = "buttonCaryNadProst";
			this.buttonCaryNadProst.Size = new System.Drawing.Size(150, 23);
			this.buttonCaryNadProst.TabIndex = 5;
			this.buttonCaryNadProst.Text = "Načíst obrázek...";
			this.buttonCaryNadProst.UseVisualStyleBackColor = true;
			this.buttonCaryNadProst.Click += new System.EventHandler(this.buttonCaryNadProst_Click);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(360, 8);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(60, 13);
			this.label30.TabIndex = 6;
			this.label30.Text = "Dolní část";
			// 
			// pictureBoxExportCaryNadDolni
			// 
			this.pictureBoxExportCaryNadDolni.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaryNadDolni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaryNadDolni.Location = new System.Drawing.Point(360, 26);
			this.pictureBoxExportCaryNadDolni.Name = "pictureBoxExportCaryNadDolni";
			this.pictureBoxExportCaryNadDolni.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaryNadDolni.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaryNadDolni.TabIndex = 7;
			this.pictureBoxExportCaryNadDolni.TabStop = false;
			// 
			// buttonCaryNadDolni
			// 
			this.buttonCaryNadDolni.Location = new System.Drawing.Point(360, 112);
			this.buttonCaryNadDolni.Name = "buttonCaryNadDolni";
			this.buttonCaryNadDolni.Size = new System.Drawing.Size(150, 23);
			this.buttonCaryNadDolni.TabIndex = 8;
			this.buttonCaryNadDolni.Text = "Načíst obrázek...";
			this.buttonCaryNadDolni.UseVisualStyleBackColor = true;
			this.buttonCaryNadDolni.Click += new System.EventHandler(this.buttonCaryNadDolni_Click);
			// 
			// checkBoxKrTranspNad
			// 
			this.checkBoxKrTranspNad.AutoSize = true;
			this.checkBoxKrTranspNad.Location = new System.Drawing.Point(10, 154);
			this.checkBoxKrTranspNad.Name = "checkBoxKrTranspNad";
			this.checkBoxKrTranspNad.Size = new System.Drawing.Size(164, 17);
			this.checkBoxKrTranspNad.TabIndex = 9;
			this.checkBoxKrTranspNad.Text = "Kreslit obrázky průhledně";
			this.checkBoxKrTranspNad.UseVisualStyleBackColor = true;
			// 
			// checkBoxNahraditBarvuNad
			// 
			this.checkBoxNahraditBarvuNad.AutoSize = true;
			this.checkBoxNahraditBarvuNad.Location = new System.Drawing.Point(10, 180);
			this.checkBoxNahraditBarvuNad.Name = "checkBoxNahraditBarvuNad";
			this.checkBoxNahraditBarvuNad.Size = new System.Drawing.Size(180, 17);
			this.checkBoxNahraditBarvuNad.TabIndex = 10;
			this.checkBoxNahraditBarvuNad.Text = "Nahradit barvu barvou vztahu";
			this.checkBoxNahraditBarvuNad.UseVisualStyleBackColor = true;
			// 
			// buttonBarvyNad
			// 
			this.buttonBarvyNad.Location = new System.Drawing.Point(10, 206);
			this.buttonBarvyNad.Name = "buttonBarvyNad";
			this.buttonBarvyNad.Size = new System.Drawing.Size(110, 23);
			this.buttonBarvyNad.TabIndex = 11;
			this.buttonBarvyNad.Text = "Barvy...";
			this.buttonBarvyNad.UseVisualStyleBackColor = true;
			this.buttonBarvyNad.Click += new System.EventHandler(this.buttonBarvyNad_Click);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(10, 239);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(54, 13);
			this.label31.TabIndex = 12;
			this.label31.Text = "Zoom čar:";
			// 
			// textBoxZoomCaryNad
			// 
			this.textBoxZoomCaryNad.Location = new System.Drawing.Point(190, 236);
			this.textBoxZoomCaryNad.Name = "textBoxZoomCaryNad";
			this.textBoxZoomCaryNad.Size = new System.Drawing.Size(60, 20);
			this.textBoxZoomCaryNad.TabIndex = 13;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(10, 267);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(155, 13);
			this.label32.TabIndex = 14;
			this.label32.Text = "Mezera mezi osobou a čárou:";
			// 
			// textBoxMezeraCaryNad
			// 
			this.textBoxMezeraCaryNad.Location = new System.Drawing.Point(190, 264);
			this.textBoxMezeraCaryNad.Name = "textBoxMezeraCaryNad";
			this.textBoxMezeraCaryNad.Size = new System.Drawing.Size(60, 20);
			this.textBoxMezeraCaryNad.TabIndex = 15;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(280, 157);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(116, 13);
			this.label33.TabIndex = 16;
			this.label33.Text = "Písmo popisu vztahu:";
			// 
			// buttonPismoKPredkum
			// 
			this.buttonPismoKPredkum.Location = new System.Drawing.Point(430, 151);
			this.buttonPismoKPredkum.Name = "buttonPismoKPredkum";
			this.buttonPismoKPredkum.Size = new System.Drawing.Size(90, 23);
			this.buttonPismoKPredkum.TabIndex = 17;
			this.buttonPismoKPredkum.Text = "Písmo...";
			this.buttonPismoKPredkum.UseVisualStyleBackColor = true;
			this.buttonPismoKPredkum.Click += new System.EventHandler(this.buttonPismoKPredkum_Click);
			// 
			// checkBoxNahraditBarvuPismaKPredkum
			// 
			this.checkBoxNahraditBarvuPismaKPredkum.AutoSize = true;
			this.checkBoxNahraditBarvuPismaKPredkum.Location = new System.Drawing.Point(280, 180);
			this.checkBoxNahraditBarvuPismaKPredkum.Name = "checkBoxNahraditBarvuPismaKPredkum";
			this.checkBoxNahraditBarvuPismaKPredkum.Size = new System.Drawing.Size(214, 17);
			this.checkBoxNahraditBarvuPismaKPredkum.TabIndex = 18;
			this.checkBoxNahraditBarvuPismaKPredkum.Text = "Nahradit barvu písma barvou vztahu";
			this.checkBoxNahraditBarvuPismaKPredkum.UseVisualStyleBackColor = true;
			// 
			// checkBoxKrRamKPredkum
			// 
			this.checkBoxKrRamKPredkum.AutoSize = true;
			this.checkBoxKrRamKPredkum.Location = new System.Drawing.Point(280, 209);
			this.checkBoxKrRamKPredkum.Name = "checkBoxKrRamKPredkum";
			this.checkBoxKrRamKPredkum.Size = new System.Drawing.Size(85, 17);
			this.checkBoxKrRamKPredkum.TabIndex = 19;
			this.checkBoxKrRamKPredkum.Text = "Kreslit rám";
			this.checkBoxKrRamKPredkum.UseVisualStyleBackColor = true;
			// 
			// buttonRamKPredkum
			// 
			this.buttonRamKPredkum.Location = new System.Drawing.Point(430, 206);
			this.buttonRamKPredkum.Name = "buttonRamKPredkum";
			this.buttonRamKPredkum.Size = new System.Drawing.Size(90, 23);
			this.buttonRamKPredkum.TabIndex = 20;
			this.buttonRamKPredkum.Text = "Rám...";
			this.buttonRamKPredkum.UseVisualStyleBackColor = true;
			this.buttonRamKPredkum.Click += new System.EventHandler(this.buttonRamKPredkum_Click);
			// 
			// checkBoxKrPodkladKPredkum
			// 
			this.checkBoxKrPodkladKPredkum.AutoSize = true;
			this.checkBoxKrPodkladKPredkum.Location = new System.Drawing.Point(280, 238);
			this.checkBoxKrPodkladKPredkum.Name = "checkBoxKrPodkladKPredkum";
			this.checkBoxKrPodkladKPredkum.Size = new System.Drawing.Size(108, 17);
			this.checkBoxKrPodkladKPredkum.TabIndex = 21;
			this.checkBoxKrPodkladKPredkum.Text = "Kreslit podklad";
			this.checkBoxKrPodkladKPredkum.UseVisualStyleBackColor = true;
			// 
			// buttonPodkladKPredkum
			// 
			this.buttonPodkladKPredkum.Location = new System.Drawing.Point(430, 235);
			this.buttonPodkladKPredkum.Name = "buttonPodkladKPredkum";
			this.buttonPodkladKPredkum.Size = new System.Drawing.Size(90, 23);
			this.buttonPodkladKPredkum.TabIndex = 22;
			this.buttonPodkladKPredkum.Text = "Podklad...";
			this.buttonPodkladKPredkum.UseVisualStyleBackColor = true;
			this.buttonPodkladKPredkum.Click += new System.EventHandler(this.buttonPodkladKPredkum_Click);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(280, 269);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(82, 13);
			this.label34.TabIndex = 23;
			this.label34.Text = "Mezera nahoře:";
			// 
			// textBoxmezeraNahoreKPredkum
			// 
			this.textBoxmezeraNahoreKPredkum.Location = new System.Drawing.Point(460, 266);
			this.textBoxmezeraNahoreKPredkum.Name = "textBoxmezeraNahoreKPredkum";
			this.textBoxmezeraNahoreKPredkum.Size = new System.Drawing.Size(60, 20);
			this.textBoxmezeraNahoreKPredkum.TabIndex = 24;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(280, 295);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(71, 13);
			this.label35.TabIndex = 25;
			this.label35.Text = "Mezera dole:";
			// 
			// textBoxMezeraDoleKPredkum
			// 
			this.textBoxMezeraDoleKPredkum.Location = new System.Drawing.Point(460, 292);
			this.textBoxMezeraDoleKPredkum.Name = "textBoxMezeraDoleKPredkum";
			this.textBoxMezeraDoleKPredkum.Size = new System.Drawing.Size(60, 20);
			this.textBoxMezeraDoleKPredkum.TabIndex = 26;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(280, 321);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(160, 13);
			this.label36.TabIndex = 27;
			this.label36.Text = "Mezera mezi textem a krajem:";
			// 
			// numericUpDownMezeraOkoloKPredkum
			// 
			this.numericUpDownMezeraOkoloKPredkum.Location = new System.Drawing.Point(460, 318);
			this.numericUpDownMezeraOkoloKPredkum.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numericUpDownMezeraOkoloKPredkum.Name = "numericUpDownMezeraOkoloKPredkum";
			this.numericUpDownMezeraOkoloKPredkum.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownMezeraOkoloKPredkum.TabIndex = 28;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.label37);
			this.tabPage6.Controls.Add(this.pictureBoxExportCaraLevaSpec);
			this.tabPage6.Controls.Add(this.buttonCaraLevaSpec);
			this.tabPage6.Controls.Add(this.label38);
			this.tabPage6.Controls.Add(this.pictureBoxExportCaraProstSpec);
			this.tabPage6.Controls.Add(this.buttonCaraProstSpec);
			this.tabPage6.Controls.Add(this.label39);
			this.tabPage6.Controls.Add(this.pictureBoxExportCaraPravSpec);
			this.tabPage6.Controls.Add(this.buttonCaraPravSpec);
			this.tabPage6.Controls.Add(this.checkBoxKrTranspSpec);
			this.tabPage6.Controls.Add(this.checkBoxNahrBarvuSpec);
			this.tabPage6.Controls.Add(this.buttonBarvySpec);
			this.tabPage6.Controls.Add(this.label40);
			this.tabPage6.Controls.Add(this.textBoxZoomSpec);
			this.tabPage6.Controls.Add(this.label41);
			this.tabPage6.Controls.Add(this.textBoxMezeraCaraSpecOsoba);
			this.tabPage6.Controls.Add(this.label42);
			this.tabPage6.Controls.Add(this.textBoxWIkonaSpec);
			this.tabPage6.Controls.Add(this.label43);
			this.tabPage6.Controls.Add(this.textBoxHIkonaSpec);
			this.tabPage6.Controls.Add(this.label44);
			this.tabPage6.Controls.Add(this.textBoxMezeraIkonaTextSpec);
			this.tabPage6.Controls.Add(this.label45);
			this.tabPage6.Controls.Add(this.buttonPismoSpec);
			this.tabPage6.Controls.Add(this.checkBoxNahraditBarvuPismaSpec);
			this.tabPage6.Controls.Add(this.checkBoxKrRamSpec);
			this.tabPage6.Controls.Add(this.buttonRamSpec);
			this.tabPage6.Controls.Add(this.checkBoxKrPodkladSpec);
			this.tabPage6.Controls.Add(this.buttonPodkladSpec);
			this.tabPage6.Controls.Add(this.checkBoxKrJenPodTextSpec);
			this.tabPage6.Controls.Add(this.label46);
			this.tabPage6.Controls.Add(this.numericUpDownMezeraOkoloSpec);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(596, 394);
			this.tabPage6.TabIndex = 6;
			this.tabPage6.Text = "Speciální vztahy";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(10, 8);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(54, 13);
			this.label37.TabIndex = 0;
			this.label37.Text = "Levá část";
			// 
			// pictureBoxExportCaraLevaSpec
			// 
			this.pictureBoxExportCaraLevaSpec.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaraLevaSpec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaraLevaSpec.Location = new System.Drawing.Point(10, 26);
			this.pictureBoxExportCaraLevaSpec.Name = "pictureBoxExportCaraLevaSpec";
			this.pictureBoxExportCaraLevaSpec.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaraLevaSpec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaraLevaSpec.TabIndex = 1;
			this.pictureBoxExportCaraLevaSpec.TabStop = false;
			// 
			// buttonCaraLevaSpec
			// 
			this.buttonCaraLevaSpec.Location = new System.Drawing.Point(10, 112);
			this.buttonCaraLevaSpec.Name = "buttonCaraLevaSpec";
			this.buttonCaraLevaSpec.Size = new System.Drawing.Size(150, 23);
			this.buttonCaraLevaSpec.TabIndex = 2;
			this.buttonCaraLevaSpec.Text = "Načíst obrázek...";
			this.buttonCaraLevaSpec.UseVisualStyleBackColor = true;
			this.buttonCaraLevaSpec.Click += new System.EventHandler(this.buttonCaraLevaSpec_Click);
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(185, 8);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(88, 13);
			this.label38.TabIndex = 3;
			this.label38.Text = "Prostřední část";
			// 
			// pictureBoxExportCaraProstSpec
			// 
			this.pictureBoxExportCaraProstSpec.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaraProstSpec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaraProstSpec.Location = new System.Drawing.Point(185, 26);
			this.pictureBoxExportCaraProstSpec.Name = "pictureBoxExportCaraProstSpec";
			this.pictureBoxExportCaraProstSpec.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaraProstSpec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaraProstSpec.TabIndex = 4;
			this.pictureBoxExportCaraProstSpec.TabStop = false;
			// 
			// buttonCaraProstSpec
			// 
			this.buttonCaraProstSpec.Location = new System.Drawing.Point(185, 112);
			this.buttonCaraProstSpec.Name = "buttonCaraProstSpec";
			this.buttonCaraProstSpec.Size = new System.Drawing.Size(150, 23);
			this.buttonCaraProstSpec.TabIndex = 5;
			this.buttonCaraProstSpec.Text = "Načíst obrázek...";
			this.buttonCaraProstSpec.UseVisualStyleBackColor = true;
			this.buttonCaraProstSpec.Click += new System.EventHandler(this.buttonCaraProstSpec_Click);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(360, 8);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(60, 13);
			this.label39.TabIndex = 6;
			this.label39.Text = "Pravá část";
			// 
			// pictureBoxExportCaraPravSpec
			// 
			this.pictureBoxExportCaraPravSpec.BackColor = System.Drawing.Color.White;
			this.pictureBoxExportCaraPravSpec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxExportCaraPravSpec.Location = new System.Drawing.Point(360, 26);
			this.pictureBoxExportCaraPravSpec.Name = "pictureBoxExportCaraPravSpec";
			this.pictureBoxExportCaraPravSpec.Size = new System.Drawing.Size(150, 80);
			this.pictureBoxExportCaraPravSpec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxExportCaraPravSpec.TabIndex = 7;
			this.pictureBoxExportCaraPravSpec.TabStop = false;
			// 
			// buttonCaraPravSpec
			// 
			this.buttonCaraPravSpec.Location = new System.Drawing.Point(360, 112);
			this.buttonCaraPravSpec.Name = "buttonCaraPravSpec";
			this.buttonCaraPravSpec.Size = new System.Drawing.Size(150, 23);
			this.buttonCaraPravSpec.TabIndex = 8;
			this.buttonCaraPravSpec.Text = "Načíst obrázek...";
			this.buttonCaraPravSpec.UseVisualStyleBackColor = true;
			this.buttonCaraPravSpec.Click += new System.EventHandler(this.buttonCaraPravSpec_Click);
			// 
			// checkBoxKrTranspSpec
			// 
			this.checkBoxKrTranspSpec.AutoSize = true;
			this.checkBoxKrTranspSpec.Location = new System.Drawing.Point(10, 154);
			this.checkBoxKrTranspSpec.Name = "checkBoxKrTranspSpec";
			this.checkBoxKrTranspSpec.Size = new System.Drawing.Size(164, 17);
			this.checkBoxKrTranspSpec.TabIndex = 9;
			this.checkBoxKrTranspSpec.Text = "Kreslit obrázky průhledně";
			this.checkBoxKrTranspSpec.UseVisualStyleBackColor = true;
			// 
			// checkBoxNahrBarvuSpec
			// 
			this.checkBoxNahrBarvuSpec.AutoSize = true;
			this.checkBoxNahrBarvuSpec.Location = new System.Drawing.Point(10, 180);
			this.checkBoxNahrBarvuSpec.Name = "checkBoxNahrBarvuSpec";
			this.checkBoxNahrBarvuSpec.Size = new System.Drawing.Size(180, 17);
			this.checkBoxNahrBarvuSpec.TabIndex = 10;
			this.checkBoxNahrBarvuSpec.Text = "Nahradit barvu barvou vztahu";
			this.checkBoxNahrBarvuSpec.UseVisualStyleBackColor = true;
			// 
			// buttonBarvySpec
			// 
			this.buttonBarvySpec.Location = new System.Drawing.Point(10, 206);
			this.buttonBarvySpec.Name = "buttonBarvySpec";
			this.buttonBarvySpec.Size = new System.Drawing.Size(110, 23);
			this.buttonBarvySpec.TabIndex = 11;
			this.buttonBarvySpec.Text = "Barvy...";
			this.buttonBarvySpec.UseVisualStyleBackColor = true;
			this.buttonBarvySpec.Click += new System.EventHandler(this.buttonBarvySpec_Click);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(10, 239);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(32, 13);
			this.label40.TabIndex = 12;
			this.label40.Text = "Zoom:";
			// 
			// textBoxZoomSpec
			// 
			this.textBoxZoomSpec.Location = new System.Drawing.Point(190, 236);
			this.textBoxZoomSpec.Name = "textBoxZoomSpec";
			this.textBoxZoomSpec.Size = new System.Drawing.Size(60, 20);
			this.textBoxZoomSpec.TabIndex = 13;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(10, 265);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(166, 13);
			this.label41.TabIndex = 14;
			this.label41.Text = "Odsazení čáry od kraje osoby:";
			// 
			// textBoxMezeraCaraSpecOsoba
			// 
			this.textBoxMezeraCaraSpecOsoba.Location = new System.Drawing.Point(190, 262);
			this.textBoxMezeraCaraSpecOsoba.Name = "textBoxMezeraCaraSpecOsoba";
			this.textBoxMezeraCaraSpecOsoba.Size = new System.Drawing.Size(60, 20);
			this.textBoxMezeraCaraSpecOsoba.TabIndex = 15;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(10, 291);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(71, 13);
			this.label42.TabIndex = 16;
			this.label42.Text = "Šířka ikony:";
			// 
			// textBoxWIkonaSpec
			// 
			this.textBoxWIkonaSpec.Location = new System.Drawing.Point(190, 288);
			this.textBoxWIkonaSpec.Name = "textBoxWIkonaSpec";
			this.textBoxWIkonaSpec.Size = new System.Drawing.Size(60, 20);
			this.textBoxWIkonaSpec.TabIndex = 17;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(10, 317);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(71, 13);
			this.label43.TabIndex = 18;
			this.label43.Text = "Výška ikony:";
			// 
			// textBoxHIkonaSpec
			// 
			this.textBoxHIkonaSpec.Location = new System.Drawing.Point(190, 314);
			this.textBoxHIkonaSpec.Name = "textBoxHIkonaSpec";
			this.textBoxHIkonaSpec.Size = new System.Drawing.Size(60, 20);
			this.textBoxHIkonaSpec.TabIndex = 19;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(10, 343);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(160, 13);
			this.label44.TabIndex = 20;
			this.label44.Text = "Mezera mezi ikonou a textem:";
			// 
			// textBoxMezeraIkonaTextSpec
			// 
			this.textBoxMezeraIkonaTextSpec.Location = new System.Drawing.Point(190, 340);
			this.textBoxMezeraIkonaTextSpec.Name = "textBoxMezeraIkonaTextSpec";
			this.textBoxMezeraIkonaTextSpec.Size = new System.Drawing.Size(60, 20);
			this.textBoxMezeraIkonaTextSpec.TabIndex = 21;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(280, 157);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(116, 13);
			this.label45.TabIndex = 22;
			this.label45.Text = "Písmo popisu vztahu:";
			// 
			// buttonPismoSpec
			// 
			this.buttonPismoSpec.Location = new System.Drawing.Point(430, 151);
			this.buttonPismoSpec.Name = "buttonPismoSpec";
			this.buttonPismoSpec.Size = new System.Drawing.Size(90, 23);
			this.buttonPismoSpec.TabIndex = 23;
			this.buttonPismoSpec.Text = "Písmo...";
			this.buttonPismoSpec.UseVisualStyleBackColor = true;
			this.buttonPismoSpec.Click += new System.EventHandler(this.buttonPismoSpec_Click);
			// 
			// checkBoxNahraditBarvuPismaSpec
			// 
			this.checkBoxNahraditBarvuPismaSpec.AutoSize = true;
			this.checkBoxNahraditBarvuPismaSpec.Location = new System.Drawing.Point(280, 180);
			this.checkBoxNahraditBarvuPismaSpec.Name = "checkBoxNahraditBarvuPismaSpec";
			this.checkBoxNahraditBarvuPismaSpec.Size = new System.Drawing.Size(214, 17);
			this.checkBoxNahraditBarvuPismaSpec.TabIndex = 24;
			this.checkBoxNahraditBarvuPismaSpec.Text = "Nahradit barvu písma barvou vztahu";
			this.checkBoxNahraditBarvuPismaSpec.UseVisualStyleBackColor = true;
			// 
			// checkBoxKrRamSpec
			// 
			this.checkBoxKrRamSpec.AutoSize = true;
			this.checkBoxKrRamSpec.Location = new System.Drawing.Point(280, 209);
			this.checkBoxKrRamSpec.Name = "checkBoxKrRamSpec";
			this.checkBoxKrRamSpec.Size = new System.Drawing.Size(85, 17);
			this.checkBoxKrRamSpec.TabIndex = 25;
			this.checkBoxKrRamSpec.Text = "Kreslit rám";
			this.checkBoxKrRamSpec.UseVisualStyleBackColor = true;
			// 
			// buttonRamSpec
			// 
			this.buttonRamSpec.Location = new System.Drawing.Point(430, 206);
			this.buttonRamSpec.Name = "buttonRamSpec";
			this.buttonRamSpec.Size = new System.Drawing.Size(90, 23);
			this.buttonRamSpec.TabIndex = 26;
			this.buttonRamSpec.Text = "Rám...";
			this.buttonRamSpec.UseVisualStyleBackColor = true;
			this.buttonRamSpec.Click += new System.EventHandler(this.buttonRamSpec_Click);
			// 
			// checkBoxKrPodkladSpec
			// 
			this.checkBoxKrPodkladSpec.AutoSize = true;
			this.checkBoxKrPodkladSpec.Location = new System.Drawing.Point(280, 238);
			this.checkBoxKrPodkladSpec.Name = "checkBoxKrPodkladSpec";
			this.checkBoxKrPodkladSpec.Size = new System.Drawing.Size(108, 17);
			this.checkBoxKrPodkladSpec.TabIndex = 27;
			this.checkBoxKrPodkladSpec.Text = "Kreslit podklad";
			this.checkBoxKrPodkladSpec.UseVisualStyleBackColor = true;
			// 
			// buttonPodkladSpec
			// 
			this.buttonPodkladSpec.Location = new System.Drawing.Point(430, 235);
			this.buttonPodkladSpec.Name = "buttonPodkladSpec";
			this.buttonPodkladSpec.Size = new System.Drawing.Size(90, 23);
			this.buttonPodkladSpec.TabIndex = 28;
			this.buttonPodkladSpec.Text = "Podklad...";
			this.buttonPodkladSpec.UseVisualStyleBackColor = true;
			this.buttonPodkladSpec.Click += new System.EventHandler(this.buttonPodkladSpec_Click);
			// 
			// checkBoxKrJenPodTextSpec
			// 
			this.checkBoxKrJenPodTextSpec.AutoSize = true;
			this.checkBoxKrJenPodTextSpec.Location = new System.Drawing.Point(280, 264);
			this.checkBoxKrJenPodTextSpec.Name = "checkBoxKrJenPodTextSpec";
			this.checkBoxKrJenPodTextSpec.Size = new System.Drawing.Size(180, 17);
			this.checkBoxKrJenPodTextSpec.TabIndex = 29;
			this.checkBoxKrJenPodTextSpec.Text = "Rám a podklad jen pod textem";
			this.checkBoxKrJenPodTextSpec.UseVisualStyleBackColor = true;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(280, 293);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(160, 13);
			this.label46.TabIndex = 30;
			this.label46.Text = "Mezera mezi textem a krajem:";
			// 
			// numericUpDownMezeraOkoloSpec
			// 
			this.numericUpDownMezeraOkoloSpec.Location = new System.Drawing.Point(460, 290);
			this.numericUpDownMezeraOkoloSpec.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numericUpDownMezeraOkoloSpec.Name = "numericUpDownMezeraOkoloSpec";
			this.numericUpDownMezeraOkoloSpec.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownMezeraOkoloSpec.TabIndex = 31;
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.checkBoxKrRamPozadi);
			this.tabPage7.Controls.Add(this.buttonRamPozadi);
			this.tabPage7.Controls.Add(this.checkBoxKrPodkladPozadi);
			this.tabPage7.Controls.Add(this.buttonPodkladPozadi);
			this.tabPage7.Controls.Add(this.label47);
			this.tabPage7.Controls.Add(this.numericUpDownMezeryZbyle);
			this.tabPage7.Controls.Add(this.checkBoxKreslitNadpis);
			this.tabPage7.Controls.Add(this.buttonPismoNadpisu);
			this.tabPage7.Controls.Add(this.checkBoxKrRamNadpisu);
			this.tabPage7.Controls.Add(this.buttonRamNadpisu);
			this.tabPage7.Controls.Add(this.checkBoxKrPodkladNadpisu);
			this.tabPage7.Controls.Add(this.buttonPodkladNadpisu);
			this.tabPage7.Controls.Add(this.label48);
			this.tabPage7.Controls.Add(this.numericUpDownMezeraNadNadpisem);
			this.tabPage7.Controls.Add(this.label49);
			this.tabPage7.Controls.Add(this.numericUpDownMezeraPodNadpisem);
			this.tabPage7.Controls.Add(this.label50);
			this.tabPage7.Controls.Add(this.numericUpDownMezeraOkoloNadpisu);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(596, 394);
			this.tabPage7.TabIndex = 7;
			this.tabPage7.Text = "Pozadí";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// checkBoxKrRamPozadi
			// 
			this.checkBoxKrRamPozadi.AutoSize = true;
			this.checkBoxKrRamPozadi.Location = new System.Drawing.Point(10, 12);
			this.checkBoxKrRamPozadi.Name = "checkBoxKrRamPozadi";
			this.checkBoxKrRamPozadi.Size = new System.Drawing.Size(175, 17);
			this.checkBoxKrRamPozadi.TabIndex = 0;
			this.checkBoxKrRamPozadi.Text = "Kreslit rám kolem rodokmenu";
			this.checkBoxKrRamPozadi.UseVisualStyleBackColor = true;
			// 
			// buttonRamPozadi
			// 
			this.buttonRamPozadi.Location = new System.Drawing.Point(250, 9);
			this.buttonRamPozadi.Name = "buttonRamPozadi";
			this.buttonRamPozadi.Size = new System.Drawing.Size(110, 23);
			this.buttonRamPozadi.TabIndex = 1;
			this.buttonRamPozadi.Text = "Rám...";
			this.buttonRamPozadi.UseVisualStyleBackColor = true;
			this.buttonRamPozadi.Click += new System.EventHandler(this.buttonRamPozadi_Click);
			// 
			// checkBoxKrPodkladPozadi
			// 
			this.checkBoxKrPodkladPozadi.AutoSize = true;
			this.checkBoxKrPodkladPozadi.Location = new System.Drawing.Point(10, 42);
			this.checkBoxKrPodkladPozadi.Name = "checkBoxKrPodkladPozadi";
			this.checkBoxKrPodkladPozadi.Size = new System.Drawing.Size(164, 17);
			this.checkBoxKrPodkladPozadi.TabIndex = 2;
			this.checkBoxKrPodkladPozadi.Text = "Kreslit podklad rodokmenu";
			this.checkBoxKrPodkladPozadi.UseVisualStyleBackColor = true;
			// 
			// buttonPodkladPozadi
			// 
			this.buttonPodkladPozadi.Location = new System.Drawing.Point(250, 39);
			this.buttonPodkladPozadi.Name = "buttonPodkladPozadi";
			this.buttonPodkladPozadi.Size = new System.Drawing.Size(110, 23);
			this.buttonPodkladPozadi.TabIndex = 3;
			this.buttonPodkladPozadi.Text = "Podklad...";
			this.buttonPodkladPozadi.UseVisualStyleBackColor = true;
			this.buttonPodkladPozadi.Click += new System.EventHandler(this.buttonPodkladPozadi_Click);
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(10, 75);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(93, 13);
			this.label47.TabIndex = 4;
			this.label47.Text = "Mezera na kraji:";
			// 
			// numericUpDownMezeryZbyle
			// 
			this.numericUpDownMezeryZbyle.Location = new System.Drawing.Point(250, 72);
			this.numericUpDownMezeryZbyle.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numericUpDownMezeryZbyle.Name = "numericUpDownMezeryZbyle";
			this.numericUpDownMezeryZbyle.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownMezeryZbyle.TabIndex = 5;
			// 
			// checkBoxKreslitNadpis
			// 
			this.checkBoxKreslitNadpis.AutoSize = true;
			this.checkBoxKreslitNadpis.Location = new System.Drawing.Point(10, 112);
			this.checkBoxKreslitNadpis.Name = "checkBoxKreslitNadpis";
			this.checkBoxKreslitNadpis.Size = new System.Drawing.Size(96, 17);
			this.checkBoxKreslitNadpis.TabIndex = 6;
			this.checkBoxKreslitNadpis.Text = "Vypsat nadpis";
			this.checkBoxKreslitNadpis.UseVisualStyleBackColor = true;
			// 
			// buttonPismoNadpisu
			// 
			this.buttonPismoNadpisu.Location = new System.Drawing.Point(250, 109);
			this.buttonPismoNadpisu.Name = "buttonPismoNadpisu";
			this.buttonPismoNadpisu.Size = new System.Drawing.Size(110, 23);
			this.buttonPismoNadpisu.TabIndex = 7;
			this.buttonPismoNadpisu.Text = "Písmo nadpisu...";
			this.buttonPismoNadpisu.UseVisualStyleBackColor = true;
			this.buttonPismoNadpisu.Click += new System.EventHandler(this.buttonPismoNadpisu_Click);
			// 
			// checkBoxKrRamNadpisu
			// 
			this.checkBoxKrRamNadpisu.AutoSize = true;
			this.checkBoxKrRamNadpisu.Location = new System.Drawing.Point(10, 142);
			this.checkBoxKrRamNadpisu.Name = "checkBoxKrRamNadpisu";
			this.checkBoxKrRamNadpisu.Size = new System.Drawing.Size(164, 17);
			this.checkBoxKrRamNadpisu.TabIndex = 8;
			this.checkBoxKrRamNadpisu.Text = "Kreslit rám kolem nadpisu";
			this.checkBoxKrRamNadpisu.UseVisualStyleBackColor = true;
			// 
			// buttonRamNadpisu
			// 
			this.buttonRamNadpisu.Location = new System.Drawing.Point(250, 139);
			this.buttonRamNadpisu.Name = "buttonRamNadpisu";
			this.buttonRamNadpisu.Size = new System.Drawing.Size(110, 23);
			this.buttonRamNadpisu.TabIndex = 9;
			this.buttonRamNadpisu.Text = "Rám...";
			this.buttonRamNadpisu.UseVisualStyleBackColor = true;
			this.buttonRamNadpisu.Click += new System.EventHandler(this.buttonRamNadpisu_Click);
			// 
			// checkBoxKrPodkladNadpisu
			// 
			this.checkBoxKrPodkladNadpisu.AutoSize = true;
			this.checkBoxKrPodkladNadpisu.Location = new System.Drawing.Point(10, 172);
			this.checkBoxKrPodkladNadpisu.Name = "checkBoxKrPodkladNadpisu";
			this.checkBoxKrPodkladNadpisu.Size = new System.Drawing.Size(152, 17);
			this.checkBoxKrPodkladNadpisu.TabIndex = 10;
			this.checkBoxKrPodkladNadpisu.Text = "Kreslit podklad nadpisu";
			this.checkBoxKrPodkladNadpisu.UseVisualStyleBackColor = true;
			// 
			// buttonPodkladNadpisu
			// 
			this.buttonPodkladNadpisu.Location = new System.Drawing.Point(250, 169);
			this.buttonPodkladNadpisu.Name = "buttonPodkladNadpisu";
			this.buttonPodkladNadpisu.Size = new System.Drawing.Size(110, 23);
			this.buttonPodkladNadpisu.TabIndex = 11;
			this.buttonPodkladNadpisu.Text = "Podklad...";
			this.buttonPodkladNadpisu.UseVisualStyleBackColor = true;
			this.buttonPodkladNadpisu.Click += new System.EventHandler(this.buttonPodkladNadpisu_Click);
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(10, 207);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(116, 13);
			this.label48.TabIndex = 12;
			this.label48.Text = "Mezera nad nadpisem:";
			// 
			// numericUpDownMezeraNadNadpisem
			// 
			this.numericUpDownMezeraNadNadpisem.Location = new System.Drawing.Point(250, 204);
			this.numericUpDownMezeraNadNadpisem.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numericUpDownMezeraNadNadpisem.Name = "numericUpDownMezeraNadNadpisem";
			this.numericUpDownMezeraNadNadpisem.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownMezeraNadNadpisem.TabIndex = 13;
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(10, 235);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(116, 13);
			this.label49.TabIndex = 14;
			this.label49.Text = "Mezera pod nadpisem:";
			// 
			// numericUpDownMezeraPodNadpisem
			// 
			this.numericUpDownMezeraPodNadpisem.Location = new System.Drawing.Point(250, 232);
			this.numericUpDownMezeraPodNadpisem.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numericUpDownMezeraPodNadpisem.Name = "numericUpDownMezeraPodNadpisem";
			this.numericUpDownMezeraPodNadpisem.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownMezeraPodNadpisem.TabIndex = 15;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(10, 263);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(166, 13);
			this.label50.TabIndex = 16;
			this.label50.Text = "Mezera mezi nadpisem a rámem:";
			// 
			// numericUpDownMezeraOkoloNadpisu
			// 
			this.numericUpDownMezeraOkoloNadpisu.Location = new System.Drawing.Point(250, 260);
			this.numericUpDownMezeraOkoloNadpisu.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numericUpDownMezeraOkoloNadpisu.Name = "numericUpDownMezeraOkoloNadpisu";
			this.numericUpDownMezeraOkoloNadpisu.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownMezeraOkoloNadpisu.TabIndex = 17;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(456, 437);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonStorno
			// 
			this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonStorno.Location = new System.Drawing.Point(537, 437);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 2;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;
			// 
			// NastaveniGrafickehoVystupu
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(620, 470);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonStorno);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NastaveniGrafickehoVystupu";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nastavení grafického výstupu";
			this.Load += new System.EventHandler(this.NastaveniGrafickehoVystupu_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPageKPredkum.ResumeLayout(false);
			this.tabPageKPredkum.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNahled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportMuz0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportMuz1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportMuz2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportMuz3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZena0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZena1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZena2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZena3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZvire0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZvire1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZvire2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportZvire3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNezname0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNezname1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNezname2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportNezname3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryPodHorni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryPodProst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryPodDolni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraLeva)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraProst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraPrava)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryNadHorni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryNadProst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaryNadDolni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraOkoloKPredkum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraLevaSpec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraProstSpec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportCaraPravSpec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraOkoloSpec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeryZbyle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraNadNadpisem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraPodNadpisem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMezeraOkoloNadpisu)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxNazev;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox richTextBoxPopis;
		private System.Windows.Forms.Label label3;
		private Rodokmen2.PictureBoxExport pictureBoxExportNahled;
		private System.Windows.Forms.Button buttonNahled;
		private System.Windows.Forms.CheckBox checkBoxSystemovy;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private Rodokmen2.PictureBoxExport pictureBoxExportMuz0;
		private System.Windows.Forms.Button buttonMuz0;
		private Rodokmen2.PictureBoxExport pictureBoxExportMuz1;
		private System.Windows.Forms.Button buttonMuz1;
		private Rodokmen2.PictureBoxExport pictureBoxExportMuz2;
		private System.Windows.Forms.Button buttonMuz2;
		private Rodokmen2.PictureBoxExport pictureBoxExportMuz3;
		private System.Windows.Forms.Button buttonMuz3;
		private System.Windows.Forms.Label label9;
		private Rodokmen2.PictureBoxExport pictureBoxExportZena0;
		private System.Windows.Forms.Button buttonZena0;
		private Rodokmen2.PictureBoxExport pictureBoxExportZena1;
		private System.Windows.Forms.Button buttonZena1;
		private Rodokmen2.PictureBoxExport pictureBoxExportZena2;
		private System.Windows.Forms.Button buttonZena2;
		private Rodokmen2.PictureBoxExport pictureBoxExportZena3;
		private System.Windows.Forms.Button buttonZena3;
		private System.Windows.Forms.Label label10;
		private Rodokmen2.PictureBoxExport pictureBoxExportZvire0;
		private System.Windows.Forms.Button buttonZvire0;
		private Rodokmen2.PictureBoxExport pictureBoxExportZvire1;
		private System.Windows.Forms.Button buttonZvire1;
		private Rodokmen2.PictureBoxExport pictureBoxExportZvire2;
		private System.Windows.Forms.Button buttonZvire2;
		private Rodokmen2.PictureBoxExport pictureBoxExportZvire3;
		private System.Windows.Forms.Button buttonZvire3;
		private System.Windows.Forms.Label label11;
		private Rodokmen2.PictureBoxExport pictureBoxExportNezname0;
		private System.Windows.Forms.Button buttonNezname0;
		private Rodokmen2.PictureBoxExport pictureBoxExportNezname1;
		private System.Windows.Forms.Button buttonNezname1;
		private Rodokmen2.PictureBoxExport pictureBoxExportNezname2;
		private System.Windows.Forms.Button buttonNezname2;
		private Rodokmen2.PictureBoxExport pictureBoxExportNezname3;
		private System.Windows.Forms.Button buttonNezname3;
		private System.Windows.Forms.CheckBox checkBoxKrTranspZnak;
		private System.Windows.Forms.Button buttonTrBarvyZnak;
		private System.Windows.Forms.CheckBox checkBoxSkrtatMrtve;
		private System.Windows.Forms.CheckBox checkBoxRamZnak;
		private System.Windows.Forms.Button buttonRamZnak;
		private System.Windows.Forms.CheckBox checkBoxRamObrazek;
		private System.Windows.Forms.CheckBox checkBoxVekVeZnaku;
		private System.Windows.Forms.Button buttonPismoZnak;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textBoxZoomZnak;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button buttonPismoPopis;
		private System.Windows.Forms.CheckBox checkBoxRamPopis;
		private System.Windows.Forms.Button buttonRamPopis;
		private System.Windows.Forms.CheckBox checkBoxPodkladPopis;
		private System.Windows.Forms.Button buttonPodkladPopis;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox textBoxPosunutiPopis;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox textBoxMezeraTextPopis;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Label label16;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaryPodHorni;
		private System.Windows.Forms.Button buttonCaryPodHorni;
		private System.Windows.Forms.Label label17;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaryPodProst;
		private System.Windows.Forms.Button buttonCaryPodProst;
		private System.Windows.Forms.Label label18;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaryPodDolni;
		private System.Windows.Forms.Button buttonCaryPodDolni;
		private System.Windows.Forms.CheckBox checkBoxTrBarvyCaryPod;
		private System.Windows.Forms.Button buttonTrBarvyCaryPod;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox textBoxZoomCaryPod;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox textBoxMezeraCaryPod;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Label label21;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaraLeva;
		private System.Windows.Forms.Button buttonCaraLeva;
		private System.Windows.Forms.Label label22;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaraProst;
		private System.Windows.Forms.Button buttonCaraProst;
		private System.Windows.Forms.Label label23;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaraPrava;
		private System.Windows.Forms.Button buttonCaraPrava;
		private System.Windows.Forms.CheckBox checkBoxKrTranspRovn;
		private System.Windows.Forms.Button buttonBarvyRovn;
		private System.Windows.Forms.CheckBox checkBoxNahrBarvuRovn;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox textBoxZoomCara;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Button buttonPismo;
		private System.Windows.Forms.CheckBox checkBoxNahraditBarvuPismaPartneru;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox textBoxMezeraCaraPodText;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox textBoxMezeraCaraRovnText;
		private System.Windows.Forms.TabPage tabPageKPredkum;
		private System.Windows.Forms.Label label28;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaryNadHorni;
		private System.Windows.Forms.Button buttonCaryNadHorni;
		private System.Windows.Forms.Label label29;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaryNadProst;
		private System.Windows.Forms.Button buttonCaryNadProst;
		private System.Windows.Forms.Label label30;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaryNadDolni;
		private System.Windows.Forms.Button buttonCaryNadDolni;
		private System.Windows.Forms.CheckBox checkBoxKrTranspNad;
		private System.Windows.Forms.CheckBox checkBoxNahraditBarvuNad;
		private System.Windows.Forms.Button buttonBarvyNad;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox textBoxZoomCaryNad;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox textBoxMezeraCaryNad;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Button buttonPismoKPredkum;
		private System.Windows.Forms.CheckBox checkBoxNahraditBarvuPismaKPredkum;
		private System.Windows.Forms.CheckBox checkBoxKrRamKPredkum;
		private System.Windows.Forms.Button buttonRamKPredkum;
		private System.Windows.Forms.CheckBox checkBoxKrPodkladKPredkum;
		private System.Windows.Forms.Button buttonPodkladKPredkum;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox textBoxmezeraNahoreKPredkum;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox textBoxMezeraDoleKPredkum;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.NumericUpDown numericUpDownMezeraOkoloKPredkum;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Label label37;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaraLevaSpec;
		private System.Windows.Forms.Button buttonCaraLevaSpec;
		private System.Windows.Forms.Label label38;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaraProstSpec;
		private System.Windows.Forms.Button buttonCaraProstSpec;
		private System.Windows.Forms.Label label39;
		private Rodokmen2.PictureBoxExport pictureBoxExportCaraPravSpec;
		private System.Windows.Forms.Button buttonCaraPravSpec;
		private System.Windows.Forms.CheckBox checkBoxKrTranspSpec;
		private System.Windows.Forms.CheckBox checkBoxNahrBarvuSpec;
		private System.Windows.Forms.Button buttonBarvySpec;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox textBoxZoomSpec;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox textBoxMezeraCaraSpecOsoba;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.TextBox textBoxWIkonaSpec;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox textBoxHIkonaSpec;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox textBoxMezeraIkonaTextSpec;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Button buttonPismoSpec;
		private System.Windows.Forms.CheckBox checkBoxNahraditBarvuPismaSpec;
		private System.Windows.Forms.CheckBox checkBoxKrRamSpec;
		private System.Windows.Forms.Button buttonRamSpec;
		private System.Windows.Forms.CheckBox checkBoxKrPodkladSpec;
		private System.Windows.Forms.Button buttonPodkladSpec;
		private System.Windows.Forms.CheckBox checkBoxKrJenPodTextSpec;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.NumericUpDown numericUpDownMezeraOkoloSpec;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.CheckBox checkBoxKrRamPozadi;
		private System.Windows.Forms.Button buttonRamPozadi;
		private System.Windows.Forms.CheckBox checkBoxKrPodkladPozadi;
		private System.Windows.Forms.Button buttonPodkladPozadi;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.NumericUpDown numericUpDownMezeryZbyle;
		private System.Windows.Forms.CheckBox checkBoxKreslitNadpis;
		private System.Windows.Forms.Button buttonPismoNadpisu;
		private System.Windows.Forms.CheckBox checkBoxKrRamNadpisu;
		private System.Windows.Forms.Button buttonRamNadpisu;
		private System.Windows.Forms.CheckBox checkBoxKrPodkladNadpisu;
		private System.Windows.Forms.Button buttonPodkladNadpisu;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.NumericUpDown numericUpDownMezeraNadNadpisem;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.NumericUpDown numericUpDownMezeraPodNadpisem;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.NumericUpDown numericUpDownMezeraOkoloNadpisu;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonStorno;
	}
}
