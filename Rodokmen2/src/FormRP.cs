/*
 * Runs the MDI main window of a family-tree editor: it builds the menus and two toolbars, and each
 * command finds the active FormChild and hands the work to that child's databaze, soubory or
 * selected Clovek. The menu item and its toolbar twin share one Click handler, so each command's
 * behavior lives in a single place. One Vlastnosti window and one Navigator window are created
 * here and shared by every tree window. On load their positions, visibility and toolbar visibility
 * come from Registry. The menu handlers write each toggle back into Registry, and Registry.Uloz
 * runs only when closing actually proceeds. When no tree window is open, NastavDostupnostRodokmenu
 * disables everything except creating or opening a tree; when one is active, FormChild enables the
 * rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
    /// <summary>
    /// Hlavní okno MDI. Nabídky a panely nástrojů jen volají kód aktivního rodokmenu (FormChild).
    /// Členy, na které sahají Datab, ContextMenuClovekLide a Soubory, musí mít tato jména a být
    /// veřejné.
    /// </summary>
    public class FormRP : Form
    {
        /// <summary>
        /// Single property window shared by all tree windows. It is owned by this form, so it stays
        /// above it and minimizes with it. It is refreshed through Prepis when no tree is left or
        /// options change.
        /// </summary>
        public Vlastnosti vlast;
        /// <summary>
        /// Single navigator window shared by all tree windows, owned by this form like vlast and
        /// redrawn through Prekresli when the last tree closes.
        /// </summary>
        public Navigator navi;

        public FormRP()
        {
            // InitializeComponent sets IsMdiContainer, which creates the MdiClient control; the
            // search below only finds it after this call.
            InitializeComponent();
            // The MdiClient is not a named field, so it is found by type among Controls to hook
            // its ControlRemoved event.
            foreach (Control control in Controls)
                if (control is MdiClient)
                    control.ControlRemoved += new ControlEventHandler(mdiClient_ControlRemoved);

            // Only toolbars and their menu check marks are touched here; vlast and navi do not
            // exist yet.
            ZobrazitPanelyNastroju();

            // Created here but positioned and shown only in FormRP_Load, once the main window's
            // Right and Top are known.
            vlast = new Vlastnosti();
            vlast.Owner = this;
            navi = new Navigator();
            navi.Owner = this;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null because no designer component uses it, so only the base
            // disposal runs in practice.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Many edit and person commands start with Enabled false and are switched
        /// on later, while Nový and Otevřít are never disabled by this form. Each toolbar button
        /// subscribes to the same handler as its menu twin. Ctrl+Enter, Enter and Alt+F4 are only
        /// ShortcutKeyDisplayString texts, so the menu shows them without binding them.
        /// MdiWindowListItem makes Okno list the open tree windows automatically.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.souborToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novýToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otevřítToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otevřítJenKeČteníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uložitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uložitJakoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportovatDoObrázkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zavřítToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.úpravyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zpětToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vpředToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.vyjmoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopírovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vložitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odstranitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.vybratVšeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.člověkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novýMužToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nováŽenaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.přidatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rodičeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partneraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.synaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dceruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zvířeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bratraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sestruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.určitVztahToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kPředkoviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kPartneroviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speciálníSpojitPartneryČárouToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speciálníSpojitPartneryZnakemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.přemístitSpeciálníVztahToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odebratVztahToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kPředkoviToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.kPartnerůmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speciálníVztahToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.velikostTučněToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nejmenšíToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menšíToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normálníToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.většíToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.největšíToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tučněToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.jednoducháZměnaÚdajůToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlastnostiVztahůToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlastnostiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.přiblížitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oddálitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.navigátorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlastnostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.panelStandardníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelČlověkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nástrojeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.možnostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oknoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nápovědaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oAplikaciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton22 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton23 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton27 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton3 = new System.Windows.Forms.ToolStripSplitButton();
            this.nejmenšíToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menšíToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.normálníToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.většíToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.největšíToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.souborToolStripMenuItem,
            this.úpravyToolStripMenuItem,
            this.člověkToolStripMenuItem,
            this.zobrazitToolStripMenuItem,
            this.nástrojeToolStripMenuItem,
            this.oknoToolStripMenuItem,
            this.nápovědaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.oknoToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // souborToolStripMenuItem
            // 
            this.souborToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novýToolStripMenuItem,
            this.otevřítToolStripMenuItem,
            this.otevřítJenKeČteníToolStripMenuItem,
            this.toolStripSeparator1,
            this.uložitToolStripMenuItem,
            this.uložitJakoToolStripMenuItem,
            this.toolStripSeparator2,
            this.exportovatDoObrázkuToolStripMenuItem,
            this.tiskToolStripMenuItem,
            this.toolStripSeparator3,
            this.zavřítToolStripMenuItem,
            this.konecToolStripMenuItem});
            this.souborToolStripMenuItem.Name = "souborToolStripMenuItem";
            this.souborToolStripMenuItem.Text = "&Soubor";
            // 
            // novýToolStripMenuItem
            // 
            this.novýToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.NewDocumentHS;
            this.novýToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.novýToolStripMenuItem.Name = "novýToolStripMenuItem";
            this.novýToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.novýToolStripMenuItem.Text = "&Nový";
            this.novýToolStripMenuItem.Click += new System.EventHandler(this.novýToolStripMenuItem_Click);
            // 
            // otevřítToolStripMenuItem
            // 
            this.otevřítToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.openHS;
            this.otevřítToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.otevřítToolStripMenuItem.Name = "otevřítToolStripMenuItem";
            this.otevřítToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.otevřítToolStripMenuItem.Text = "&Otevřít...";
            this.otevřítToolStripMenuItem.Click += new System.EventHandler(this.otevřítToolStripMenuItem_Click);
            // 
            // otevřítJenKeČteníToolStripMenuItem
            // 
            this.otevřítJenKeČteníToolStripMenuItem.Name = "otevřítJenKeČteníToolStripMenuItem";
            this.otevřítJenKeČteníToolStripMenuItem.Text = "Otevřít jen ke čtení...";
            this.otevřítJenKeČteníToolStripMenuItem.Click += new System.EventHandler(this.otevřítJenKeČteníToolStripMenuItem_Click);
            // 
            // uložitToolStripMenuItem
            // 
            this.uložitToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.saveHS;
            this.uložitToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uložitToolStripMenuItem.Name = "uložitToolStripMenuItem";
            this.uložitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.uložitToolStripMenuItem.Text = "&Uložit";
            this.uložitToolStripMenuItem.Click += new System.EventHandler(this.uložitToolStripMenuItem_Click);
            // 
            // uložitJakoToolStripMenuItem
            // 
            this.uložitJakoToolStripMenuItem.Name = "uložitJakoToolStripMenuItem";
            this.uložitJakoToolStripMenuItem.Text = "Uložit &jako...";
            this.uložitJakoToolStripMenuItem.Click += new System.EventHandler(this.uložitJakoToolStripMenuItem_Click);
            // 
            // exportovatDoObrázkuToolStripMenuItem
            // 
            this.exportovatDoObrázkuToolStripMenuItem.Name = "exportovatDoObrázkuToolStripMenuItem";
            this.exportovatDoObrázkuToolStripMenuItem.Text = "&Exportovat do obrázku...";
            this.exportovatDoObrázkuToolStripMenuItem.Click += new System.EventHandler(this.exportovatDoObrázkuToolStripMenuItem_Click);
            // 
            // tiskToolStripMenuItem
            // 
            this.tiskToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.PrintHS;
            this.tiskToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tiskToolStripMenuItem.Name = "tiskToolStripMenuItem";
            this.tiskToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.tiskToolStripMenuItem.Text = "&Tisk...";
            this.tiskToolStripMenuItem.Click += new System.EventHandler(this.tiskToolStripMenuItem_Click);
            // 
            // zavřítToolStripMenuItem
            // 
            this.zavřítToolStripMenuItem.Name = "zavřítToolStripMenuItem";
            this.zavřítToolStripMenuItem.Text = "&Zavřít";
            this.zavřítToolStripMenuItem.Click += new System.EventHandler(this.zavřítToolStripMenuItem_Click);
            // 
            // konecToolStripMenuItem
            // 
            this.konecToolStripMenuItem.Name = "konecToolStripMenuItem";
            this.konecToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F4";
            this.konecToolStripMenuItem.Text = "&Konec";
            this.konecToolStripMenuItem.Click += new System.EventHandler(this.konecToolStripMenuItem_Click);
            // 
            // úpravyToolStripMenuItem
            // 
            this.úpravyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zpětToolStripMenuItem,
            this.vpředToolStripMenuItem,
            this.toolStripSeparator4,
            this.vyjmoutToolStripMenuItem,
            this.kopírovatToolStripMenuItem,
            this.vložitToolStripMenuItem,
            this.odstranitToolStripMenuItem,
            this.toolStripSeparator5,
            this.vybratVšeToolStripMenuItem});
            this.úpravyToolStripMenuItem.Name = "úpravyToolStripMenuItem";
            this.úpravyToolStripMenuItem.Text = "Ú&pravy";
            // 
            // zpětToolStripMenuItem
            // 
            this.zpětToolStripMenuItem.Enabled = false;
            this.zpětToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.Edit_UndoHS;
            this.zpětToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zpětToolStripMenuItem.Name = "zpětToolStripMenuItem";
            this.zpětToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.zpětToolStripMenuItem.Text = "&Zpět";
            this.zpětToolStripMenuItem.Click += new System.EventHandler(this.zpětToolStripMenuItem_Click);
            // 
            // vpředToolStripMenuItem
            // 
            this.vpředToolStripMenuItem.Enabled = false;
            this.vpředToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.Edit_RedoHS;
            this.vpředToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vpředToolStripMenuItem.Name = "vpředToolStripMenuItem";
            this.vpředToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.vpředToolStripMenuItem.Text = "&Vpřed";
            this.vpředToolStripMenuItem.Click += new System.EventHandler(this.vpředToolStripMenuItem_Click);
            // 
            // vyjmoutToolStripMenuItem
            // 
            this.vyjmoutToolStripMenuItem.Enabled = false;
            this.vyjmoutToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.CutHS;
            this.vyjmoutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.vyjmoutToolStripMenuItem.Name = "vyjmoutToolStripMenuItem";
            this.vyjmoutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.vyjmoutToolStripMenuItem.Text = "Vy&jmout";
            this.vyjmoutToolStripMenuItem.Click += new System.EventHandler(this.vyjmoutToolStripMenuItem_Click);
            // 
            // kopírovatToolStripMenuItem
            // 
            this.kopírovatToolStripMenuItem.Enabled = false;
            this.kopírovatToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.CopyHS;
            this.kopírovatToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.kopírovatToolStripMenuItem.Name = "kopírovatToolStripMenuItem";
            this.kopírovatToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.kopírovatToolStripMenuItem.Text = "&Kopírovat";
            this.kopírovatToolStripMenuItem.Click += new System.EventHandler(this.kopírovatToolStripMenuItem_Click);
            // 
            // vložitToolStripMenuItem
            // 
            this.vložitToolStripMenuItem.Enabled = false;
            this.vložitToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.PasteHS;
            this.vložitToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.vložitToolStripMenuItem.Name = "vložitToolStripMenuItem";
            this.vložitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.vložitToolStripMenuItem.Text = "&Vložit";
            this.vložitToolStripMenuItem.Click += new System.EventHandler(this.vložitToolStripMenuItem_Click);
            // 
            // odstranitToolStripMenuItem
            // 
            this.odstranitToolStripMenuItem.Enabled = false;
            this.odstranitToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.DeleteHS;
            this.odstranitToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.odstranitToolStripMenuItem.Name = "odstranitToolStripMenuItem";
            this.odstranitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.odstranitToolStripMenuItem.Text = "&Odstranit";
            this.odstranitToolStripMenuItem.Click += new System.EventHandler(this.odstranitToolStripMenuItem_Click);
            // 
            // vybratVšeToolStripMenuItem
            // 
            this.vybratVšeToolStripMenuItem.Name = "vybratVšeToolStripMenuItem";
            this.vybratVšeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.vybratVšeToolStripMenuItem.Text = "Vybrat &vše";
            this.vybratVšeToolStripMenuItem.Click += new System.EventHandler(this.vybratVšeToolStripMenuItem_Click);
            // 
            // člověkToolStripMenuItem
            // 
            this.člověkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novýMužToolStripMenuItem,
            this.nováŽenaToolStripMenuItem,
            this.toolStripSeparator6,
            this.přidatToolStripMenuItem,
            this.určitVztahToolStripMenuItem,
            this.přemístitSpeciálníVztahToolStripMenuItem,
            this.odebratVztahToolStripMenuItem,
            this.toolStripSeparator7,
            this.velikostTučněToolStripMenuItem,
            this.toolStripSeparator9,
            this.jednoducháZměnaÚdajůToolStripMenuItem,
            this.vlastnostiVztahůToolStripMenuItem,
            this.vlastnostiToolStripMenuItem1});
            this.člověkToolStripMenuItem.Name = "člověkToolStripMenuItem";
            this.člověkToolStripMenuItem.Text = "Č&lověk";
            // 
            // novýMužToolStripMenuItem
            // 
            this.novýMužToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.novyMuz;
            this.novýMužToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.novýMužToolStripMenuItem.Name = "novýMužToolStripMenuItem";
            this.novýMužToolStripMenuItem.Text = "Nový &muž";
            this.novýMužToolStripMenuItem.Click += new System.EventHandler(this.novýMužToolStripMenuItem_Click);
            // 
            // nováŽenaToolStripMenuItem
            // 
            this.nováŽenaToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.novaZena;
            this.nováŽenaToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.nováŽenaToolStripMenuItem.Name = "nováŽenaToolStripMenuItem";
            this.nováŽenaToolStripMenuItem.Text = "Nová ž&ena";
            this.nováŽenaToolStripMenuItem.Click += new System.EventHandler(this.nováŽenaToolStripMenuItem_Click);
            // 
            // přidatToolStripMenuItem
            // 
            this.přidatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rodičeToolStripMenuItem,
            this.partneraToolStripMenuItem,
            this.synaToolStripMenuItem,
            this.dceruToolStripMenuItem,
            this.zvířeToolStripMenuItem,
            this.bratraToolStripMenuItem,
            this.sestruToolStripMenuItem});
            this.přidatToolStripMenuItem.Enabled = false;
            this.přidatToolStripMenuItem.Name = "přidatToolStripMenuItem";
            this.přidatToolStripMenuItem.Text = "&Přidat";
            // 
            // rodičeToolStripMenuItem
            // 
            this.rodičeToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.noviRodice;
            this.rodičeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.rodičeToolStripMenuItem.Name = "rodičeToolStripMenuItem";
            this.rodičeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.R)));
            this.rodičeToolStripMenuItem.Text = "&Rodiče";
            this.rodičeToolStripMenuItem.Click += new System.EventHandler(this.rodičeToolStripMenuItem_Click);
            // 
            // partneraToolStripMenuItem
            // 
            this.partneraToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.novyPartner;
            this.partneraToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.partneraToolStripMenuItem.Name = "partneraToolStripMenuItem";
            this.partneraToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.P)));
            this.partneraToolStripMenuItem.Text = "&Partnera / partnerku";
            this.partneraToolStripMenuItem.Click += new System.EventHandler(this.partneraToolStripMenuItem_Click);
            // 
            // synaToolStripMenuItem
            // 
            this.synaToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.novySyn;
            this.synaToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.synaToolStripMenuItem.Name = "synaToolStripMenuItem";
            this.synaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S)));
            this.synaToolStripMenuItem.Text = "&Syna";
            this.synaToolStripMenuItem.Click += new System.EventHandler(this.synaToolStripMenuItem_Click);
            // 
            // dceruToolStripMenuItem
            // 
            this.dceruToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.novaDcera;
            this.dceruToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.dceruToolStripMenuItem.Name = "dceruToolStripMenuItem";
            this.dceruToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.D)));
            this.dceruToolStripMenuItem.Text = "&Dceru";
            this.dceruToolStripMenuItem.Click += new System.EventHandler(this.dceruToolStripMenuItem_Click);
            // 
            // zvířeToolStripMenuItem
            // 
            this.zvířeToolStripMenuItem.Name = "zvířeToolStripMenuItem";
            this.zvířeToolStripMenuItem.Text = "&Zvíře";
            this.zvířeToolStripMenuItem.Click += new System.EventHandler(this.zvířeToolStripMenuItem_Click);
            // 
            // bratraToolStripMenuItem
            // 
            this.bratraToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.novyBratr;
            this.bratraToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.bratraToolStripMenuItem.Name = "bratraToolStripMenuItem";
            this.bratraToolStripMenuItem.Text = "&Bratra";
            this.bratraToolStripMenuItem.Click += new System.EventHandler(this.bratraToolStripMenuItem_Click);
            // 
            // sestruToolStripMenuItem
            // 
            this.sestruToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.novaSestra;
            this.sestruToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.sestruToolStripMenuItem.Name = "sestruToolStripMenuItem";
            this.sestruToolStripMenuItem.Text = "S&estru";
            this.sestruToolStripMenuItem.Click += new System.EventHandler(this.sestruToolStripMenuItem_Click);
            // 
            // určitVztahToolStripMenuItem
            // 
            this.určitVztahToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kPředkoviToolStripMenuItem,
            this.kPartneroviToolStripMenuItem,
            this.speciálníSpojitPartneryČárouToolStripMenuItem,
            this.speciálníSpojitPartneryZnakemToolStripMenuItem});
            this.určitVztahToolStripMenuItem.Enabled = false;
            this.určitVztahToolStripMenuItem.Name = "určitVztahToolStripMenuItem";
            this.určitVztahToolStripMenuItem.Text = "&Určit vztah";
            // 
            // kPředkoviToolStripMenuItem
            // 
            this.kPředkoviToolStripMenuItem.Name = "kPředkoviToolStripMenuItem";
            this.kPředkoviToolStripMenuItem.Text = "K &předkovi...";
            this.kPředkoviToolStripMenuItem.Click += new System.EventHandler(this.kPředkoviToolStripMenuItem_Click);
            // 
            // kPartneroviToolStripMenuItem
            // 
            this.kPartneroviToolStripMenuItem.Name = "kPartneroviToolStripMenuItem";
            this.kPartneroviToolStripMenuItem.Text = "K p&artnerovi...";
            this.kPartneroviToolStripMenuItem.Click += new System.EventHandler(this.kPartneroviToolStripMenuItem_Click);
            // 
            // speciálníSpojitPartneryČárouToolStripMenuItem
            // 
            this.speciálníSpojitPartneryČárouToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.cara;
            this.speciálníSpojitPartneryČárouToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.speciálníSpojitPartneryČárouToolStripMenuItem.Name = "speciálníSpojitPartneryČárouToolStripMenuItem";
            this.speciálníSpojitPartneryČárouToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.L)));
            this.speciálníSpojitPartneryČárouToolStripMenuItem.Text = "Speciální - spojit partnery čárou...";
            this.speciálníSpojitPartneryČárouToolStripMenuItem.Click += new System.EventHandler(this.speciálníSpojitPartneryČárouToolStripMenuItem_Click);
            // 
            // speciálníSpojitPartneryZnakemToolStripMenuItem
            // 
            this.speciálníSpojitPartneryZnakemToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.nekonecnoIkona;
            this.speciálníSpojitPartneryZnakemToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.speciálníSpojitPartneryZnakemToolStripMenuItem.Name = "speciálníSpojitPartneryZnakemToolStripMenuItem";
            this.speciálníSpojitPartneryZnakemToolStripMenuItem.Text = "Speciální - spojit partnery znakem ∞...";
            this.speciálníSpojitPartneryZnakemToolStripMenuItem.Click += new System.EventHandler(this.speciálníSpojitPartneryZnakemToolStripMenuItem_Click);
            // 
            // přemístitSpeciálníVztahToolStripMenuItem
            // 
            this.přemístitSpeciálníVztahToolStripMenuItem.Enabled = false;
            this.přemístitSpeciálníVztahToolStripMenuItem.Name = "přemístitSpeciálníVztahToolStripMenuItem";
            this.přemístitSpeciálníVztahToolStripMenuItem.Text = "Přemístit speciální vztah...";
            this.přemístitSpeciálníVztahToolStripMenuItem.Click += new System.EventHandler(this.přemístitSpeciálníVztahToolStripMenuItem_Click);
            // 
            // odebratVztahToolStripMenuItem
            // 
            this.odebratVztahToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kPředkoviToolStripMenuItem1,
            this.kPartnerůmToolStripMenuItem,
            this.speciálníVztahToolStripMenuItem});
            this.odebratVztahToolStripMenuItem.Enabled = false;
            this.odebratVztahToolStripMenuItem.Name = "odebratVztahToolStripMenuItem";
            this.odebratVztahToolStripMenuItem.Text = "&Odebrat vztah";
            // 
            // kPředkoviToolStripMenuItem1
            // 
            this.kPředkoviToolStripMenuItem1.Name = "kPředkoviToolStripMenuItem1";
            this.kPředkoviToolStripMenuItem1.Text = "K &předkovi";
            this.kPředkoviToolStripMenuItem1.Click += new System.EventHandler(this.kPředkoviToolStripMenuItem1_Click);
            // 
            // kPartnerůmToolStripMenuItem
            // 
            this.kPartnerůmToolStripMenuItem.Name = "kPartnerůmToolStripMenuItem";
            this.kPartnerůmToolStripMenuItem.Text = "K p&artnerům";
            this.kPartnerůmToolStripMenuItem.Click += new System.EventHandler(this.kPartnerůmToolStripMenuItem_Click);
            // 
            // speciálníVztahToolStripMenuItem
            // 
            this.speciálníVztahToolStripMenuItem.Name = "speciálníVztahToolStripMenuItem";
            this.speciálníVztahToolStripMenuItem.Text = "&Speciální vztah...";
            this.speciálníVztahToolStripMenuItem.Click += new System.EventHandler(this.speciálníVztahToolStripMenuItem_Click);
            // 
            // velikostTučněToolStripMenuItem
            // 
            this.velikostTučněToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nejmenšíToolStripMenuItem,
            this.menšíToolStripMenuItem,
            this.normálníToolStripMenuItem2,
            this.většíToolStripMenuItem,
            this.největšíToolStripMenuItem,
            this.toolStripSeparator8,
            this.tučněToolStripMenuItem});
            this.velikostTučněToolStripMenuItem.Enabled = false;
            this.velikostTučněToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.velikost;
            this.velikostTučněToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.velikostTučněToolStripMenuItem.Name = "velikostTučněToolStripMenuItem";
            this.velikostTučněToolStripMenuItem.Text = "&Velikost / tučně";
            // 
            // nejmenšíToolStripMenuItem
            // 
            this.nejmenšíToolStripMenuItem.Name = "nejmenšíToolStripMenuItem";
            this.nejmenšíToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.nejmenšíToolStripMenuItem.Text = "Nejmenší";
            this.nejmenšíToolStripMenuItem.Click += new System.EventHandler(this.nejmenšíToolStripMenuItem_Click);
            // 
            // menšíToolStripMenuItem
            // 
            this.menšíToolStripMenuItem.Name = "menšíToolStripMenuItem";
            this.menšíToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.menšíToolStripMenuItem.Text = "Menší";
            this.menšíToolStripMenuItem.Click += new System.EventHandler(this.menšíToolStripMenuItem_Click);
            // 
            // normálníToolStripMenuItem2
            // 
            this.normálníToolStripMenuItem2.Name = "normálníToolStripMenuItem2";
            this.normálníToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
            this.normálníToolStripMenuItem2.Text = "Normální";
            this.normálníToolStripMenuItem2.Click += new System.EventHandler(this.normálníToolStripMenuItem2_Click);
            // 
            // většíToolStripMenuItem
            // 
            this.většíToolStripMenuItem.Name = "většíToolStripMenuItem";
            this.většíToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
            this.většíToolStripMenuItem.Text = "Větší";
            this.většíToolStripMenuItem.Click += new System.EventHandler(this.většíToolStripMenuItem_Click);
            // 
            // největšíToolStripMenuItem
            // 
            this.největšíToolStripMenuItem.Name = "největšíToolStripMenuItem";
            this.největšíToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5)));
            this.největšíToolStripMenuItem.Text = "Největší";
            this.největšíToolStripMenuItem.Click += new System.EventHandler(this.největšíToolStripMenuItem_Click);
            // 
            // tučněToolStripMenuItem
            // 
            this.tučněToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.boldhs;
            this.tučněToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.tučněToolStripMenuItem.Name = "tučněToolStripMenuItem";
            this.tučněToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.tučněToolStripMenuItem.Text = "Tučně";
            this.tučněToolStripMenuItem.Click += new System.EventHandler(this.tučněToolStripMenuItem_Click);
            // 
            // jednoducháZměnaÚdajůToolStripMenuItem
            // 
            this.jednoducháZměnaÚdajůToolStripMenuItem.Enabled = false;
            this.jednoducháZměnaÚdajůToolStripMenuItem.Name = "jednoducháZměnaÚdajůToolStripMenuItem";
            this.jednoducháZměnaÚdajůToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.jednoducháZměnaÚdajůToolStripMenuItem.Text = "&Jednoduchá změna údajů";
            this.jednoducháZměnaÚdajůToolStripMenuItem.Click += new System.EventHandler(this.jednoducháZměnaÚdajůToolStripMenuItem_Click);
            // 
            // vlastnostiVztahůToolStripMenuItem
            // 
            this.vlastnostiVztahůToolStripMenuItem.Enabled = false;
            this.vlastnostiVztahůToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.RelationshipsHS;
            this.vlastnostiVztahůToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.vlastnostiVztahůToolStripMenuItem.Name = "vlastnostiVztahůToolStripMenuItem";
            this.vlastnostiVztahůToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Enter";
            this.vlastnostiVztahůToolStripMenuItem.Text = "Vlastnosti vz&tahů...";
            this.vlastnostiVztahůToolStripMenuItem.Click += new System.EventHandler(this.vlastnostiVztahůToolStripMenuItem_Click);
            // 
            // vlastnostiToolStripMenuItem1
            // 
            this.vlastnostiToolStripMenuItem1.Enabled = false;
            this.vlastnostiToolStripMenuItem1.Image = global::Rodokmen2.Properties.Resources.EditInformationHS;
            this.vlastnostiToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.White;
            this.vlastnostiToolStripMenuItem1.Name = "vlastnostiToolStripMenuItem1";
            this.vlastnostiToolStripMenuItem1.ShortcutKeyDisplayString = "Enter";
            this.vlastnostiToolStripMenuItem1.Text = "Vlast&nosti...";
            this.vlastnostiToolStripMenuItem1.Click += new System.EventHandler(this.vlastnostiToolStripMenuItem1_Click);
            // 
            // zobrazitToolStripMenuItem
            // 
            this.zobrazitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.přiblížitToolStripMenuItem,
            this.oddálitToolStripMenuItem,
            this.toolStripSeparator10,
            this.navigátorToolStripMenuItem,
            this.vlastnostiToolStripMenuItem,
            this.toolStripSeparator11,
            this.panelStandardníToolStripMenuItem,
            this.panelČlověkToolStripMenuItem});
            this.zobrazitToolStripMenuItem.Name = "zobrazitToolStripMenuItem";
            this.zobrazitToolStripMenuItem.Text = "&Zobrazit";
            // 
            // přiblížitToolStripMenuItem
            // 
            this.přiblížitToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.FindNextHS;
            this.přiblížitToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.přiblížitToolStripMenuItem.Name = "přiblížitToolStripMenuItem";
            this.přiblížitToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl++";
            this.přiblížitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Add)));
            this.přiblížitToolStripMenuItem.Text = "Při&blížit";
            this.přiblížitToolStripMenuItem.Click += new System.EventHandler(this.přiblížitToolStripMenuItem_Click);
            // 
            // oddálitToolStripMenuItem
            // 
            this.oddálitToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.FindPevious;
            this.oddálitToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.oddálitToolStripMenuItem.Name = "oddálitToolStripMenuItem";
            this.oddálitToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+-";
            this.oddálitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Subtract)));
            this.oddálitToolStripMenuItem.Text = "&Oddálit";
            this.oddálitToolStripMenuItem.Click += new System.EventHandler(this.oddálitToolStripMenuItem_Click);
            // 
            // navigátorToolStripMenuItem
            // 
            this.navigátorToolStripMenuItem.Name = "navigátorToolStripMenuItem";
            this.navigátorToolStripMenuItem.Text = "&Navigátor";
            this.navigátorToolStripMenuItem.Click += new System.EventHandler(this.navigátorToolStripMenuItem_Click);
            // 
            // vlastnostiToolStripMenuItem
            // 
            this.vlastnostiToolStripMenuItem.Image = global::Rodokmen2.Properties.Resources.PropertiesHS;
            this.vlastnostiToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vlastnostiToolStripMenuItem.Name = "vlastnostiToolStripMenuItem";
            this.vlastnostiToolStripMenuItem.Text = "&Vlastnosti";
            this.vlastnostiToolStripMenuItem.Click += new System.EventHandler(this.vlastnostiToolStripMenuItem_Click);
            // 
            // panelStandardníToolStripMenuItem
            // 
            this.panelStandardníToolStripMenuItem.Name = "panelStandardníToolStripMenuItem";
            this.panelStandardníToolStripMenuItem.Text = "Panel nástrojů &standardní";
            this.panelStandardníToolStripMenuItem.Click += new System.EventHandler(this.panelStandardníToolStripMenuItem_Click);
            // 
            // panelČlověkToolStripMenuItem
            // 
            this.panelČlověkToolStripMenuItem.Name = "panelČlověkToolStripMenuItem";
            this.panelČlověkToolStripMenuItem.Text = "Panel nástrojů č&lověk";
            this.panelČlověkToolStripMenuItem.Click += new System.EventHandler(this.panelČlověkToolStripMenuItem_Click);
            // 
            // nástrojeToolStripMenuItem
            // 
            this.nástrojeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.možnostiToolStripMenuItem});
            this.nástrojeToolStripMenuItem.Name = "nástrojeToolStripMenuItem";
            this.nástrojeToolStripMenuItem.Text = "&Nástroje";
            // 
            // možnostiToolStripMenuItem
            // 
            this.možnostiToolStripMenuItem.Name = "možnostiToolStripMenuItem";
            this.možnostiToolStripMenuItem.Text = "&Možnosti...";
            this.možnostiToolStripMenuItem.Click += new System.EventHandler(this.možnostiToolStripMenuItem_Click);
            // 
            // oknoToolStripMenuItem
            // 
            this.oknoToolStripMenuItem.Name = "oknoToolStripMenuItem";
            this.oknoToolStripMenuItem.Text = "&Okno";
            // 
            // nápovědaToolStripMenuItem
            // 
            this.nápovědaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oAplikaciToolStripMenuItem});
            this.nápovědaToolStripMenuItem.Name = "nápovědaToolStripMenuItem";
            this.nápovědaToolStripMenuItem.Text = "Nápo&věda";
            // 
            // oAplikaciToolStripMenuItem
            // 
            this.oAplikaciToolStripMenuItem.Name = "oAplikaciToolStripMenuItem";
            this.oAplikaciToolStripMenuItem.Text = "&O aplikaci...";
            this.oAplikaciToolStripMenuItem.Click += new System.EventHandler(this.oAplikaciToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripButton13,
            this.toolStripButton14,
            this.toolStripSeparator12,
            this.toolStripButton17,
            this.toolStripButton18,
            this.toolStripButton19,
            this.toolStripSeparator13,
            this.toolStripButton20,
            this.toolStripButton21,
            this.toolStripSeparator14,
            this.toolStripButton15,
            this.toolStripButton16});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Rodokmen2.Properties.Resources.NewDocumentHS;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Nový rodokmen";
            this.toolStripButton1.Click += new System.EventHandler(this.novýToolStripMenuItem_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::Rodokmen2.Properties.Resources.openHS;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "Otevřít";
            this.toolStripButton3.Click += new System.EventHandler(this.otevřítToolStripMenuItem_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = global::Rodokmen2.Properties.Resources.saveHS;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Text = "Uložit";
            this.toolStripButton13.Click += new System.EventHandler(this.uložitToolStripMenuItem_Click);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton14.Image = global::Rodokmen2.Properties.Resources.PrintHS;
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Text = "Tisk";
            this.toolStripButton14.Click += new System.EventHandler(this.tiskToolStripMenuItem_Click);
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton17.Enabled = false;
            this.toolStripButton17.Image = global::Rodokmen2.Properties.Resources.CutHS;
            this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Text = "Vyjmout";
            this.toolStripButton17.Click += new System.EventHandler(this.vyjmoutToolStripMenuItem_Click);
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton18.Enabled = false;
            this.toolStripButton18.Image = global::Rodokmen2.Properties.Resources.CopyHS;
            this.toolStripButton18.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Text = "Kopírovat";
            this.toolStripButton18.Click += new System.EventHandler(this.kopírovatToolStripMenuItem_Click);
            // 
            // toolStripButton19
            // 
            this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton19.Enabled = false;
            this.toolStripButton19.Image = global::Rodokmen2.Properties.Resources.PasteHS;
            this.toolStripButton19.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton19.Name = "toolStripButton19";
            this.toolStripButton19.Text = "Vložit";
            this.toolStripButton19.Click += new System.EventHandler(this.vložitToolStripMenuItem_Click);
            // 
            // toolStripButton20
            // 
            this.toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton20.Enabled = false;
            this.toolStripButton20.Image = global::Rodokmen2.Properties.Resources.Edit_UndoHS;
            this.toolStripButton20.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton20.Name = "toolStripButton20";
            this.toolStripButton20.Text = "Zpět";
            this.toolStripButton20.Click += new System.EventHandler(this.zpětToolStripMenuItem_Click);
            // 
            // toolStripButton21
            // 
            this.toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton21.Enabled = false;
            this.toolStripButton21.Image = global::Rodokmen2.Properties.Resources.Edit_RedoHS;
            this.toolStripButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton21.Name = "toolStripButton21";
            this.toolStripButton21.Text = "Vpřed";
            this.toolStripButton21.Click += new System.EventHandler(this.vpředToolStripMenuItem_Click);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton15.Image = global::Rodokmen2.Properties.Resources.FindNextHS;
            this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Text = "Přiblížit";
            this.toolStripButton15.Click += new System.EventHandler(this.přiblížitToolStripMenuItem_Click);
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton16.Image = global::Rodokmen2.Properties.Resources.FindPevious;
            this.toolStripButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Text = "Oddálit";
            this.toolStripButton16.Click += new System.EventHandler(this.oddálitToolStripMenuItem_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton22,
            this.toolStripButton23,
            this.toolStripSeparator15,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton27,
            this.toolStripButton12,
            this.toolStripSeparator16,
            this.toolStripButton10,
            this.toolStripButton9,
            this.toolStripSeparator17,
            this.toolStripSplitButton3,
            this.toolStripButton8,
            this.toolStripSeparator18,
            this.toolStripButton11,
            this.toolStripButton2});
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.TabIndex = 2;
            // 
            // toolStripButton22
            // 
            this.toolStripButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton22.Image = global::Rodokmen2.Properties.Resources.novyMuz;
            this.toolStripButton22.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton22.Name = "toolStripButton22";
            this.toolStripButton22.Text = "Nový muž";
            this.toolStripButton22.Click += new System.EventHandler(this.novýMužToolStripMenuItem_Click);
            // 
            // toolStripButton23
            // 
            this.toolStripButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton23.Image = global::Rodokmen2.Properties.Resources.novaZena;
            this.toolStripButton23.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton23.Name = "toolStripButton23";
            this.toolStripButton23.Text = "Nová žena";
            this.toolStripButton23.Click += new System.EventHandler(this.nováŽenaToolStripMenuItem_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton4.Image = global::Rodokmen2.Properties.Resources.noviRodice;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "Přidat rodiče";
            this.toolStripButton4.Click += new System.EventHandler(this.rodičeToolStripMenuItem_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Enabled = false;
            this.toolStripButton5.Image = global::Rodokmen2.Properties.Resources.novyPartner;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Text = "Přidat partnera / partnerku";
            this.toolStripButton5.Click += new System.EventHandler(this.partneraToolStripMenuItem_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Enabled = false;
            this.toolStripButton6.Image = global::Rodokmen2.Properties.Resources.novySyn;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Text = "Přidat syna";
            this.toolStripButton6.Click += new System.EventHandler(this.synaToolStripMenuItem_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Enabled = false;
            this.toolStripButton7.Image = global::Rodokmen2.Properties.Resources.novaDcera;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Text = "Přidat dceru";
            this.toolStripButton7.Click += new System.EventHandler(this.dceruToolStripMenuItem_Click);
            // 
            // toolStripButton27
            // 
            this.toolStripButton27.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton27.Enabled = false;
            this.toolStripButton27.Image = global::Rodokmen2.Properties.Resources.novyBratr;
            this.toolStripButton27.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton27.Name = "toolStripButton27";
            this.toolStripButton27.Text = "Přidat bratra";
            this.toolStripButton27.Click += new System.EventHandler(this.bratraToolStripMenuItem_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Enabled = false;
            this.toolStripButton12.Image = global::Rodokmen2.Properties.Resources.novaSestra;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Text = "Přidat sestru";
            this.toolStripButton12.Click += new System.EventHandler(this.sestruToolStripMenuItem_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Enabled = false;
            this.toolStripButton10.Image = global::Rodokmen2.Properties.Resources.cara;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Text = "Speciální - spojit partnery čárou";
            this.toolStripButton10.Click += new System.EventHandler(this.speciálníSpojitPartneryČárouToolStripMenuItem_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Enabled = false;
            this.toolStripButton9.Image = global::Rodokmen2.Properties.Resources.nekonecnoIkona;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Text = "Speciální - spojit partnery znakem ∞";
            this.toolStripButton9.Click += new System.EventHandler(this.speciálníSpojitPartneryZnakemToolStripMenuItem_Click);
            // 
            // toolStripSplitButton3
            // 
            this.toolStripSplitButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nejmenšíToolStripMenuItem1,
            this.menšíToolStripMenuItem1,
            this.normálníToolStripMenuItem3,
            this.většíToolStripMenuItem2,
            this.největšíToolStripMenuItem1});
            this.toolStripSplitButton3.Enabled = false;
            this.toolStripSplitButton3.Image = global::Rodokmen2.Properties.Resources.velikost;
            this.toolStripSplitButton3.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripSplitButton3.Name = "toolStripSplitButton3";
            this.toolStripSplitButton3.Text = "Velikost";
            this.toolStripSplitButton3.ButtonClick += new System.EventHandler(this.toolStripSplitButton3_ButtonClick);
            // 
            // nejmenšíToolStripMenuItem1
            // 
            this.nejmenšíToolStripMenuItem1.Name = "nejmenšíToolStripMenuItem1";
            this.nejmenšíToolStripMenuItem1.Text = "Nejmenší";
            this.nejmenšíToolStripMenuItem1.Click += new System.EventHandler(this.nejmenšíToolStripMenuItem_Click);
            // 
            // menšíToolStripMenuItem1
            // 
            this.menšíToolStripMenuItem1.Name = "menšíToolStripMenuItem1";
            this.menšíToolStripMenuItem1.Text = "Menší";
            this.menšíToolStripMenuItem1.Click += new System.EventHandler(this.menšíToolStripMenuItem_Click);
            // 
            // normálníToolStripMenuItem3
            // 
            this.normálníToolStripMenuItem3.Name = "normálníToolStripMenuItem3";
            this.normálníToolStripMenuItem3.Text = "Normální";
            this.normálníToolStripMenuItem3.Click += new System.EventHandler(this.normálníToolStripMenuItem2_Click);
            // 
            // většíToolStripMenuItem2
            // 
            this.většíToolStripMenuItem2.Name = "většíToolStripMenuItem2";
            this.většíToolStripMenuItem2.Text = "Větší";
            this.většíToolStripMenuItem2.Click += new System.EventHandler(this.většíToolStripMenuItem_Click);
            // 
            // největšíToolStripMenuItem1
            // 
            this.největšíToolStripMenuItem1.Name = "největšíToolStripMenuItem1";
            this.největšíToolStripMenuItem1.Text = "Největší";
            this.největšíToolStripMenuItem1.Click += new System.EventHandler(this.největšíToolStripMenuItem_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Enabled = false;
            this.toolStripButton8.Image = global::Rodokmen2.Properties.Resources.boldhs;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Text = "Tučně";
            this.toolStripButton8.Click += new System.EventHandler(this.tučněToolStripMenuItem_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Enabled = false;
            this.toolStripButton11.Image = global::Rodokmen2.Properties.Resources.RelationshipsHS;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Text = "Vlastnosti vztahů";
            this.toolStripButton11.Click += new System.EventHandler(this.vlastnostiVztahůToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.Image = global::Rodokmen2.Properties.Resources.EditInformationHS;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Vlastnosti";
            this.toolStripButton2.Click += new System.EventHandler(this.vlastnostiToolStripMenuItem1_Click);
            // 
            // FormRP
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormRP";
            this.Text = "Rodokmen Pro 2";
            this.Load += new System.EventHandler(this.FormRP_Load);
            this.MdiChildActivate += new System.EventHandler(this.FormRP_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRP_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Checked for null in Dispose; nothing is added to it in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem souborToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem novýToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem otevřítToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem otevřítJenKeČteníToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem uložitToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem uložitJakoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem exportovatDoObrázkuToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripMenuItem zavřítToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem konecToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem úpravyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zpětToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem vpředToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripMenuItem vyjmoutToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem kopírovatToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem vložitToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem odstranitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolStripMenuItem vybratVšeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem člověkToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem novýMužToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem nováŽenaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.ToolStripMenuItem přidatToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem rodičeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem partneraToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem synaToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dceruToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zvířeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem bratraToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sestruToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem určitVztahToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem kPředkoviToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem kPartneroviToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem speciálníSpojitPartneryČárouToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem speciálníSpojitPartneryZnakemToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem přemístitSpeciálníVztahToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem odebratVztahToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem kPředkoviToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem kPartnerůmToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem speciálníVztahToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        public System.Windows.Forms.ToolStripMenuItem velikostTučněToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem nejmenšíToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem menšíToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem normálníToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem většíToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem největšíToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        public System.Windows.Forms.ToolStripMenuItem tučněToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        public System.Windows.Forms.ToolStripMenuItem jednoducháZměnaÚdajůToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem vlastnostiVztahůToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem vlastnostiToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem zobrazitToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem přiblížitToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem oddálitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        public System.Windows.Forms.ToolStripMenuItem navigátorToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem vlastnostiToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        public System.Windows.Forms.ToolStripMenuItem panelStandardníToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem panelČlověkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nástrojeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem možnostiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oknoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nápovědaToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem oAplikaciToolStripMenuItem;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.ToolStripButton toolStripButton3;
        public System.Windows.Forms.ToolStripButton toolStripButton13;
        public System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        public System.Windows.Forms.ToolStripButton toolStripButton17;
        public System.Windows.Forms.ToolStripButton toolStripButton18;
        public System.Windows.Forms.ToolStripButton toolStripButton19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        public System.Windows.Forms.ToolStripButton toolStripButton20;
        public System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        public System.Windows.Forms.ToolStripButton toolStripButton15;
        public System.Windows.Forms.ToolStripButton toolStripButton16;
        public System.Windows.Forms.ToolStrip toolStrip2;
        public System.Windows.Forms.ToolStripButton toolStripButton22;
        public System.Windows.Forms.ToolStripButton toolStripButton23;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        public System.Windows.Forms.ToolStripButton toolStripButton4;
        public System.Windows.Forms.ToolStripButton toolStripButton5;
        public System.Windows.Forms.ToolStripButton toolStripButton6;
        public System.Windows.Forms.ToolStripButton toolStripButton7;
        public System.Windows.Forms.ToolStripButton toolStripButton27;
        public System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        public System.Windows.Forms.ToolStripButton toolStripButton10;
        public System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        /// <summary>
        /// These dropdown items are separate objects from the Člověk menu's size items, even though
        /// they share their Click handlers. A check mark set on one set does not show on the other.
        /// </summary>
        public System.Windows.Forms.ToolStripSplitButton toolStripSplitButton3;
        public System.Windows.Forms.ToolStripMenuItem nejmenšíToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem menšíToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem normálníToolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem většíToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem největšíToolStripMenuItem1;
        public System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        public System.Windows.Forms.ToolStripButton toolStripButton11;
        public System.Windows.Forms.ToolStripButton toolStripButton2;

        #region Start a konec

        /// <summary>
        /// Panely nástrojů se ukážou podle registrů, okna Vlastnosti a Navigátor se umístí podle
        /// registrů (když tam nic není, NactiUmisteniVlastnosti i NactiPoziciNavigatoru hodí
        /// výjimku a zůstane výchozí místo vpravo v hlavním okně) a otevře se nový rodokmen.
        /// </summary>
        private void FormRP_Load(object sender, EventArgs e)
        {
            // The window position is read first; any exception, not only a missing value, falls
            // back to the default.
            try
            {
                vlast.Bounds = Registry.NactiUmisteniVlastnosti();
            }
            catch
            {
                // Default is a 210×380 window near the right edge of the main window. For example,
                // with Right 1000 and Top 0 it spans x 770–980 and y 120–500, leaving 20 pixels to
                // the edge.
                vlast.Bounds = new Rectangle(Right - 230, Top + 120, 210, 380);
                // The default is stored back in Registry, so the value held there matches where
                // the window actually is.
                Registry.Vlastnosti = vlast.Bounds;
            }
            try
            {
                // Same fallback scheme as the property window above.
                navi.Location = Registry.NactiPoziciNavigatoru();
            }
            catch
            {
                // y is Top + 510, which is the property window's 120 + 380 plus 10. The navigator
                // therefore starts just below the default property window, at the same x.
                navi.Location = new Point(Right - 230, Top + 510);
                Registry.Navigator = navi.Location;
            }

            // Check marks take the loaded values, and the Show decisions below read Registry's
            // properties. The toggle handlers later keep the check marks and these properties
            // equal.
            vlastnostiToolStripMenuItem.Checked = Registry.NactiZobrazovatVlastnosti();
            navigátorToolStripMenuItem.Checked = Registry.NactiZobrazovatNavigator();
            if (Registry.ZobrazovatVlastnosti)
                vlast.Show();
            if (Registry.ZobrazovatNavigator)
                navi.Show();

            // Every start opens with an empty tree, so the window is never shown without a
            // FormChild.
            NovyRodokmen();
        }

        private void ZobrazitPanelyNastroju()
        {
            // Chained assignment: the loaded flag goes to the menu check mark and from there to
            // the toolbar's Visible, keeping the two equal.
            toolStrip1.Visible = panelStandardníToolStripMenuItem.Checked = Registry.NactiZobrazeniPaneluStandardni();
            toolStrip2.Visible = panelČlověkToolStripMenuItem.Checked = Registry.NactiZobrazeniPaneluClovek();
        }

        /// <summary>
        /// Rodokmeny se zavírají samy (MDI okno jim před tímto pošle FormClosing a každý se
        /// zeptá na uložení); když některý zavření zruší, e.Cancel je už nastaveno.
        /// </summary>
        private void FormRP_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Registry.Uloz runs only when the close actually goes ahead, so a cancelled exit
            // saves no settings.
            if (e.Cancel)
                return;
            Registry.Uloz();
        }

        /// <summary>
        /// Bez otevřeného rodokmenu nejde nic než založit nebo otevřít jiný; s rodokmenem si
        /// dostupnost nabídek nastaví FormChild.
        /// </summary>
        private void FormRP_MdiChildActivate(object sender, EventArgs e)
        {
            // AktivniRodokmen is null both with no active child and with an active child that is
            // not a FormChild; both are treated as having no tree.
            NastavDostupnostRodokmenu(AktivniRodokmen() != null);
        }

        /// <summary>
        /// Po zavření posledního rodokmenu Mono MdiChildActivate nevyvolá, proto i tady.
        /// </summary>
        private void mdiClient_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Only the case with no window left is handled; when others remain, the next one is
            // activated and the activation handler covers it.
            if (MdiChildren.Length == 0)
                NastavDostupnostRodokmenu(false);
        }

        /// <summary>
        /// Switches the commands that depend only on whether a tree exists. With a tree present it
        /// stops early and leaves the selection-dependent commands to FormChild. Without one it
        /// disables those as well and refreshes the shared windows. A command with a toolbar twin
        /// is set in the same chained assignment, so a newly added twin has to be added here too.
        /// </summary>
        private void NastavDostupnostRodokmenu(bool jeRodokmen)
        {
            // Chained assignments keep each menu item and its toolbar button in the same state.
            uložitToolStripMenuItem.Enabled = toolStripButton13.Enabled = jeRodokmen;
            uložitJakoToolStripMenuItem.Enabled = jeRodokmen;
            exportovatDoObrázkuToolStripMenuItem.Enabled = jeRodokmen;
            tiskToolStripMenuItem.Enabled = toolStripButton14.Enabled = jeRodokmen;
            zavřítToolStripMenuItem.Enabled = jeRodokmen;
            novýMužToolStripMenuItem.Enabled = toolStripButton22.Enabled = jeRodokmen;
            nováŽenaToolStripMenuItem.Enabled = toolStripButton23.Enabled = jeRodokmen;
            přiblížitToolStripMenuItem.Enabled = toolStripButton15.Enabled = jeRodokmen;
            oddálitToolStripMenuItem.Enabled = toolStripButton16.Enabled = jeRodokmen;
            // Undo, clipboard and person commands depend on the selection in the active tree, so
            // they are not forced on here.
            if (jeRodokmen)
                return;

            zpětToolStripMenuItem.Enabled = toolStripButton20.Enabled = false;
            vpředToolStripMenuItem.Enabled = toolStripButton21.Enabled = false;
            vyjmoutToolStripMenuItem.Enabled = toolStripButton17.Enabled = false;
            kopírovatToolStripMenuItem.Enabled = toolStripButton18.Enabled = false;
            vložitToolStripMenuItem.Enabled = toolStripButton19.Enabled = false;
            odstranitToolStripMenuItem.Enabled = false;
            vybratVšeToolStripMenuItem.Enabled = false;
            // Disabling the parent items Přidat, Určit vztah, Odebrat vztah and Velikost / tučně
            // also blocks their subitems, Zvíře included, which have no toolbar twin.
            přidatToolStripMenuItem.Enabled = false;
            určitVztahToolStripMenuItem.Enabled = false;
            přemístitSpeciálníVztahToolStripMenuItem.Enabled = false;
            odebratVztahToolStripMenuItem.Enabled = false;
            // The size split button and the bold button are toolbar twins of the single Velikost /
            // tučně submenu.
            velikostTučněToolStripMenuItem.Enabled = toolStripSplitButton3.Enabled = toolStripButton8.Enabled = false;
            jednoducháZměnaÚdajůToolStripMenuItem.Enabled = false;
            vlastnostiVztahůToolStripMenuItem.Enabled = toolStripButton11.Enabled = false;
            vlastnostiToolStripMenuItem1.Enabled = toolStripButton2.Enabled = false;
            // These toolbar buttons are twins of subitems of Přidat and Určit vztah. Those
            // subitems are covered by their disabled parents, but the buttons must be disabled one
            // by one.
            toolStripButton4.Enabled = toolStripButton5.Enabled = toolStripButton6.Enabled = false;
            toolStripButton7.Enabled = toolStripButton27.Enabled = toolStripButton12.Enabled = false;
            toolStripButton10.Enabled = toolStripButton9.Enabled = false;
            // With no tree left, the shared windows are refreshed so they do not keep showing data
            // of the closed tree.
            vlast.Prepis();
            navi.Prekresli();
        }

        #endregion

        #region Pomocne

        private FormChild AktivniRodokmen()
        {
            // The as cast yields null instead of throwing when the active child is another form
            // type.
            return ActiveMdiChild as FormChild;
        }

        /// <summary>
        /// Jediná označená osoba aktivního rodokmenu, jinak null.
        /// </summary>
        private Clovek OznacenyClovek()
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild == null)
                return null;
            // Every caller checks for null before using the result, so "no tree" and "not exactly
            // one selected person" both mean the command does nothing.
            return formChild.databaze.GetCloveka(true);
        }

        #endregion

        #region Soubor

        /// <summary>
        /// Public so other classes can open a blank tree and get back its window. Showing the child
        /// activates it, which drives menu availability through MdiChildActivate.
        /// </summary>
        public FormChild NovyRodokmen()
        {
            FormChild formChild = new FormChild(this);
            formChild.Show();
            return formChild;
        }

        /// <summary>
        /// Otevře soubor do nového okna. Když otevření selže, okno se zavře bez ptaní na uložení
        /// a chyba se ukáže, pokud to nebylo odmítnutí otevřít soubor jen ke čtení.
        /// </summary>
        public FormChild OtevritSoubor(string cesta, bool jenKeCteni)
        {
            // The window is shown before loading, because soubory belongs to the FormChild and
            // must exist before Otevrit can fill it.
            FormChild formChild = new FormChild(this);
            formChild.Show();
            try
            {
                formChild.soubory.Otevrit(cesta, jenKeCteni);
            }
            catch (Exception ex)
            {
                // Cleanup order matters: ZavriPom runs first, and DataUlozena is called before
                // Close so the child's closing does not offer to save a half-loaded tree.
                formChild.soubory.ZavriPom();
                formChild.databaze.DataUlozena();
                formChild.Close();
                // The refusal to open read-only is recognized by exact message text, so any change
                // to that text in Soubory would make it appear as an error dialog.
                if (ex.Message != "nechceOtevritJenKeCteni")
                    MessageBox.Show(ex.Message, "Chyba otevření souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Callers get null on failure and must check for it; the user has already been
                // told about the error.
                return null;
            }
            return formChild;
        }

        private void Otevrit(bool jenKeCteni)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Only files with the .rp extension are offered; a cancelled dialog opens nothing.
            dialog.Filter = "Rodokmen (*.rp)|*.rp";
            if (dialog.ShowDialog() == DialogResult.OK)
                OtevritSoubor(dialog.FileName, jenKeCteni);
        }

        private void novýToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NovyRodokmen();
        }

        private void otevřítToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Otevrit(false);
        }

        private void otevřítJenKeČteníToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Otevrit(true);
        }

        /// <summary>
        /// Zrušený výběr souboru a soubor otevřený jen ke čtení hlásí Soubory výjimkou, to je
        /// v pořádku (hlášku o čtení už ukázal); jiná chyba se ukáže.
        /// </summary>
        private void ChybaUlozeni(Exception ex)
        {
            // Both expected cases are recognized by exact message text; any other exception,
            // including I/O errors, is shown to the user.
            if (ex.Message != "Uživatel nevybral soubor" && ex.Message != "jenKeCteni")
                MessageBox.Show(ex.Message, "Chyba ukládání", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void uložitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            // Also covers an active child that is not a FormChild, so the shortcut or toolbar
            // button never reaches a null soubory.
            if (formChild == null)
                return;
            try
            {
                formChild.soubory.Uloz();
            }
            catch (Exception ex)
            {
                ChybaUlozeni(ex);
            }
        }

        private void uložitJakoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild == null)
                return;
            try
            {
                // Exceptions from the save-as path go through the same filter as a plain save, so
                // a cancelled file choice stays silent.
                formChild.soubory.UlozJako(true);
            }
            catch (Exception ex)
            {
                ChybaUlozeni(ex);
            }
        }

        private void exportovatDoObrázkuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild != null)
                new Export(formChild).UlozObr();
        }

        private void tiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild != null)
                new Export(formChild).Tiskni();
        }

        private void zavřítToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises the child's own FormClosing, which may ask to save or cancel; menu
            // availability is then updated through activation or ControlRemoved.
            if (ActiveMdiChild != null)
                ActiveMdiChild.Close();
        }

        private void konecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main window first gives every tree window its FormClosing, and only then
            // does FormRP_FormClosing decide whether to save settings.
            Close();
        }

        #endregion

        #region Upravy

        private void zpětToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild != null)
                formChild.databaze.ProvedAkciZpet();
        }

        private void vpředToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild != null)
                formChild.databaze.ProvedAkciVpred();
        }

        private void vyjmoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild == null)
                return;
            // Cut is copy followed by delete. Copying must come first, since deleting first would
            // leave no selection to copy. The delete passes false here, where the Delete command
            // passes true.
            formChild.databaze.UlozDoClipBoardu();
            formChild.databaze.OdstranOznacene(false);
        }

        private void kopírovatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild != null)
                formChild.databaze.UlozDoClipBoardu();
        }

        private void vložitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild == null)
                return;
            // The paste takes no position; PrekreslitVlast then refreshes the property window for
            // the changed selection.
            formChild.databaze.VlozZClipBoarduBezPozice();
            formChild.databaze.PrekreslitVlast();
        }

        private void odstranitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild != null)
                formChild.databaze.OdstranOznacene(true);
        }

        private void vybratVšeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild == null)
                return;
            // Indexes run from 0 to pocetLidi − 1; an empty tree skips the loop and only the
            // property window is refreshed.
            for (int i = 0; i < formChild.databaze.pocetLidi; i++)
                formChild.databaze[i].Oznaceno = true;
            formChild.databaze.PrekreslitVlast();
        }

        #endregion

        #region Clovek

        /// <summary>
        /// Nová osoba bez vztahů v levém horním rohu viditelné plochy, označená, jako jeden krok
        /// zpět (nebo s rychlou změnou údajů, podle nastavení).
        /// </summary>
        private void NovaOsoba(Pohlavi pohlavi, string jmeno, string prijmeni)
        {
            // Shared by the male and female commands, which differ only in gender and the
            // placeholder name and surname texts.
            FormChild formChild = AktivniRodokmen();
            if (formChild == null)
                return;
            Datab databaze = formChild.databaze;
            Point roh = formChild.LevyHorniRohPlochy();
            // Clearing the selection first leaves the new person as the only selected one, so
            // commands that need exactly one selected person work on it right away.
            databaze.Odznacit();
            // x je střed znaku, proto kousek od okraje
            int cislo = databaze.NovyClovek(pohlavi, roh.X + 50, roh.Y + 30, -1, -1, formChild.panel, formChild.nastaveni, false);
            // NovyClovek returns an index, which is then used to reach the created Clovek through
            // the indexer.
            Clovek clovek = databaze[cislo];
            // The position is snapped through mrizka. For example, a visible corner at (200, 100)
            // gives a raw position of (250, 130) before snapping.
            clovek.x = clovek.prep.mrizka(clovek.x);
            clovek.y = clovek.prep.mrizka(clovek.y);
            clovek.hodnotyStr[(int)Radky.jmeno] = jmeno;
            clovek.hodnotyStr[(int)Radky.pravni] = prijmeni;
            // Both placeholder lines are marked for drawing in the zacatek column; without this
            // the strings set above would not be drawn.
            clovek.vykreslit[(int)Sloupce.zacatek, (int)Radky.jmeno] = true;
            clovek.vykreslit[(int)Sloupce.zacatek, (int)Radky.pravni] = true;
            clovek.Oznaceno = true;
            // Runs after the strings and flags are set, so the text is built from the final
            // values.
            clovek.TextKVypsaniPopis();
            databaze.KontrolaPozice();
            databaze.PridatKPrekresleni(cislo);
            databaze.Prekresli(true);
            // The undo step is recorded only after the person is placed and drawn, so undoing
            // covers the whole insertion as one action.
            clovek.PridejAkciVpredZpet(clovek, "Vložení osoby");
            databaze.PrekreslitVlast();
        }

        private void novýMužToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NovaOsoba(Pohlavi.muz, "Nový", "muž");
        }

        private void nováŽenaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NovaOsoba(Pohlavi.zena, "Nová", "žena");
        }

        // Přidání označí novou osobu, okno Vlastnosti se proto překreslí.
        private void PridatKOznacenemu(Action<Clovek> pridat)
        {
            // Does nothing unless exactly one person is selected. The lambda receives that person,
            // and the refresh afterwards uses the person's own databaze.
            Clovek clovek = OznacenyClovek();
            if (clovek == null)
                return;
            pridat(clovek);
            clovek.databaze.PrekreslitVlast();
        }

        private void rodičeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each add command below just picks the Clovek method; the null check and the refresh
            // live in PridatKOznacenemu.
            PridatKOznacenemu(c => c.NoviRodice(false));
        }

        private void partneraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PridatKOznacenemu(c => c.NovyPartner());
        }

        private void synaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PridatKOznacenemu(c => c.NovySyn());
        }

        private void dceruToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PridatKOznacenemu(c => c.NovaDcera());
        }

        private void zvířeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PridatKOznacenemu(c => c.NoveZvire());
        }

        private void bratraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Brother and sister share NovySourozenec and differ only in the Pohlavi passed.
            PridatKOznacenemu(c => c.NovySourozenec(Pohlavi.muz));
        }

        private void sestruToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PridatKOznacenemu(c => c.NovySourozenec(Pohlavi.zena));
        }

        private void kPředkoviToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The relation commands below act on the single selected person and skip the refresh
            // that adding does.
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.UrcitVztahKJinemuPredkovi();
        }

        private void kPartneroviToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.UrcitVztahKNovemuPartnerovi();
        }

        private void speciálníSpojitPartneryČárouToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.UrcitSpecialniVztahCarou();
        }

        private void speciálníSpojitPartneryZnakemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.UrcitSpecialniVztahNekonecnem();
        }

        private void přemístitSpeciálníVztahToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.PremistitSpecVztah();
        }

        private void kPředkoviToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.OdebratVztahKPredkovi();
        }

        private void kPartnerůmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.OdebratVztahyKPartnerum();
        }

        private void speciálníVztahToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.OdebratSpecialniVztah();
        }

        /// <summary>
        /// Velikost i tučnost mění OznacenymZmenVelik a ZmenTucnost všem označeným; zaškrtnutí
        /// v nabídkách pak přenastaví Datab.
        /// </summary>
        private void ZmenVelikost(int velikost)
        {
            FormChild formChild = AktivniRodokmen();
            // Returns quietly with no tree or nobody selected. The size index runs from 0
            // (nejmenší) to 4 (největší), in the order of the five handlers below, which both the
            // menu and the split button's dropdown use.
            if (formChild == null || !formChild.databaze.OznacenNekdo())
                return;
            formChild.databaze.GetCloveka(false).OznacenymZmenVelik(velikost);
            // Called after the change so the size and bold check marks reflect the new state of
            // the selection.
            formChild.databaze.NastavDostupnostTlacitekVlozitAtdCloveci();
        }

        private void nejmenšíToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZmenVelikost(0);
        }

        private void menšíToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZmenVelikost(1);
        }

        private void normálníToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ZmenVelikost(2);
        }

        private void většíToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZmenVelikost(3);
        }

        private void největšíToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZmenVelikost(4);
        }

        private void tučněToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild == null || !formChild.databaze.OznacenNekdo())
                return;
            // The new state is the opposite of the menu's check mark. The bold toolbar button uses
            // this handler too, so it also depends on the menu item's mark. For example, Checked
            // true gives ZmenTucnost(false).
            formChild.databaze.GetCloveka(false).ZmenTucnost(!tučněToolStripMenuItem.Checked);
            formChild.databaze.NastavDostupnostTlacitekVlozitAtdCloveci();
        }

        private void toolStripSplitButton3_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the main part of the split button only opens the size list, because no size
            // is applied by default.
            toolStripSplitButton3.ShowDropDown();
        }

        private void jednoducháZměnaÚdajůToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.PrepisPolozku(false, "");
        }

        private void vlastnostiVztahůToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.VlastVztahu();
        }

        private void vlastnostiToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Clovek clovek = OznacenyClovek();
            if (clovek != null)
                clovek.VlastOsoby();
        }

        #endregion

        #region Zobrazit, nastroje, napoveda

        private void přiblížitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            // Zoom gets 1 to zoom in and 0 to zoom out; the toolbar magnifier buttons reuse these
            // handlers.
            if (formChild != null)
                formChild.Zoom(1);
        }

        private void oddálitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild != null)
                formChild.Zoom(0);
        }

        private void navigátorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Chained assignment: the check mark is flipped, its new value is stored in Registry,
            // and visibility then follows Registry. For example, a checked item becomes unchecked,
            // the property becomes false, and the navigator is hidden.
            Registry.ZobrazovatNavigator = navigátorToolStripMenuItem.Checked = !navigátorToolStripMenuItem.Checked;
            navi.Visible = Registry.ZobrazovatNavigator;
        }

        private void vlastnostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flip, store and show scheme as the navigator toggle, applied to the property
            // window.
            Registry.ZobrazovatVlastnosti = vlastnostiToolStripMenuItem.Checked = !vlastnostiToolStripMenuItem.Checked;
            vlast.Visible = Registry.ZobrazovatVlastnosti;
        }

        private void panelStandardníToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same scheme for the standard toolbar; the stored value is what
            // ZobrazitPanelyNastroju reads on the next start.
            Registry.ZobrazitPanelStandardni = panelStandardníToolStripMenuItem.Checked = !panelStandardníToolStripMenuItem.Checked;
            toolStrip1.Visible = Registry.ZobrazitPanelStandardni;
        }

        private void panelČlověkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Registry.ZobrazitPanelClovek = panelČlověkToolStripMenuItem.Checked = !panelČlověkToolStripMenuItem.Checked;
            toolStrip2.Visible = Registry.ZobrazitPanelClovek;
        }

        private void možnostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new options dialog is created each time. Only confirming with OK refreshes the
            // property window, so a cancelled dialog changes nothing on screen.
            NastaveniProgramu nastaveniProgramu = new NastaveniProgramu();
            if (nastaveniProgramu.ShowDialog() == DialogResult.OK)
                vlast.Prepis();
        }

        private void oAplikaciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main window is blocked until the About dialog closes.
            new OAplikaci(true).ShowDialog();
        }

        #endregion
    }
}
