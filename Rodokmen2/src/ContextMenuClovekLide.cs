/*
 * Builds two right-click menus for a family tree: a full one for a person and a short one that
 * offers only size, bold, cut, copy and delete. The constructor creates every item once. It copies
 * shortcut keys from the matching items of the main FormRP window and nests the items into
 * submenus. For each right click, ZobrazClovek or ZobrazLide hooks the items' Click events to the
 * handlers of the given Clovek and checks the size and bold items from that person's Prepocty. It
 * then shows the menu and writes any changed checked state back into the same Prepocty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Rodokmen2
{
    /// <summary>
    /// One instance holds both menus and reuses their items for every person. Nothing here refers
    /// to a particular Clovek until ZobrazClovek or ZobrazLide receives one.
    /// </summary>
    public class ContextMenuClovekLide
    {
        /// <summary>
        /// Items of the person menu. The separators are ToolStripSeparator fields mixed in among
        /// the menu items, and each item is placed in contextMenuClovek or one of its submenus by
        /// the constructor.
        /// </summary>
        private ContextMenuStrip contextMenuClovek;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem3;
        private ToolStripMenuItem menuItem4;
        private ToolStripMenuItem menuItem5;
        private ToolStripSeparator menuItem6;
        private ToolStripMenuItem menuItem7;
        private ToolStripMenuItem menuItem8;
        private ToolStripMenuItem menuItem9;
        private ToolStripSeparator menuItem10;
        private ToolStripMenuItem menuItemBratra;
        private ToolStripMenuItem menuItemSestru;
        private ToolStripSeparator menuItemSeparatorPrvni;
        private ToolStripMenuItem menuItemPremistitSpecVztah;
        private ToolStripMenuItem menuItem11;
        private ToolStripMenuItem menuItem12;
        private ToolStripMenuItem menuItem13;
        private ToolStripSeparator menuItem14;
        private ToolStripMenuItem menuItem15;
        private ToolStripSeparator menuItem16;
        private ToolStripMenuItem menuItem17;
        private ToolStripMenuItem menuItem18;
        private ToolStripMenuItem menuItem19;
        private ToolStripSeparator menuItem20;
        private ToolStripMenuItem menuItem21;
        private ToolStripMenuItem menuItemRychlaZmena;
        private ToolStripMenuItem menuItemPridat;
        private ToolStripMenuItem menuItemUrcitVztah;
        private ToolStripMenuItem menuItemOdebratVztah;
        private ToolStripMenuItem menuItemVyjmout;
        private ToolStripMenuItem menuItemKopirovat;

        /// <summary>
        /// Items of the short menu shown by ZobrazLide. These are separate objects from the person
        /// menu's items, because a ToolStripItem can sit in only one ToolStrip at a time.
        /// </summary>
        private ContextMenuStrip contextMenuLide;
        private ToolStripMenuItem menuItemLide1;
        private ToolStripMenuItem menuItemLide2;
        private ToolStripMenuItem menuItemLideVyjmout;
        private ToolStripMenuItem menuItemLideKopirovat;
        private ToolStripSeparator menuItemLideSeparator;

        /// <summary>
        /// Public size items of the short menu, five entries indexed like Prepocty.VelikostIndex,
        /// from 0 (smallest) to 4 (largest).
        /// </summary>
        public ToolStripMenuItem[] menuLideVelikItem;
        public ToolStripMenuItem menuLideVelikItemTucne;
        public ToolStripSeparator menuLideVelikItemSepar;

        /// <summary>
        /// Public size items of the person menu, built and indexed the same way as
        /// menuLideVelikItem so the two submenus match entry for entry.
        /// </summary>
        public ToolStripMenuItem[] menuVelikItem;
        public ToolStripMenuItem menuVelikItemTucne;
        public ToolStripSeparator menuVelikItemSepar;

        /// <summary>
        /// databaze is used only in this constructor, to reach databaze.formChild.MdiParent, and is
        /// not stored. The "as FormRP" cast yields null when that parent is not a FormRP, and the
        /// following member access then throws NullReferenceException. So the child form must
        /// already have a FormRP MDI parent before this object is created.
        /// </summary>
        public ContextMenuClovekLide(Datab databaze)
        {
            contextMenuClovek = new ContextMenuStrip();
            menuItem1 = new ToolStripMenuItem();
            menuItem2 = new ToolStripMenuItem();
            menuItem3 = new ToolStripMenuItem();
            menuItem4 = new ToolStripMenuItem();
            menuItem5 = new ToolStripMenuItem();
            menuItemBratra = new ToolStripMenuItem();
            menuItemSestru = new ToolStripMenuItem();
            menuItem6 = new ToolStripSeparator();
            menuItem7 = new ToolStripMenuItem();
            menuItem8 = new ToolStripMenuItem();
            menuItem9 = new ToolStripMenuItem();
            menuItem10 = new ToolStripSeparator();
            menuItem11 = new ToolStripMenuItem();
            menuItem12 = new ToolStripMenuItem();
            menuItem13 = new ToolStripMenuItem();
            menuItem14 = new ToolStripSeparator();
            menuItem15 = new ToolStripMenuItem();
            menuItem16 = new ToolStripSeparator();
            menuItem17 = new ToolStripMenuItem();
            menuItem18 = new ToolStripMenuItem();
            menuItem19 = new ToolStripMenuItem();
            menuItem20 = new ToolStripSeparator();
            menuItem21 = new ToolStripMenuItem();
            menuItemSeparatorPrvni = new ToolStripSeparator();
            menuItemRychlaZmena = new ToolStripMenuItem();
            // Five entries, matching the five factors in Prepocty.velikosti: 0.7, 0.85, 1, 1.25
            // and 1.5.
            menuVelikItem = new ToolStripMenuItem[5];
            for (int i = 0; i < menuVelikItem.Length; i++)
            {
                menuVelikItem[i] = new ToolStripMenuItem();
            }
            menuVelikItemTucne = new ToolStripMenuItem();
            menuVelikItemSepar = new ToolStripSeparator();

            menuLideVelikItem = new ToolStripMenuItem[5];
            // The bound is taken from menuVelikItem, so both arrays must keep the same length for
            // this loop to fill every entry of menuLideVelikItem.
            for (int i = 0; i < menuVelikItem.Length; i++)
            {
                menuLideVelikItem[i] = new ToolStripMenuItem();
            }
            menuLideVelikItemTucne = new ToolStripMenuItem();
            menuLideVelikItemSepar = new ToolStripSeparator();


            menuItem1.Text = "Rodiče";
            // Copying ShortcutKeys from the main window's item shows the same key combination here
            // as in the main menu, so a change to the main menu's keys carries over without
            // editing this file.
            menuItem1.ShortcutKeys = (databaze.formChild.MdiParent as FormRP).rodičeToolStripMenuItem.ShortcutKeys;
            menuItem1.Image = Rodokmen2.Properties.Resources.noviRodice;
            menuItem1.ImageTransparentColor = System.Drawing.Color.White;

            menuItem2.Text = "Partnera / partnerku";
            menuItem2.ShortcutKeys = (databaze.formChild.MdiParent as FormRP).partneraToolStripMenuItem.ShortcutKeys;
            menuItem2.Image = Rodokmen2.Properties.Resources.novyPartner;
            menuItem2.ImageTransparentColor = System.Drawing.Color.White;

            menuItem3.Text = "Syna";
            menuItem3.ShortcutKeys = (databaze.formChild.MdiParent as FormRP).synaToolStripMenuItem.ShortcutKeys;
            menuItem3.Image = Rodokmen2.Properties.Resources.novySyn;
            menuItem3.ImageTransparentColor = System.Drawing.Color.White;

            menuItem4.Text = "Dceru";
            menuItem4.ShortcutKeys = (databaze.formChild.MdiParent as FormRP).dceruToolStripMenuItem.ShortcutKeys;
            menuItem4.Image = Rodokmen2.Properties.Resources.novaDcera;
            menuItem4.ImageTransparentColor = System.Drawing.Color.White;

            // This item gets only a text, with no shortcut keys or image, unlike the other entries
            // of the "Přidat" submenu.
            menuItem5.Text = "Zvíře";

            menuItemBratra.Text = "Bratra";
            menuItemBratra.Image = Rodokmen2.Properties.Resources.novyBratr;
            menuItemBratra.ImageTransparentColor = System.Drawing.Color.White;

            menuItemSestru.Text = "Sestru";
            menuItemSestru.Image = Rodokmen2.Properties.Resources.novaSestra;
            menuItemSestru.ImageTransparentColor = System.Drawing.Color.White;

            menuItem6.Text = "-";

            menuItem7.Text = "K předkovi...";

            menuItem8.Text = "K partnerovi...";

            menuItem9.Text = "Speciální - spojit partnery čárou...";
            menuItem9.ShortcutKeys = (databaze.formChild.MdiParent as FormRP).speciálníSpojitPartneryČárouToolStripMenuItem.ShortcutKeys;
            menuItem9.Image = Rodokmen2.Properties.Resources.cara;
            menuItem9.ImageTransparentColor = System.Drawing.Color.White;

            menuItem10.Text = "-";

            menuItem11.Text = "K předkovi";

            menuItem12.Text = "K partnerům";

            menuItem13.Text = "Speciální vztah...";

            menuItem14.Text = "-";

            menuItem15.Text = "Odstranit";
            // ShortcutKeyDisplayString only sets the text shown beside the item and binds no key,
            // unlike ShortcutKeys. Pressing Del therefore reaches this item only if something else
            // handles the key.
            menuItem15.ShortcutKeyDisplayString = "Del";
            menuItem15.Image = Rodokmen2.Properties.Resources.DeleteHS;
            menuItem15.ImageTransparentColor = System.Drawing.Color.Black;

            menuItem16.Text = "-";

            menuItemRychlaZmena.Text = "Rychlá změna údajů";
            menuItemRychlaZmena.ShortcutKeys = (databaze.formChild.MdiParent as FormRP).jednoducháZměnaÚdajůToolStripMenuItem.ShortcutKeys;

            menuItem17.Text = "Vlastnosti vztahů...";
            // Only the display string is copied from the main window's item, not its ShortcutKeys,
            // so the key is shown here without being bound to this item.
            menuItem17.ShortcutKeyDisplayString = (databaze.formChild.MdiParent as FormRP).vlastnostiVztahůToolStripMenuItem.ShortcutKeyDisplayString;
            menuItem17.Image = Rodokmen2.Properties.Resources.RelationshipsHS;
            menuItem17.ImageTransparentColor = System.Drawing.Color.White;

            menuItem18.Text = "Vlastnosti...";
            menuItem18.ShortcutKeyDisplayString = (databaze.formChild.MdiParent as FormRP).vlastnostiToolStripMenuItem1.ShortcutKeyDisplayString;
            menuItem18.Image = Rodokmen2.Properties.Resources.EditInformationHS;
            menuItem18.ImageTransparentColor = System.Drawing.Color.White;

            menuItem19.Text = "Speciální - spojit partnery znakem ∞...";
            menuItem19.Image = Rodokmen2.Properties.Resources.nekonecnoIkona;
            menuItem19.ImageTransparentColor = System.Drawing.Color.White;

            // This item and the submenu parents below are created with the text constructor here,
            // rather than in the block at the top of the constructor.
            menuItemVyjmout = new System.Windows.Forms.ToolStripMenuItem("Vyjmout");
            menuItemVyjmout.ShortcutKeyDisplayString = "Ctrl+X";
            menuItemVyjmout.Image = Rodokmen2.Properties.Resources.CutHS;
            menuItemVyjmout.ImageTransparentColor = System.Drawing.Color.Black;

            menuItemKopirovat = new System.Windows.Forms.ToolStripMenuItem("Kopírovat");
            menuItemKopirovat.ShortcutKeyDisplayString = "Ctrl+C";
            menuItemKopirovat.Image = Rodokmen2.Properties.Resources.CopyHS;
            menuItemKopirovat.ImageTransparentColor = System.Drawing.Color.Black;

            menuItem21.Text = "Velikost / tučně";
            menuItem21.Image = Rodokmen2.Properties.Resources.velikost;
            menuItem21.ImageTransparentColor = System.Drawing.Color.White;

            menuItemPridat = new System.Windows.Forms.ToolStripMenuItem("Přidat");
            // Order of the "Přidat" submenu: parents, partner, son, daughter, animal, brother,
            // sister.
            menuItemPridat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuItem1,
                menuItem2,
                menuItem3,
                menuItem4,
                menuItem5,
                menuItemBratra,
                menuItemSestru});

            menuItemUrcitVztah = new System.Windows.Forms.ToolStripMenuItem("Určit vztah");
            menuItemUrcitVztah.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuItem7,
                menuItem8,
                menuItem9,
                menuItem19});

            // This item has no submenu. It acts directly through the click handler that
            // ZobrazClovek attaches.
            menuItemPremistitSpecVztah = new System.Windows.Forms.ToolStripMenuItem("Přemístit speciální vztah...");

            menuItemOdebratVztah = new System.Windows.Forms.ToolStripMenuItem("Odebrat vztah");
            menuItemOdebratVztah.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuItem11,
                menuItem12,
                menuItem13});

            // Top-level order of the person menu. menuItem20 is the separator between the size
            // submenu and cut/copy/delete, and menuItem16 separates delete from the property
            // items.
            contextMenuClovek.Items.AddRange(new ToolStripItem[]{
                menuItemPridat,
                menuItemSeparatorPrvni,
                menuItemUrcitVztah,
                menuItemPremistitSpecVztah,
                menuItemOdebratVztah,
                menuItem14,
                menuItem21,
                menuItem20,
                menuItemVyjmout,
                menuItemKopirovat,
                menuItem15,
                menuItem16,
                menuItemRychlaZmena,
                menuItem17,
                menuItem18});

            // Each chained assignment gives item i of both arrays the same text and keys, which
            // keeps the two size submenus identical. For example, index 2 is "Normální", which
            // Prepocty maps to factor 1.
            menuLideVelikItem[0].Text = menuVelikItem[0].Text = "Nejmenší";
            menuLideVelikItem[0].ShortcutKeys = menuVelikItem[0].ShortcutKeys = (databaze.formChild.MdiParent as FormRP).nejmenšíToolStripMenuItem.ShortcutKeys;
            menuLideVelikItem[1].Text = menuVelikItem[1].Text = "Menší";
            menuLideVelikItem[1].ShortcutKeys = menuVelikItem[1].ShortcutKeys = (databaze.formChild.MdiParent as FormRP).menšíToolStripMenuItem.ShortcutKeys;
            menuLideVelikItem[2].Text = menuVelikItem[2].Text = "Normální";
            menuLideVelikItem[2].ShortcutKeys = menuVelikItem[2].ShortcutKeys = (databaze.formChild.MdiParent as FormRP).normálníToolStripMenuItem2.ShortcutKeys;
            menuLideVelikItem[3].Text = menuVelikItem[3].Text = "Větší";
            menuLideVelikItem[3].ShortcutKeys = menuVelikItem[3].ShortcutKeys = (databaze.formChild.MdiParent as FormRP).většíToolStripMenuItem.ShortcutKeys;
            menuLideVelikItem[4].Text = menuVelikItem[4].Text = "Největší";
            menuLideVelikItem[4].ShortcutKeys = menuVelikItem[4].ShortcutKeys = (databaze.formChild.MdiParent as FormRP).největšíToolStripMenuItem.ShortcutKeys;

            menuLideVelikItemTucne.Text = menuVelikItemTucne.Text = "Tučně";
            menuLideVelikItemTucne.ShortcutKeys = menuVelikItemTucne.ShortcutKeys = (databaze.formChild.MdiParent as FormRP).tučněToolStripMenuItem.ShortcutKeys;
            // Both bold items get the same Image object from the resource property.
            menuLideVelikItemTucne.Image = menuVelikItemTucne.Image = Rodokmen2.Properties.Resources.boldhs;
            menuLideVelikItemTucne.ImageTransparentColor = menuVelikItemTucne.ImageTransparentColor = System.Drawing.Color.White;
            // The items are appended one at a time in index order, so each item's position in the
            // submenu equals its VelikostIndex.
            for (int i = 0; i < menuVelikItem.Length; i++)
            {
                menuItem21.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { menuVelikItem[i] });
            }
            
            // The separator and bold item go after the five sizes, so the size submenu ends up
            // with seven entries.
            menuItem21.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { menuVelikItemSepar, menuVelikItemTucne });

            contextMenuLide = new ContextMenuStrip();

            menuItemLide1 = new ToolStripMenuItem();
            menuItemLide2 = new ToolStripMenuItem();
            menuItemLideSeparator = new ToolStripSeparator();

            menuItemLide1.Text = "Velikost / tučně";
            menuItemLide1.Image = Rodokmen2.Properties.Resources.velikost;
            menuItemLide1.ImageTransparentColor = System.Drawing.Color.White;


            menuItemLideVyjmout = new ToolStripMenuItem("Vyjmout");
            menuItemLideVyjmout.ShortcutKeyDisplayString = "Ctrl+X";
            menuItemLideVyjmout.Image = Rodokmen2.Properties.Resources.CutHS;
            menuItemLideVyjmout.ImageTransparentColor = System.Drawing.Color.Black;

            menuItemLideKopirovat = new ToolStripMenuItem("Kopírovat");
            menuItemLideKopirovat.ShortcutKeyDisplayString = "Ctrl+C";
            menuItemLideKopirovat.Image = Rodokmen2.Properties.Resources.CopyHS;
            menuItemLideKopirovat.ImageTransparentColor = System.Drawing.Color.Black;

            menuItemLide2.Text = "Odstranit";
            menuItemLide2.ShortcutKeyDisplayString = "Del";
            menuItemLide2.Image = Rodokmen2.Properties.Resources.DeleteHS;
            menuItemLide2.ImageTransparentColor = System.Drawing.Color.Black;

            // The short menu's size submenu is built the same way as the person menu's: five sizes
            // in index order, then a separator and the bold item.
            for (int i = 0; i < menuVelikItem.Length; i++)
            {
                menuItemLide1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { menuLideVelikItem[i] });
            }

            menuItemLide1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { menuLideVelikItemSepar, menuLideVelikItemTucne });
            

            // Order of the short menu: size/bold submenu, separator, cut, copy, delete.
            contextMenuLide.Items.AddRange(new ToolStripItem[]{
                menuItemLide1,
                menuItemLideSeparator,
                menuItemLideVyjmout,
                menuItemLideKopirovat,
                menuItemLide2});
        }

        /// <summary>
        /// Zobrazení nabídky při pravém kliku na člověka.
        /// </summary>
        /// <param name="clovek">Člověk</param>
        /// <param name="control">Control nabídky</param>
        /// <param name="x">X souřadnice nabídky</param>
        /// <param name="y">Y souřadnice nabídky</param>
        public void ZobrazClovek(Clovek clovek, Control control, int x, int y)
        {
            // Each item's Click is routed to a method of the Clovek passed in, so the shared menu
            // acts on whichever person was right-clicked.
            menuItem1.Click += new EventHandler(clovek.menuItem1_Click);
            menuItem2.Click += new EventHandler(clovek.menuItem2_Click);
            menuItem3.Click += new EventHandler(clovek.menuItem3_Click);
            menuItem4.Click += new EventHandler(clovek.menuItem4_Click);
            menuItem5.Click += new EventHandler(clovek.menuItem5_Click);
            menuItemBratra.Click += new EventHandler(clovek.menuItemBratra_Click);
            menuItemSestru.Click += new EventHandler(clovek.menuItemSestru_Click);
            menuItem6.Click += new EventHandler(clovek.menuItem6_Click);
            menuItem7.Click += new EventHandler(clovek.menuItem7_Click);
            menuItem8.Click += new EventHandler(clovek.menuItem8_Click);
            menuItem9.Click += new EventHandler(clovek.menuItem9_Click);
            menuItem10.Click += new EventHandler(clovek.menuItem10_Click);
            menuItem11.Click += new EventHandler(clovek.menuItem11_Click);
            menuItem12.Click += new EventHandler(clovek.menuItem12_Click);
            menuItem13.Click += new EventHandler(clovek.menuItem13_Click);
            menuItem14.Click += new EventHandler(clovek.menuItem14_Click);
            menuItem15.Click += new EventHandler(clovek.menuItem15_Click);
            menuItem16.Click += new EventHandler(clovek.menuItem16_Click);
            menuItem17.Click += new EventHandler(clovek.menuItem17_Click);
            menuItem18.Click += new EventHandler(clovek.menuItem18_Click);
            menuItem19.Click += new EventHandler(clovek.menuItem19_Click);
            menuItemVyjmout.Click += new EventHandler(clovek.menuItemVyjmout_Click);
            menuItemKopirovat.Click += new EventHandler(clovek.menuItemKopirovat_Click);
            menuItemPremistitSpecVztah.Click += new EventHandler(clovek.menuItemPremistitSpecVztah_Click);
            // Size items 0 to 4 are routed to menuVelikItem0_Click to menuVelikItem4_Click of the
            // same person, matching the order of the size factors.
            menuVelikItem[0].Click += new EventHandler(clovek.menuVelikItem0_Click); ;
            menuVelikItem[1].Click += new EventHandler(clovek.menuVelikItem1_Click);
            menuVelikItem[2].Click += new EventHandler(clovek.menuVelikItem2_Click);
            menuVelikItem[3].Click += new EventHandler(clovek.menuVelikItem3_Click);
            menuVelikItem[4].Click += new EventHandler(clovek.menuVelikItem4_Click);
            menuVelikItemTucne.Click += new EventHandler(clovek.menuVelikItemTucne_Click);
            menuItemRychlaZmena.Click += new EventHandler(clovek.menuItemRychlaZmena_Click);

            // Only the item whose index equals VelikostIndex is checked. For example, with
            // VelikostIndex 1 only "Menší" is checked. An index outside 0 to 4 leaves all five
            // unchecked.
            for (int i = 0; i < menuVelikItem.Length; i++)
            {
                menuVelikItem[i].Checked = (i == clovek.prep.VelikostIndex);
            }

            // The bold item's check mirrors the person's bold flag before the menu opens.
            menuVelikItemTucne.Checked = clovek.prep.tucne;

            // x and y are in the client coordinates of control, which is the overload of
            // ContextMenuStrip.Show used here.
            contextMenuClovek.Show(control, x, y);

            // Writes the checked state back to the person. If no item is checked, VelikostIndex is
            // left unchanged. Show does not wait for the menu to close, so the state is still the
            // person's own; only a changed value is assigned, because the setters mark the database
            // changed.
            for (int i = 0; i < menuVelikItem.Length; i++)
            {
                if (menuVelikItem[i].Checked && clovek.prep.VelikostIndex != i)
                {
                    // If several items were checked, the highest index wins, because the loop
                    // keeps assigning as it goes. For example, with items 1 and 3 checked and
                    // VelikostIndex 0, the index becomes 1 and then 3.
                    clovek.prep.VelikostIndex = i;
                }
            }

            if (clovek.prep.tucne != menuVelikItemTucne.Checked)
                clovek.prep.tucne = menuVelikItemTucne.Checked;
        }

        /// <summary>
        /// Zobrazení nabídky při pravém kliku na zalomení.
        /// </summary>
        /// <param name="clovek">Člověk</param>
        /// <param name="control">Control nabídky</param>
        /// <param name="x">X souřadnice nabídky</param>
        /// <param name="y">Y souřadnice nabídky</param>
        public void ZobrazLide(Clovek clovek, Control control, int x, int y)
        {
            // Sizes, bold, cut and copy go to the same Clovek handlers as in the person menu.
            // Delete goes to menuItemLide2_Click, not menuItem15_Click.
            menuLideVelikItem[0].Click += new EventHandler(clovek.menuVelikItem0_Click); ;
            menuLideVelikItem[1].Click += new EventHandler(clovek.menuVelikItem1_Click);
            menuLideVelikItem[2].Click += new EventHandler(clovek.menuVelikItem2_Click);
            menuLideVelikItem[3].Click += new EventHandler(clovek.menuVelikItem3_Click);
            menuLideVelikItem[4].Click += new EventHandler(clovek.menuVelikItem4_Click);
            menuLideVelikItemTucne.Click += new EventHandler(clovek.menuVelikItemTucne_Click);
            menuItemLideVyjmout.Click += new EventHandler(clovek.menuItemVyjmout_Click);
            menuItemLideKopirovat.Click += new EventHandler(clovek.menuItemKopirovat_Click);
            menuItemLide2.Click += new EventHandler(clovek.menuItemLide2_Click);

            // Checked the same way as in ZobrazClovek: only the entry at VelikostIndex is checked.
            for (int i = 0; i < menuLideVelikItem.Length; i++)
            {
                menuLideVelikItem[i].Checked = (i == clovek.prep.VelikostIndex);
            }

            // The bold item's check mirrors the person's bold flag before the menu opens.
            menuLideVelikItemTucne.Checked = clovek.prep.tucne;

            // Shown at x and y relative to control, as in ZobrazClovek.
            contextMenuLide.Show(control, x, y);

            // Writes the size and bold state back in the same way as ZobrazClovek, only where it
            // changed.
            for (int i = 0; i < menuLideVelikItem.Length; i++)
            {
                // If several entries are checked, the last one in index order sets VelikostIndex,
                // as in ZobrazClovek.
                if (menuLideVelikItem[i].Checked && clovek.prep.VelikostIndex != i)
                {
                    clovek.prep.VelikostIndex = i;
                }
            }
            if (clovek.prep.tucne != menuLideVelikItemTucne.Checked)
                clovek.prep.tucne = menuLideVelikItemTucne.Checked;
        }
    }
}
