/*
 * Exercises the main window FormRP through PerformClick on its menu items and toolbar buttons, and
 * checks the effects on the active tree's Datab, on menu enabling and checking, and on Registry.
 * File dialogs are answered by a timer armed before the click that opens them: PriCizimDialogu
 * picks the dialog, and VyberSoubor fills in a path and confirms it. Each test creates its own
 * tree with Strom and closes the window in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Rodokmen2.Tests
{
  /// <summary>
  /// xUnit builds a fresh instance for each test and disposes it afterwards, so the constructor and
  /// Dispose bracket every single test.
  /// </summary>
  public class FormRPTests : IDisposable
  {
    public FormRPTests()
    {
      // Each test in this class runs with poVlozeniRychlaZmena turned off.
      Registry.poVlozeniRychlaZmena = false;
    }

    public void Dispose()
    {
      // Dispose leaves the flag true after every test.
      Registry.poVlozeniRychlaZmena = true;
    }

    /// <summary>
    /// Acts on the next modal dialog that is none of the program's own forms (a file dialog).
    /// </summary>
    private static void PriCizimDialogu( FormRP formRP, Action<Form> akce )
    {
      // A dialog matches only if it is modal, is not the main window, and has a type from an
      // assembly other than FormRP's. The program's own dialogs are skipped this way, while a
      // framework file dialog matches.
      Pomocnik.PriOkne( f => f.Modal && f != formRP && f.GetType().Assembly != typeof( FormRP ).Assembly, akce );
    }

    /// <summary>
    /// Types the path into the file dialog's name box and presses its OK button.
    /// </summary>
    internal static void VyberSoubor( Form dialog, string cesta )
    {
      // The name is written before OK is pressed, so the dialog reads the path when it confirms.
      // The dialog must have an AcceptButton.
      NastavJmeno( dialog, cesta );
      dialog.AcceptButton.PerformClick();
    }

    /// <summary>
    /// The search walks the whole control tree recursively, because the name box can be nested.
    /// Every editable ComboBox (DropDown style) found gets the path, not only the first.
    /// </summary>
    private static void NastavJmeno( Control c, string cesta )
    {
      foreach ( Control d in c.Controls )
      {
        if ( d is ComboBox && ( (ComboBox)d ).DropDownStyle == ComboBoxStyle.DropDown )
          d.Text = cesta;
        NastavJmeno( d, cesta );
      }
    }

    private static FormChild Strom( out FormRP formRP )
    {
      return Pomocnik.NovyStrom( out formRP );
    }

    [Fact]
    public void StartOtevreStromOknaUmistiAZobrazeniUloziPriKonci()
    {
      Popisky.Inicializace();
      Registry.ZobrazovatNavigator = true;
      FormRP formRP = new FormRP();
      formRP.Show();
      // Showing the main window is expected to open a tree on its own, and to make the main window
      // the owner of vlast.
      Assert.IsType<FormChild>( formRP.ActiveMdiChild );
      Assert.Same( formRP, formRP.vlast.Owner );
      Assert.True( formRP.navi.Visible );
      // The navigator is placed where Registry.Navigator says.
      Assert.Equal( Registry.Navigator, formRP.navi.Location );

      formRP.navigátorToolStripMenuItem.PerformClick();
      Assert.False( formRP.navi.Visible );
      Pomocnik.Zavri( formRP );

      // the next start reads what the last one saved
      Registry.ZobrazovatNavigator = true;
      formRP = new FormRP();
      formRP.Show();
      Assert.False( formRP.navi.Visible );
      Assert.False( formRP.navigátorToolStripMenuItem.Checked );
      // This toggles the navigator back on before closing, reversing the first click.
      formRP.navigátorToolStripMenuItem.PerformClick();
      Pomocnik.Zavri( formRP );
    }

    [Fact]
    public void NabidkySlediVyberAOtevrenyStrom()
    {
      FormRP formRP;
      FormChild fc = Strom( out formRP );
      try
      {
        Assert.False( formRP.přidatToolStripMenuItem.Enabled );
        formRP.novýMužToolStripMenuItem.PerformClick();
        // The new person is the only one selected.
        Assert.Equal( 1, fc.databaze.OznacenoPocet() );
        Assert.True( formRP.přidatToolStripMenuItem.Enabled );
        Assert.True( formRP.toolStripButton4.Enabled );
        Assert.True( formRP.zpětToolStripMenuItem.Enabled );

        fc.databaze.Odznacit();
        // Clearing the selection through Datab alone is enough to disable the items that need a
        // selected person.
        Assert.False( formRP.přidatToolStripMenuItem.Enabled );
        Assert.False( formRP.toolStripButton2.Enabled );

        foreach ( Form f in formRP.MdiChildren )
        {
          ( (FormChild)f ).databaze.dataZmenena = false;
          f.Close();
        }
        // DoEvents lets the closings be processed before the test checks that the tree commands
        // are disabled with no tree open.
        Application.DoEvents();
        Assert.False( formRP.novýMužToolStripMenuItem.Enabled );
        Assert.False( formRP.zpětToolStripMenuItem.Enabled );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void PridatAVelikostJdouNaOznacenouOsobu()
    {
      FormRP formRP;
      FormChild fc = Strom( out formRP );
      try
      {
        Datab db = fc.databaze;
        formRP.nováŽenaToolStripMenuItem.PerformClick();
        Assert.Equal( Pohlavi.zena, db[0].pohlavi );
        formRP.partneraToolStripMenuItem.PerformClick();
        // The partner is added as db[1] and points back to db[0].
        Assert.Equal( 0, db[1].partner );
        // the connecting line set on one partner is the whole group's
        Rectangle cara = new Rectangle( 10, 20, 30, 1 );
        db[0].SpojCaraVyp = cara;
        Assert.Equal( cara, db[1].SpojCaraVyp );
        formRP.toolStripButton6.PerformClick();
        Assert.Equal( Pohlavi.muz, db[2].pohlavi );
        // The man added by toolStripButton6 is expected to get predek 1.
        Assert.Equal( 1, db[2].predek );

        formRP.většíToolStripMenuItem2.PerformClick();
        formRP.tučněToolStripMenuItem.PerformClick();
        Assert.Equal( 3, db[2].prep.VelikostIndex );
        Assert.True( db[2].prep.tucne );
        // The menu item and the toolbar button are expected to reflect the selected person's size
        // and bold setting.
        Assert.True( formRP.většíToolStripMenuItem.Checked );
        Assert.True( formRP.toolStripButton8.Checked );

        formRP.speciálníSpojitPartneryČárouToolStripMenuItem.PerformClick();
        Assert.True( db.urcovatVztah.Urcovat );
        Assert.Equal( UrcovatVztah.UrcovatVztahTyp.pridatSpecVztahCarou, db.urcovatVztah.typ );
        // The pick starts from person 2, the man added last.
        Assert.Equal( 2, db.urcovatVztah.zdroj );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void UpravySchrankaVybratVseZpetVpred()
    {
      FormRP formRP;
      FormChild fc = Strom( out formRP );
      try
      {
        Datab db = fc.databaze;
        formRP.novýMužToolStripMenuItem.PerformClick();
        formRP.kopírovatToolStripMenuItem.PerformClick();
        // Pasting one copied person brings the count to 2.
        formRP.vložitToolStripMenuItem.PerformClick();
        Assert.Equal( 2, db.pocetLidi );

        formRP.vybratVšeToolStripMenuItem.PerformClick();
        Assert.Equal( 2, db.OznacenoPocet() );
        formRP.vyjmoutToolStripMenuItem.PerformClick();
        // Select all followed by cut removes both people.
        Assert.Equal( 0, db.pocetLidi );

        formRP.zpětToolStripMenuItem.PerformClick();
        Assert.Equal( 2, db.pocetLidi );
        formRP.toolStripButton21.PerformClick();
        // toolStripButton21 is expected to redo the cut, taking the count back to 0.
        Assert.Equal( 0, db.pocetLidi );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void VlozenyVztahMaVlastniUdaje()
    {
      FormRP formRP;
      FormChild fc = Strom( out formRP );
      try
      {
        Datab db = fc.databaze;
        formRP.novýMužToolStripMenuItem.PerformClick();
        formRP.partneraToolStripMenuItem.PerformClick();
        db.pridejVztah( new Vztah( 0, 1, TypVztahu.manzelstvi, Zarovnani.naStred ) );
        formRP.vybratVšeToolStripMenuItem.PerformClick();
        formRP.kopírovatToolStripMenuItem.PerformClick();
        formRP.vložitToolStripMenuItem.PerformClick();
        formRP.vložitToolStripMenuItem.PerformClick();
        // Three relationships are expected: the original one plus one for each of the two pastes.
        Assert.Equal( 3, db.vztahy.Count );

        // the relationship dialog writes the values in place
        Vztah prvni = (Vztah)db.vztahy[1], druhy = (Vztah)db.vztahy[2];
        prvni.hodnotyStr[0] = "1990";
        prvni.zobrazit[0] = true;
        // The values written to the first pasted relationship must not show in the second, so each
        // paste has to hold its own arrays.
        Assert.Equal( "", druhy.hodnotyStr[0] );
        Assert.False( druhy.zobrazit[0] );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void ZoomAPanelyNastroju()
    {
      FormRP formRP;
      FormChild fc = Strom( out formRP );
      try
      {
        formRP.přiblížitToolStripMenuItem.PerformClick();
        Assert.Equal( 1, fc.nastaveni.Mocnitel );
        // toolStripButton16 is expected to undo the zoom-in, bringing Mocnitel back to 0.
        formRP.toolStripButton16.PerformClick();
        Assert.Equal( 0, fc.nastaveni.Mocnitel );

        formRP.panelČlověkToolStripMenuItem.PerformClick();
        Assert.False( formRP.toolStrip2.Visible );
        // The toolbar's visibility is also written to Registry.ZobrazitPanelClovek.
        Assert.False( Registry.ZobrazitPanelClovek );
        formRP.panelČlověkToolStripMenuItem.PerformClick();
        Assert.True( formRP.toolStrip2.Visible );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void KlepnutiDoNavigatoruPosuneStrom()
    {
      FormRP formRP;
      FormChild fc = Strom( out formRP );
      try
      {
        Size n = formRP.navi.ClientSize;
        // A click at the navigator's bottom-right corner is expected to scroll the tree far toward
        // its far corner. Windows Forms reports AutoScrollPosition as negative offsets, hence the
        // check for values below -100.
        Pomocnik.Mys( formRP.navi, "MouseDown", n.Width - 1, n.Height - 1 );
        Assert.True( fc.AutoScrollPosition.X < -100 && fc.AutoScrollPosition.Y < -100 );
        Pomocnik.Mys( formRP.navi, "MouseDown", 0, 0 );
        // A click at the navigator's origin scrolls back to the top-left corner.
        Assert.Equal( Point.Empty, fc.AutoScrollPosition );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void UlozitAOtevritPresNabidky()
    {
      // A Guid in the temporary file name keeps runs from clashing, and finally deletes the file.
      string cesta = Path.Combine( Path.GetTempPath(), "h5-formrp-" + Guid.NewGuid().ToString( "N" ) + ".rp" );
      FormRP formRP;
      FormChild fc = Strom( out formRP );
      try
      {
        formRP.novýMužToolStripMenuItem.PerformClick();

        // a cancelled save dialog is no error and saves nothing
        PriCizimDialogu( formRP, d => { d.DialogResult = DialogResult.Cancel; d.Close(); } );
        formRP.uložitToolStripMenuItem.PerformClick();
        Assert.True( fc.databaze.dataZmenena );

        // The handler is armed before the click because the save dialog is modal and blocks until
        // it is closed.
        PriCizimDialogu( formRP, d => VyberSoubor( d, cesta ) );
        formRP.uložitToolStripMenuItem.PerformClick();
        Assert.False( fc.databaze.dataZmenena );
        Assert.True( File.Exists( cesta ) );

        // The save has cleared the change flag, so the tree closes without asking.
        fc.Close();
        PriCizimDialogu( formRP, d => VyberSoubor( d, cesta ) );
        formRP.otevřítJenKeČteníToolStripMenuItem.PerformClick();
        FormChild otevreny = (FormChild)formRP.ActiveMdiChild;
        Assert.NotSame( fc, otevreny );
        Assert.True( otevreny.soubory.otevrenoJenKeCteni );
        // The saved person's value at index 4 reads back as "muž".
        Assert.Equal( "muž", otevreny.databaze[0].hodnotyStr[4] );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
        File.Delete( cesta );
      }
    }
  }
}
