/*
 * Drives a new tree in FormChild through its Datab and through mouse events raised on its panel,
 * checking the title's change marker, band selection, clearing the selection by a click,
 * cancelling a relationship pick, and zoom scaling of the canvas and a person's symbol. Each test
 * opens its own main window with Pomocnik.NovyStrom and closes it in finally with Pomocnik.Zavri.
 */
using System.Drawing;
using Xunit;

namespace Rodokmen2.Tests
{
  public class FormChildTests
  {
    [Fact]
    public void NovyStromLideAVyberTazenimMysi()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Assert.Equal( "Nový rodokmen", fc.Text );
        Datab db = fc.databaze;
        db.NovyClovek( Pohlavi.muz, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.NovyClovek( Pohlavi.zena, 500, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.NovyClovek( Pohlavi.zvire, 900, 700, -1, -1, fc.panel, fc.nastaveni, false );
        db.PrekresliVsechnyOsoby();
        // Adding people marks the tree changed, which shows as a trailing asterisk in the title.
        Assert.Equal( "Nový rodokmen*", fc.Text );
        // a queued index past the last person is ignored
        db.PridatKPrekresleni( db.pocetLidi );
        // There is no assertion here; the check is that redrawing does not throw.
        db.Prekresli( true );

        // a band around the first two selects exactly them
        Pomocnik.Mys( fc.panel, "MouseDown", 350, 350 );
        // The band runs from (350,350) to (560,480), so it holds the people at (400,400) and
        // (500,400) but not the one at (900,700).
        Pomocnik.Mys( fc.panel, "MouseMove", 560, 480 );
        Pomocnik.Mys( fc.panel, "MouseUp", 560, 480 );
        Assert.True( db[0].Oznaceno );
        Assert.True( db[1].Oznaceno );
        Assert.False( db[2].Oznaceno );

        // a click on the white surface clears the selection
        Pomocnik.Mys( fc.panel, "MouseDown", 100, 100 );
        Pomocnik.Mys( fc.panel, "MouseUp", 100, 100 );
        Assert.Equal( 0, db.OznacenoPocet() );

        // while a relationship is picked, that click only cancels the pick
        db[0].Oznaceno = true;
        db[0].UrcitSpecialniVztahCarou();
        Assert.True( db.urcovatVztah.Urcovat );
        // The point (100,100) is clear of all three people.
        Pomocnik.Mys( fc.panel, "MouseDown", 100, 100 );
        Assert.False( db.urcovatVztah.Urcovat );
        Assert.True( db[0].Oznaceno );
      }
      finally
      {
        // Zavri clears each tree's change flag first, so closing does not stop on the
        // unsaved-changes question.
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void ZoomZvetsujePlochuILidi()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Datab db = fc.databaze;
        db.NovyClovek( Pohlavi.muz, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.PrekresliVsechnyOsoby();
        Size zaklad = fc.panel.Size;
        int sirkaZnaku = db[0].panely.panelZnak.Width;

        fc.Zoom( 1 );
        Assert.Equal( 1, fc.nastaveni.Mocnitel );
        // With Mocnitel 1 the factor is 1.25, so the canvas grows to 1.25 times each side,
        // rounded.
        Assert.Equal( new Size( (int)System.Math.Round( zaklad.Width * 1.25 ), (int)System.Math.Round( zaklad.Height * 1.25 ) ), fc.panel.Size );
        // The symbol's horizontal centre moves from the person's x of 400 to 400 × 1.25 = 500.
        Assert.Equal( 500, db[0].panely.panelZnak.Left + db[0].panely.panelZnak.Width / 2 );
        Assert.True( db[0].panely.panelZnak.Width > sirkaZnaku );
        Assert.Contains( "125 %", fc.statusBarText.TextZoom );

        fc.Zoom( 0 );
        // After Zoom(0) and then Zoom(2), the canvas size and symbol width are expected to match
        // the starting values.
        fc.Zoom( 2 );
        Assert.Equal( zaklad, fc.panel.Size );
        Assert.Equal( sirkaZnaku, db[0].panely.panelZnak.Width );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }
  }
}
