using System.Windows.Forms;
using Xunit;

namespace Rodokmen2.Tests
{
  public class KrokTests : System.IDisposable
  {
    private readonly bool rychlaZmena = Registry.poVlozeniRychlaZmena;

    // without quick edit after inserting, every insertion is its own undo step at once
    public KrokTests()
    {
      Registry.poVlozeniRychlaZmena = false;
    }

    public void Dispose()
    {
      Registry.poVlozeniRychlaZmena = rychlaZmena;
    }

    [Fact]
    public void KazdyKrokSeVraciAZnovuProvede()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Datab db = fc.databaze;
        db.NovyClovek( Pohlavi.muz, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db[0].Oznaceno = true;
        db[0].NovyPartner();
        db.OdznacitKrome( 0 );
        db[0].NovySyn();
        db.OdznacitKrome( 0 );
        db[0].NovaDcera();
        db.KontrolaPozice();
        string zaklad = Pomocnik.Stav( db );

        // adding a person
        db.OdznacitKrome( 0 );
        db[0].NovySyn();
        OverZpetAVpred( db, zaklad );

        // moving, as Clovek's mouse handlers join the steps
        zaklad = Pomocnik.Stav( db );
        db.OdznacitKrome( 2 );
        Krok posun = db.KrokZOznacenych( "Posun" );
        db.PosunOznacene( 50, 30 );
        db.PridejAkci( posun );
        OverZpetAVpred( db, zaklad );

        // size
        zaklad = Pomocnik.Stav( db );
        db.OdznacitKrome( 2 );
        db[2].OznacenymZmenVelik( 4 );
        Assert.Equal( 4, db[2].prep.VelikostIndex );
        OverZpetAVpred( db, zaklad );

        // removing the person that has a partner and children: undo gives the children back
        // their own ancestor, not the partner they were moved to
        zaklad = Pomocnik.Stav( db );
        int pocet = db.pocetLidi;
        int[] predci = new int[pocet];
        for ( int i = 0; i < pocet; i++ )
          predci[i] = db[i].predek;
        db.OdznacitKrome( 0 );
        db.OdstranOznacene( false );
        Assert.Equal( pocet - 1, db.pocetLidi );
        Assert.Equal( -1, db[0].partner );
        OverZpetAVpred( db, zaklad );
        db.ProvedAkciZpet();
        for ( int i = 0; i < pocet; i++ )
          Assert.Equal( predci[i], db[i].predek );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void TazeniAPakUrceniVztahuSeVraciPoKrocich()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Datab db = fc.databaze;
        db.NovyClovek( Pohlavi.muz, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.NovyClovek( Pohlavi.muz, 600, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.NovyClovek( Pohlavi.zena, 800, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.KontrolaPozice();
        string zaklad = Pomocnik.Stav( db );

        // two selected people dragged by whole grid steps: the mouse ends at the same point of
        // the moved symbol, and the drag is not taken for a click
        db.OdznacitKrome( 0 );
        db[2].Oznaceno = true;
        Control znak = db[0].panely.panelZnak;
        Pomocnik.Mys( znak, "MouseDown", 5, 5 );
        Pomocnik.Mys( znak, "MouseMove", 105, 35 );
        Pomocnik.Mys( znak, "MouseUp", 5, 5 );
        Assert.True( db[0].Oznaceno && db[2].Oznaceno );
        string poPosunu = Pomocnik.Stav( db );
        Assert.NotEqual( zaklad, poPosunu );

        // the second person picks a special relationship to the dragged one by a click on it
        db.OdznacitKrome( 1 );
        db[1].UrcitSpecialniVztahCarou();
        Pomocnik.Mys( znak, "MouseDown", 5, 5 );
        Pomocnik.Mys( znak, "MouseUp", 5, 5 );
        Assert.NotNull( db.existujeVztah( 0, 1, true ) );

        db.ProvedAkciZpet();
        Assert.Equal( poPosunu, Pomocnik.Stav( db ) );
        db.ProvedAkciZpet();
        Assert.Equal( zaklad, Pomocnik.Stav( db ) );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void NoviRodiceKrokZpetVratiPredchoziRodice()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Datab db = fc.databaze;
        db.NovyClovek( Pohlavi.muz, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.OdznacitKrome( 0 );
        db[0].NoviRodice( true );
        int matka = db[0].predek;
        string pred = Pomocnik.Stav( db );

        // new parents again, confirmed in the warning; the two steps are undone
        db.OdznacitKrome( 0 );
        Pomocnik.PriOkne( f => f.Text == "Varování", f => f.DialogResult = DialogResult.Yes );
        db[0].NoviRodice( true );
        Assert.NotEqual( matka, db[0].predek );
        db.ProvedAkciZpet();
        db.ProvedAkciZpet();
        Assert.Equal( matka, db[0].predek );
        Assert.Equal( pred, Pomocnik.Stav( db ) );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    private static void OverZpetAVpred( Datab db, string pred )
    {
      string po = Pomocnik.Stav( db );
      Assert.NotEqual( pred, po );
      db.ProvedAkciZpet();
      Assert.Equal( pred, Pomocnik.Stav( db ) );
      db.ProvedAkciVpred();
      Assert.Equal( po, Pomocnik.Stav( db ) );
    }

    [Fact]
    public void PosunPlochyPosouvaUlozenePoziceJenOdebranychOsob()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Datab db = fc.databaze;
        db.NovyClovek( Pohlavi.zena, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.OdznacitKrome( 0 );
        db[0].NovySyn();
        // a parent above the top edge grows the canvas and shifts everyone down
        db.OdznacitKrome( 0 );
        db[0].y = 310;
        int odstup = db[1].y - db[0].y;
        db[0].NoviRodice( false );
        Assert.True( db[0].y > 310 );
        Assert.Equal( odstup, db[1].y - db[0].y );
        string pred = Pomocnik.Stav( db );
        db.ProvedAkciZpet();
        db.ProvedAkciZpet();
        db.ProvedAkciVpred();
        db.ProvedAkciVpred();
        Assert.Equal( pred, Pomocnik.Stav( db ) );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }
  }
}
