/*
 * Edits one person's relationships on three tabs: partner relationships, special relationships the
 * person takes part in, and the label of the line to the ancestor. The constructor fills two list
 * boxes with VztahListBox items wrapping Vztah objects. Selecting an item makes
 * ZobrazPartnerskyVztah or ZobrazSpecialniVztah load its fields while the nacitam flag is set.
 * After that, every change event writes its control's value straight into the selected Vztah, so
 * the list items hold the edited state and the form has no separate save step. The ancestor tab is
 * only filled in the constructor, and all colour choices go through VyberBarvu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
    /// <summary>
    /// Okno vlastností vztahů osoby. Clovek.VlastVztahu čte po OK přímo jeho seznamy vztahů a prvky
    /// popisku čáry k předkovi, proto jsou veřejné a mají právě tato jména; veřejná jsou i ostatní
    /// vstupní pole, jako u VlastnostiOsoby.
    /// </summary>
    public class VlastnostiVztahu : Form
    {
        // typy v pořadí položek comboBoxTyp; speciální vztah se zde nevybírá
        static readonly TypVztahu[] typy = { TypVztahu.manzelstvi, TypVztahu.rozvedeni, TypVztahu.zasnoubeni,
            TypVztahu.zijiSpolu, TypVztahu.jiny, TypVztahu.vyhozena };

        /// <summary>
        /// Colour of the line to the ancestor while the dialog is open; it starts as
        /// clovek.barvaKPredkum and changes only in buttonBarvaKPredkum_Click, with
        /// panelBarvaKPredkum mirroring it.
        /// </summary>
        public Color barvaVztahuKPredkum;
        // při plnění polí vybraného vztahu se jejich změny nezapisují zpět
        bool nacitam = false;

        // pole podle indexu v hodnotyStr a zobrazit vztahu
        TextBox[] hodnotyPartner;
        /// <summary>
        /// Only three show boxes exist for the four partner values, so hodnotyStr[3] (textBox9) has
        /// no zobrazit flag on this tab.
        /// </summary>
        CheckBox[] zobrazitPartner;
        /// <summary>
        /// The special tab has four value boxes, but its show flags are handled separately by
        /// checkBox5 and checkBox6.
        /// </summary>
        TextBox[] hodnotySpec;

        /// <summary>
        /// InitializeComponent must create the controls before they are gathered into the arrays.
        /// The arrays must exist before the first selection, because setting SelectedIndex already
        /// raises the handlers that index them.
        /// </summary>
        public VlastnostiVztahu(Clovek clovek)
        {
            InitializeComponent();
            Datab databaze = clovek.databaze;

            hodnotyPartner = new TextBox[] { textBox6, textBox7, textBox8, textBox9 };
            zobrazitPartner = new CheckBox[] { checkBox2, checkBox3, checkBox4 };
            hodnotySpec = new TextBox[] { textBox10, textBox11, textBox12, textBox13 };
            Label[] popiskyPartner = { label3, label4, label5, label6 };
            Label[] popiskySpec = { label10, label11, label12, label13 };
            // Both tabs share one caption per value index; the loop assumes
            // Popisky.pocetVlastVztahu is at most 4, the length of both label arrays.
            for (int i = 0; i < Popisky.pocetVlastVztahu; i++)
            {
                popiskyPartner[i].Text = Popisky.vlastVztahu[i];
                popiskySpec[i].Text = Popisky.vlastVztahu[i];
            }

            // Ke každému partnerovi ze skupiny kopie vztahu s ním. Kde vztah ještě není, je nový
            // jako vyhozený, takže se po OK přidá jen tehdy, když mu uživatel vybere typ.
            for (int i = 0; i < clovek.pocetPartneru; i++)
            {
                int partner = clovek.partneri[i];
                // A person listed among their own partners is skipped, so no relationship with
                // oneself is offered.
                if (partner == clovek.cislo)
                    continue;
                Vztah vztah = databaze.existujeVztah(clovek.cislo, partner, false);
                if (vztah == null)
                    vztah = new Vztah(clovek.cislo, partner, TypVztahu.vyhozena, Zarovnani.vlevo);
                // Example: a partner with no stored relationship gets type vyhozena, which
                // comboBoxTyp shows as its last item "žádný (odstranit)".
                listBox2.Items.Add(new VztahListBox(vztah, databaze[partner]));
            }
            // kopie speciálních vztahů, kterých se osoba účastní
            for (int i = 0; i < databaze.vztahy.Count; i++)
            {
                Vztah vztah = (Vztah)databaze.vztahy[i];
                // Only type specialni where the person is either side qualifies, and the other
                // side becomes jiny. The index i is passed to KopirujVztah, so it must stay the
                // position in databaze.vztahy.
                if (vztah.typ == TypVztahu.specialni && (vztah.partner1 == clovek.cislo || vztah.partner2 == clovek.cislo))
                {
                    int jiny = vztah.partner1 == clovek.cislo ? vztah.partner2 : vztah.partner1;
                    listBox1.Items.Add(new VztahListBox(databaze.KopirujVztah(i), databaze[jiny]));
                }
            }
            // Selecting index 0 raises SelectedIndexChanged and already loads the fields. The
            // explicit calls below still matter for an empty list, where no event fires and only
            // they disable the group box.
            if (listBox2.Items.Count > 0)
                listBox2.SelectedIndex = 0;
            if (listBox1.Items.Count > 0)
                listBox1.SelectedIndex = 0;
            ZobrazPartnerskyVztah();
            ZobrazSpecialniVztah();

            // popisek čáry k předkovi
            textBox5.Text = clovek.popisKPredkum;
            checkBox7.Checked = clovek.zobrazitPopisKpredkum;
            textBox4.Text = clovek.poznamkyKPredkum;
            checkBox1.Checked = clovek.zobrazitPoznamkyKPredkum;
            // clovek.zarovnaniKPredkum is used as an index into the three items (nahoře,
            // uprostřed, dole), so it must be between -1 and 2. Any other value makes the ComboBox
            // throw ArgumentOutOfRangeException.
            comboBoxZarovnaniKPredkum.SelectedIndex = clovek.zarovnaniKPredkum;
            barvaVztahuKPredkum = clovek.barvaKPredkum;
            panelBarvaKPredkum.BackColor = barvaVztahuKPredkum;

            // These five are the show boxes of the partner and ancestor tabs; the special tab's
            // two boxes get no tooltip.
            if (Registry.zobrazovatToolTip == true)
            {
                CheckBox[] zobrazit = { checkBox2, checkBox3, checkBox4, checkBox7, checkBox1 };
                for (int i = 0; i < zobrazit.Length; i++)
                    toolTip1.SetToolTip(zobrazit[i], @"Zatržení způsobí zobrazení této položky jako popisku vztahu v rodokmenu");
            }
        }

        /// <summary>
        /// toolTip1 is created with this.components, so disposing components also releases the
        /// tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The item order of comboBoxTyp must match the typy array. Both relationship alignment
        /// combos are cast to Zarovnani by index, so reordering items changes the stored values.
        /// Labels 3-6 and 10-13 get their text in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxTyp = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxZarovnani = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelBarva = new System.Windows.Forms.Panel();
            this.buttonBarva = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxZarovnaniSpec = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panelBarvaSpec = new System.Windows.Forms.Panel();
            this.buttonBarvaSpec = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBoxIkona = new System.Windows.Forms.PictureBox();
            this.buttonIkona = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBoxZarovnaniKPredkum = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panelBarvaKPredkum = new System.Windows.Forms.Panel();
            this.buttonBarvaKPredkum = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonStorno = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIkona)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(504, 352);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.listBox2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(496, 326);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Partnerské vztahy";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.listBox1);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(496, 326);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Speciální vztahy";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonBarvaKPredkum);
            this.tabPage3.Controls.Add(this.panelBarvaKPredkum);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.comboBoxZarovnaniKPredkum);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.checkBox1);
            this.tabPage3.Controls.Add(this.textBox4);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.checkBox7);
            this.tabPage3.Controls.Add(this.textBox5);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(496, 326);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Čára k předkovi";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Text = "Partneři";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(6, 22);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(150, 290);
            this.listBox2.TabIndex = 1;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonBarva);
            this.groupBox1.Controls.Add(this.panelBarva);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.comboBoxZarovnani);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textBox9);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.checkBox4);
            this.groupBox1.Controls.Add(this.textBox8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.textBox7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.textBox6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBoxTyp);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(164, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 310);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vybraný vztah";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Text = "Typ vztahu";
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTyp.FormattingEnabled = true;
            this.comboBoxTyp.Items.AddRange(new object[] {
            "manželství",
            "rozvedení",
            "zasnoubení",
            "žijí spolu",
            "jiný",
            "žádný (odstranit)"});
            this.comboBoxTyp.Location = new System.Drawing.Point(100, 20);
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.Size = new System.Drawing.Size(210, 21);
            this.comboBoxTyp.TabIndex = 1;
            this.comboBoxTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxTyp_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 55);
            this.label3.Name = "label3";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(100, 52);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(140, 20);
            this.textBox6.TabIndex = 3;
            this.textBox6.TextChanged += new System.EventHandler(this.hodnotaPartner_TextChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(248, 54);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(63, 17);
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "zobrazit";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.zobrazitPartner_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 83);
            this.label4.Name = "label4";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(100, 80);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(140, 20);
            this.textBox7.TabIndex = 6;
            this.textBox7.TextChanged += new System.EventHandler(this.hodnotaPartner_TextChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(248, 82);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(63, 17);
            this.checkBox3.TabIndex = 7;
            this.checkBox3.Text = "zobrazit";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.zobrazitPartner_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 111);
            this.label5.Name = "label5";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(100, 108);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(140, 20);
            this.textBox8.TabIndex = 9;
            this.textBox8.TextChanged += new System.EventHandler(this.hodnotaPartner_TextChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(248, 110);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(63, 17);
            this.checkBox4.TabIndex = 10;
            this.checkBox4.Text = "zobrazit";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.zobrazitPartner_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 139);
            this.label6.Name = "label6";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(100, 136);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(210, 20);
            this.textBox9.TabIndex = 12;
            this.textBox9.TextChanged += new System.EventHandler(this.hodnotaPartner_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 171);
            this.label7.Name = "label7";
            this.label7.Text = "Zarovnání";
            // 
            // comboBoxZarovnani
            // 
            this.comboBoxZarovnani.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZarovnani.FormattingEnabled = true;
            this.comboBoxZarovnani.Items.AddRange(new object[] {
            "vlevo",
            "na střed",
            "vpravo"});
            this.comboBoxZarovnani.Location = new System.Drawing.Point(100, 168);
            this.comboBoxZarovnani.Name = "comboBoxZarovnani";
            this.comboBoxZarovnani.Size = new System.Drawing.Size(140, 21);
            this.comboBoxZarovnani.TabIndex = 14;
            this.comboBoxZarovnani.SelectedIndexChanged += new System.EventHandler(this.comboBoxZarovnani_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 201);
            this.label8.Name = "label8";
            this.label8.Text = "Barva";
            // 
            // panelBarva
            // 
            this.panelBarva.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBarva.Location = new System.Drawing.Point(100, 197);
            this.panelBarva.Name = "panelBarva";
            this.panelBarva.Size = new System.Drawing.Size(40, 21);
            this.panelBarva.TabIndex = 16;
            // 
            // buttonBarva
            // 
            this.buttonBarva.Location = new System.Drawing.Point(148, 196);
            this.buttonBarva.Name = "buttonBarva";
            this.buttonBarva.Size = new System.Drawing.Size(92, 23);
            this.buttonBarva.TabIndex = 17;
            this.buttonBarva.Text = "Změnit...";
            this.buttonBarva.UseVisualStyleBackColor = true;
            this.buttonBarva.Click += new System.EventHandler(this.buttonBarva_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 6);
            this.label9.Name = "label9";
            this.label9.Text = "Speciální vztahy s osobou";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(6, 22);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(150, 290);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonIkona);
            this.groupBox2.Controls.Add(this.pictureBoxIkona);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.buttonBarvaSpec);
            this.groupBox2.Controls.Add(this.panelBarvaSpec);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.comboBoxZarovnaniSpec);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.checkBox6);
            this.groupBox2.Controls.Add(this.checkBox5);
            this.groupBox2.Controls.Add(this.textBox13);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.textBox12);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.textBox11);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.textBox10);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(164, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(324, 310);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Vybraný vztah";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 27);
            this.label10.Name = "label10";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(100, 24);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(210, 20);
            this.textBox10.TabIndex = 1;
            this.textBox10.TextChanged += new System.EventHandler(this.hodnotaSpec_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 55);
            this.label11.Name = "label11";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(100, 52);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(210, 20);
            this.textBox11.TabIndex = 3;
            this.textBox11.TextChanged += new System.EventHandler(this.hodnotaSpec_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 83);
            this.label12.Name = "label12";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(100, 80);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(210, 20);
            this.textBox12.TabIndex = 5;
            this.textBox12.TextChanged += new System.EventHandler(this.hodnotaSpec_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 111);
            this.label13.Name = "label13";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(100, 108);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(210, 20);
            this.textBox13.TabIndex = 7;
            this.textBox13.TextChanged += new System.EventHandler(this.hodnotaSpec_TextChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(100, 138);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(92, 17);
            this.checkBox5.TabIndex = 8;
            this.checkBox5.Text = "Zobrazit čáru";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(210, 138);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(98, 17);
            this.checkBox6.TabIndex = 9;
            this.checkBox6.Text = "Zobrazit ikonu";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 171);
            this.label14.Name = "label14";
            this.label14.Text = "Zarovnání";
            // 
            // comboBoxZarovnaniSpec
            // 
            this.comboBoxZarovnaniSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZarovnaniSpec.FormattingEnabled = true;
            this.comboBoxZarovnaniSpec.Items.AddRange(new object[] {
            "vlevo",
            "na střed",
            "vpravo"});
            this.comboBoxZarovnaniSpec.Location = new System.Drawing.Point(100, 168);
            this.comboBoxZarovnaniSpec.Name = "comboBoxZarovnaniSpec";
            this.comboBoxZarovnaniSpec.Size = new System.Drawing.Size(140, 21);
            this.comboBoxZarovnaniSpec.TabIndex = 11;
            this.comboBoxZarovnaniSpec.SelectedIndexChanged += new System.EventHandler(this.comboBoxZarovnaniSpec_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 201);
            this.label15.Name = "label15";
            this.label15.Text = "Barva";
            // 
            // panelBarvaSpec
            // 
            this.panelBarvaSpec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBarvaSpec.Location = new System.Drawing.Point(100, 197);
            this.panelBarvaSpec.Name = "panelBarvaSpec";
            this.panelBarvaSpec.Size = new System.Drawing.Size(40, 21);
            this.panelBarvaSpec.TabIndex = 13;
            // 
            // buttonBarvaSpec
            // 
            this.buttonBarvaSpec.Location = new System.Drawing.Point(148, 196);
            this.buttonBarvaSpec.Name = "buttonBarvaSpec";
            this.buttonBarvaSpec.Size = new System.Drawing.Size(92, 23);
            this.buttonBarvaSpec.TabIndex = 14;
            this.buttonBarvaSpec.Text = "Změnit...";
            this.buttonBarvaSpec.UseVisualStyleBackColor = true;
            this.buttonBarvaSpec.Click += new System.EventHandler(this.buttonBarvaSpec_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 231);
            this.label16.Name = "label16";
            this.label16.Text = "Ikona";
            // 
            // pictureBoxIkona
            // 
            this.pictureBoxIkona.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxIkona.Location = new System.Drawing.Point(100, 228);
            this.pictureBoxIkona.Name = "pictureBoxIkona";
            this.pictureBoxIkona.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxIkona.TabIndex = 16;
            this.pictureBoxIkona.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxIkona.TabStop = false;
            // 
            // buttonIkona
            // 
            this.buttonIkona.Location = new System.Drawing.Point(156, 228);
            this.buttonIkona.Name = "buttonIkona";
            this.buttonIkona.Size = new System.Drawing.Size(154, 23);
            this.buttonIkona.TabIndex = 17;
            this.buttonIkona.Text = "Načíst ze souboru...";
            this.buttonIkona.UseVisualStyleBackColor = true;
            this.buttonIkona.Click += new System.EventHandler(this.buttonIkona_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 15);
            this.label17.Name = "label17";
            this.label17.Text = "Popisek";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(100, 12);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(300, 20);
            this.textBox5.TabIndex = 1;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(408, 14);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(63, 17);
            this.checkBox7.TabIndex = 2;
            this.checkBox7.Text = "zobrazit";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 43);
            this.label18.Name = "label18";
            this.label18.Text = "Poznámky";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(100, 40);
            this.textBox4.Multiline = true;
            this.textBox4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(300, 80);
            this.textBox4.TabIndex = 4;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(408, 42);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(63, 17);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "zobrazit";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 135);
            this.label19.Name = "label19";
            this.label19.Text = "Zarovnání";
            // 
            // comboBoxZarovnaniKPredkum
            // 
            this.comboBoxZarovnaniKPredkum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZarovnaniKPredkum.FormattingEnabled = true;
            this.comboBoxZarovnaniKPredkum.Items.AddRange(new object[] {
            "nahoře",
            "uprostřed",
            "dole"});
            this.comboBoxZarovnaniKPredkum.Location = new System.Drawing.Point(100, 132);
            this.comboBoxZarovnaniKPredkum.Name = "comboBoxZarovnaniKPredkum";
            this.comboBoxZarovnaniKPredkum.Size = new System.Drawing.Size(140, 21);
            this.comboBoxZarovnaniKPredkum.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 165);
            this.label20.Name = "label20";
            this.label20.Text = "Barva";
            // 
            // panelBarvaKPredkum
            // 
            this.panelBarvaKPredkum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBarvaKPredkum.Location = new System.Drawing.Point(100, 161);
            this.panelBarvaKPredkum.Name = "panelBarvaKPredkum";
            this.panelBarvaKPredkum.Size = new System.Drawing.Size(40, 21);
            this.panelBarvaKPredkum.TabIndex = 9;
            // 
            // buttonBarvaKPredkum
            // 
            this.buttonBarvaKPredkum.Location = new System.Drawing.Point(148, 160);
            this.buttonBarvaKPredkum.Name = "buttonBarvaKPredkum";
            this.buttonBarvaKPredkum.Size = new System.Drawing.Size(92, 23);
            this.buttonBarvaKPredkum.TabIndex = 10;
            this.buttonBarvaKPredkum.Text = "Změnit...";
            this.buttonBarvaKPredkum.UseVisualStyleBackColor = true;
            this.buttonBarvaKPredkum.Click += new System.EventHandler(this.buttonBarvaKPredkum_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(356, 368);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonStorno
            // 
            this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStorno.Location = new System.Drawing.Point(437, 368);
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.Size = new System.Drawing.Size(75, 23);
            this.buttonStorno.TabIndex = 2;
            this.buttonStorno.Text = "Storno";
            this.buttonStorno.UseVisualStyleBackColor = true;
            // 
            // VlastnostiVztahu
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonStorno;
            this.ClientSize = new System.Drawing.Size(520, 399);
            this.Controls.Add(this.buttonStorno);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VlastnostiVztahu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vlastnosti vztahů";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIkona)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comboBoxTyp;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox6;
        public System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBox7;
        public System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox textBox8;
        public System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox comboBoxZarovnani;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelBarva;
        public System.Windows.Forms.Button buttonBarva;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox textBox13;
        public System.Windows.Forms.CheckBox checkBox5;
        public System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.ComboBox comboBoxZarovnaniSpec;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panelBarvaSpec;
        public System.Windows.Forms.Button buttonBarvaSpec;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pictureBoxIkona;
        public System.Windows.Forms.Button buttonIkona;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox textBox5;
        public System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.ComboBox comboBoxZarovnaniKPredkum;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panelBarvaKPredkum;
        public System.Windows.Forms.Button buttonBarvaKPredkum;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonStorno;
        private System.Windows.Forms.ToolTip toolTip1;

        // Barvu vybírá ColorDialog s vlastními barvami programu, které si po výběru zase uloží.
        bool VyberBarvu(ref Color barva)
        {
            // The dialog opens at the current colour, with the program's stored custom colours.
            ColorDialog dialog = new ColorDialog();
            dialog.CustomColors = Registry.vlastniBarvy;
            dialog.Color = barva;
            // On cancel, neither barva nor Registry.vlastniBarvy changes, and false tells the
            // caller not to refresh its colour panel.
            if (dialog.ShowDialog() != DialogResult.OK)
                return false;
            Registry.vlastniBarvy = dialog.CustomColors;
            barva = dialog.Color;
            return true;
        }

        #region Partnerske vztahy

        /// <summary>
        /// With no selection the cast yields null and .vztah throws. Callers reach this only while
        /// groupBox1 is enabled, which ZobrazPartnerskyVztah ties to a selection.
        /// </summary>
        Vztah VybranyPartnersky()
        {
            return ((VztahListBox)listBox2.SelectedItem).vztah;
        }

        // naplní pole vybraného partnerského vztahu
        void ZobrazPartnerskyVztah()
        {
            nacitam = true;
            // A disabled group box keeps the user from firing handlers that would call
            // VybranyPartnersky with nothing selected.
            groupBox1.Enabled = listBox2.SelectedItem != null;
            if (listBox2.SelectedItem != null)
            {
                Vztah vztah = VybranyPartnersky();
                // Array.IndexOf gives -1 for a type missing from typy, which clears the combo.
                // That -1 would make comboBoxTyp_SelectedIndexChanged read typy[-1], one reason
                // nacitam must be set here.
                comboBoxTyp.SelectedIndex = Array.IndexOf(typy, vztah.typ);
                // Box i shows hodnotyStr[i], so the Vztah needs at least four values and three
                // show flags.
                for (int i = 0; i < hodnotyPartner.Length; i++)
                    hodnotyPartner[i].Text = vztah.hodnotyStr[i];
                for (int i = 0; i < zobrazitPartner.Length; i++)
                    zobrazitPartner[i].Checked = vztah.zobrazit[i];
                // The enum's numeric values are used directly as item positions 0-2 ("vlevo", "na
                // střed", "vpravo").
                comboBoxZarovnani.SelectedIndex = (int)vztah.zarovnani;
                panelBarva.BackColor = vztah.barva;
                // Called while loading so that the end-date fields follow the loaded type.
                PovolZanik();
            }
            nacitam = false;
        }

        // datum zániku má jen rozvedení (VlastVztahu ho u ostatních typů maže)
        void PovolZanik()
        {
            // Example: type rozvedeni enables textBox7 and checkBox3, i.e. hodnotyStr[1] and
            // zobrazit[1]. Any other type disables both but leaves their values in the Vztah.
            bool rozvedeni = VybranyPartnersky().typ == TypVztahu.rozvedeni;
            textBox7.Enabled = rozvedeni;
            checkBox3.Enabled = rozvedeni;
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZobrazPartnerskyVztah();
        }

        private void comboBoxTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (nacitam)
                return;
            // Example: choosing the last item, index 5, stores vyhozena, the type a new partner
            // entry starts with.
            VybranyPartnersky().typ = typy[comboBoxTyp.SelectedIndex];
            PovolZanik();
        }

        private void hodnotaPartner_TextChanged(object sender, EventArgs e)
        {
            if (nacitam)
                return;
            // One handler serves all four boxes, and the sender's position picks the value; for
            // example, textBox8 is hodnotyPartner[2] and writes hodnotyStr[2].
            int i = Array.IndexOf(hodnotyPartner, sender);
            VybranyPartnersky().hodnotyStr[i] = hodnotyPartner[i].Text;
        }

        private void zobrazitPartner_CheckedChanged(object sender, EventArgs e)
        {
            if (nacitam)
                return;
            // Same scheme for the three show boxes; for example, checkBox4 writes zobrazit[2].
            int i = Array.IndexOf(zobrazitPartner, sender);
            VybranyPartnersky().zobrazit[i] = zobrazitPartner[i].Checked;
        }

        private void comboBoxZarovnani_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (nacitam)
                return;
            // The item index is cast back to Zarovnani, the reverse of the load in
            // ZobrazPartnerskyVztah.
            VybranyPartnersky().zarovnani = (Zarovnani)comboBoxZarovnani.SelectedIndex;
        }

        private void buttonBarva_Click(object sender, EventArgs e)
        {
            Vztah vztah = VybranyPartnersky();
            // ref passes the field of the selected Vztah itself, so OK in the colour dialog writes
            // the new colour into the relationship, and only then is the panel refreshed.
            if (VyberBarvu(ref vztah.barva))
                panelBarva.BackColor = vztah.barva;
        }

        #endregion

        #region Specialni vztahy

        Vztah VybranySpecialni()
        {
            // Same contract as VybranyPartnersky, with listBox1 and groupBox2 in place of listBox2
            // and groupBox1.
            return ((VztahListBox)listBox1.SelectedItem).vztah;
        }

        // naplní pole vybraného speciálního vztahu; zobrazit[0] je čára, zobrazit[1] ikona
        void ZobrazSpecialniVztah()
        {
            nacitam = true;
            // With no selection, groupBox2 stays disabled, so its handlers cannot call
            // VybranySpecialni.
            groupBox2.Enabled = listBox1.SelectedItem != null;
            if (listBox1.SelectedItem != null)
            {
                Vztah vztah = VybranySpecialni();
                for (int i = 0; i < hodnotySpec.Length; i++)
                    hodnotySpec[i].Text = vztah.hodnotyStr[i];
                checkBox5.Checked = vztah.zobrazit[0];
                checkBox6.Checked = vztah.zobrazit[1];
                comboBoxZarovnaniSpec.SelectedIndex = (int)vztah.zarovnani;
                panelBarvaSpec.BackColor = vztah.barva;
                // The preview is taken from the relationship's icon each time the selection
                // changes, so it always shows the selected item.
                pictureBoxIkona.Image = vztah.ikona.GetObr();
            }
            nacitam = false;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZobrazSpecialniVztah();
        }

        private void hodnotaSpec_TextChanged(object sender, EventArgs e)
        {
            if (nacitam)
                return;
            int i = Array.IndexOf(hodnotySpec, sender);
            VybranySpecialni().hodnotyStr[i] = hodnotySpec[i].Text;
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (nacitam)
                return;
            VybranySpecialni().zobrazit[0] = checkBox5.Checked;
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (nacitam)
                return;
            VybranySpecialni().zobrazit[1] = checkBox6.Checked;
        }

        private void comboBoxZarovnaniSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (nacitam)
                return;
            VybranySpecialni().zarovnani = (Zarovnani)comboBoxZarovnaniSpec.SelectedIndex;
        }

        private void buttonBarvaSpec_Click(object sender, EventArgs e)
        {
            Vztah vztah = VybranySpecialni();
            if (VyberBarvu(ref vztah.barva))
                panelBarvaSpec.BackColor = vztah.barva;
        }

        private void buttonIkona_Click(object sender, EventArgs e)
        {
            OpenFileDialog soubor = new OpenFileDialog();
            // Only image extensions are offered; on cancel the icon stays unchanged.
            soubor.Filter = "Obrázky (*.jpg, *.jpeg, *.bmp, *.gif, *.png, *.tif, *.tiff)|*.jpg; *.jpeg; *.bmp; *.gif; *.png; *.tif; *.tiff";
            if (soubor.ShowDialog() == DialogResult.OK)
            {
                // A new Obrazek replaces the relationship's icon, and the preview is then read
                // from that new object.
                VybranySpecialni().ikona = new Obrazek(soubor.FileName, true);
                pictureBoxIkona.Image = VybranySpecialni().ikona.GetObr();
            }
        }

        #endregion

        private void buttonBarvaKPredkum_Click(object sender, EventArgs e)
        {
            // Unlike the partner and special colours, this one is kept in a form field, because
            // the ancestor tab has no Vztah object behind it.
            if (VyberBarvu(ref barvaVztahuKPredkum))
                panelBarvaKPredkum.BackColor = barvaVztahuKPredkum;
        }
    }
}
