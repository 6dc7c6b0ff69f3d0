/*
 * xUnit tests that build a small tree in a fresh main window, then drive image export and printing
 * and check the results. Modal dialogs block the test thread, so each interactive test starts a 50
 * ms WinForms Timer. On every tick it finds the topmost visible modal form in
 * Application.OpenForms and clicks, fills or closes it. Private controls are reached by reflection
 * on their field names. Results are checked by pixel colours, file counts, dialog texts and the
 * zoom value afterwards. Tests that open a tree close its main form in finally.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Rodokmen2.Tests
{
  public class ExportTests
  {
    /// <summary>
    /// Builds a w×h bitmap cleared to one colour, so that pixels in an export can be traced back to
    /// this picture.
    /// </summary>
    private static Obrazek Plny( Color barva, int w, int h )
    {
      Bitmap b = new Bitmap( w, h );
      Graphics.FromImage( b ).Clear( barva );
      return new Obrazek( b, false );
    }

    /// <summary>
    /// GetField returns null for a wrong name, so a renamed control makes the following GetValue
    /// throw instead of clicking.
    /// </summary>
    private static void Klikni( Form f, string tlacitko )
    {
      ( (Button)f.GetType().GetField( tlacitko, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( f ) ).PerformClick();
    }

    // Man and woman as partners with a dated marriage in red, their son, and a special ∞ relationship.
    private static Datab Strom( FormChild fc )
    {
      Datab db = fc.databaze;
      // The three calls give the people indices 0, 1 and 2, which the rest of the method relies
      // on; the -1 and 0 arguments link a person to no one or to person 0.
      db.NovyClovek( Pohlavi.muz, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
      db.NovyClovek( Pohlavi.zena, 600, 400, -1, 0, fc.panel, fc.nastaveni, false );
      db.NovyClovek( Pohlavi.muz, 500, 600, 0, -1, fc.panel, fc.nastaveni, false );
      // Each person gets a distinct text in slot 1 and flag [0,1] before TextKVypsaniPopis runs,
      // so the caption panels have content to render.
      for ( int i = 0; i < 3; i++ )
      {
        db[i].hodnotyStr[1] = "Osoba" + i;
        db[i].vykreslit[0, 1] = true;
        db[i].TextKVypsaniPopis();
      }
      Vztah manzelstvi = new Vztah( 0, 1, TypVztahu.manzelstvi, Zarovnani.naStred );
      manzelstvi.hodnotyStr[0] = "1990";
      manzelstvi.zobrazit[0] = true;
      manzelstvi.barva = Color.Red;
      db.pridejVztah( manzelstvi );
      Vztah spec = new Vztah( 1, 2, TypVztahu.specialni, Zarovnani.vlevo );
      spec.zobrazit[1] = true;
      spec.ikona = Plny( Color.Black, 20, 20 );
      db.pridejVztah( spec );
      // Runs after both relationships are added, so partner lists and redrawn panels reflect them
      // before any export.
      db.SeznamyPartneru();
      db.PrekresliVsechnyOsoby();
      return db;
    }

    /// <summary>
    /// The thresholds tolerate antialiasing: black (0,0,0) counts as dark and Color.Red (255,0,0)
    /// counts as red.
    /// </summary>
    private static bool Tmavy( Color c ) { return c.R < 100 && c.G < 100 && c.B < 100; }
    private static bool Cerveny( Color c ) { return c.R > 200 && c.G < 80 && c.B < 80; }

    /// <summary>
    /// Reads every pixel with GetPixel, so the cost grows with width times height.
    /// </summary>
    private static int Pocet( Bitmap b, Func<Color, bool> podminka )
    {
      int n = 0;
      for ( int x = 0; x < b.Width; x++ )
        for ( int y = 0; y < b.Height; y++ )
          if ( podminka( b.GetPixel( x, y ) ) ) n++;
      return n;
    }

    [Fact]
    public void ExportNezmeneneASeSchematem()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Datab db = Strom( fc );
        Export export = new Export( fc );

        // unchanged look: people cut out with the margin, title above
        Bitmap b = export.ProvedExport( new ExportVlastni( false, fc, null, 50, true, "Export do obrázku", "Ukládám..." ) );
        Rectangle lide = Rectangle.Empty;
        for ( int i = 0; i < 3; i++ )
        {
          Panely p = db[i].panely;
          Rectangle r = Rectangle.Union( p.panelZnak.Bounds, p.panelPopis.Bounds );
          lide = i == 0 ? r : Rectangle.Union( lide, r );
        }
        // The width must be the union of all symbol and caption panels plus 2×50.
        Assert.Equal( lide.Width + 100, b.Width );
        // Whatever height remains beyond the people and both margins is the title band.
        int nadpis = b.Height - lide.Height - 100;
        Assert.True( nadpis > 10 );
        // These offsets map panel coordinates to bitmap coordinates; for example, lide.X = 380
        // gives dx = -330, so a panel at x 400 lands at 70.
        int dx = 50 - lide.X, dy = 50 + nadpis - lide.Y;
        // Samples a row a quarter of the way into the title band, skipping the 50 px margins, and
        // expects some dark text.
        Assert.Contains( true, Radek( b, 50, 50 + nadpis / 4, Tmavy ) );
        Panel znak = db[0].panely.panelZnak;
        Assert.True( Tmavy( b.GetPixel( znak.Left + dx, znak.Top + znak.Height / 2 + dy ) ), "znak" );
        Panel dolni = db[0].panely.panelDolni;
        Assert.True( Tmavy( b.GetPixel( dolni.Left + dx, dolni.Top + dolni.Height / 2 + dy ) ), "cara" );
        Panel rovn = db[0].panely.panelRovn;
        // The relationship colour must appear at the top of the panelRovn, in the column that
        // prep.pozice returns for 450, between the partners at 400 and 600.
        Assert.True( Cerveny( b.GetPixel( db[0].prep.pozice( 450 ) + dx, rovn.Top + dy ) ), "vztah" );
        // The black 20×20 icon is expected midway between the symbols of persons 1 and 2.
        Assert.True( Tmavy( b.GetPixel( ( StredX( db[1] ) + StredX( db[2] ) ) / 2 + dx,
          ( db[1].panely.panelZnak.Top + db[2].panely.panelZnak.Bottom ) / 2 + dy ) ), "ikona" );

        // scheme: symbols, lines and the icon from its pictures, at the print zoom
        NastaveniGrafickehoVystupu schema = new NastaveniGrafickehoVystupu();
        // Solid pictures replace the symbols and lines, so their pixels can be counted in the
        // scheme output.
        schema.znakOsoby.obrazky.muz[0] = Plny( Color.Blue, 20, 20 );
        schema.znakOsoby.obrazky.zena[0] = Plny( Color.Blue, 20, 20 );
        schema.spojCary.caraPodProstrCislo = Plny( Color.Black, 4, 4 );
        schema.spojCary.caraNadProstrCislo = Plny( Color.Black, 4, 4 );
        schema.spojCary.caraRovnProstrCislo = Plny( Color.Black, 4, 4 );
        fc.nastaveni.mocnitelTisk = 2;
        Bitmap s = export.ProvedExport( new ExportVlastni( true, fc, schema, 0, false, "Export do obrázku", "Ukládám..." ) );
        // Export switches to the print zoom and must restore Mocnitel to 0.
        Assert.Equal( 0, fc.nastaveni.Mocnitel );
        Assert.True( s.Width > 200 + 300 );
        // More than 3×20×20×0.9 = 1080 blue pixels means all three symbols were drawn, with 10 %
        // slack.
        Assert.True( Pocet( s, c => c.B > 200 && c.R < 50 ) > 3 * 20 * 20 * 0.9 );
        Assert.True( Pocet( s, Cerveny ) > 100 );
        // More than 600 dark pixels, 1.5 times one 20×20 icon.
        Assert.True( Pocet( s, Tmavy ) > 20 * 20 * 1.5 );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    private static int StredX( Clovek c ) { return c.panely.panelZnak.Left + c.panely.panelZnak.Width / 2; }

    /// <summary>
    /// The row holds Width − 2·od samples starting at x = od; an od above half the width gives a
    /// negative array size and throws.
    /// </summary>
    private static bool[] Radek( Bitmap b, int od, int y, Func<Color, bool> podminka )
    {
      bool[] r = new bool[b.Width - 2 * od];
      for ( int x = 0; x < r.Length; x++ )
        r[x] = podminka( b.GetPixel( x + od, y ) );
      return r;
    }

    // a scheme file that holds another type is refused by that type, before it is made, and no scheme is added
    [Fact]
    public void SchemaSJinymTypemSeNenacte()
    {
      string soubor = Path.Combine( Path.GetTempPath(), "ExportTests.rpngv" );
      MemoryStream data = new MemoryStream();
      new BinaryFormatter().Serialize( data, new Version( 1, 2 ) );
      using ( FileStream s = File.Create( soubor ) )
      {
        // The header holds the payload length and a 0 line, and the payload starts at offset 50,
        // so the header must stay under 50 bytes.
        byte[] hlavicka = Encoding.ASCII.GetBytes( data.Length + "\r\n0\r\n" );
        s.Write( hlavicka, 0, hlavicka.Length );
        s.Seek( 50, SeekOrigin.Begin );
        data.WriteTo( s );
      }
      ExportProtacovanyNastavHlavni dialog = new ExportProtacovanyNastavHlavni( false );
      ComboBox schemata = (ComboBox)dialog.GetType().GetField( "comboBoxSchema", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( dialog );
      string hlaska = null;
      int pred = -1;
      Timer t = new Timer();
      t.Interval = 50;
      // One handler serves every modal form in turn: the export dialog, the file dialog and any
      // message boxes.
      t.Tick += delegate
      {
        Form f = null;
        foreach ( Form o in Application.OpenForms )
          if ( o.Visible && o.Modal ) f = o;
        // The pred == -1 check makes the scheme choice and the item count happen on the first
        // visit only.
        if ( f == dialog && pred == -1 )
        {
          ( (RadioButton)f.GetType().GetField( "radioButtonGrafSchema", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( f ) ).Checked = true;
          pred = schemata.Items.Count;
          // after this tick, so that the timer ticks on in the file dialog
          f.BeginInvoke( (MethodInvoker)delegate { Klikni( dialog, "buttonNacti" ); } );
        }
        else if ( f != null && f.GetType().Name == "DialogForm" )
          FormRPTests.VyberSoubor( f, soubor );
        else if ( f != null && f.GetType().Name == "MessageBoxForm" )
        {
          // the shipped schemes are looked for beside the test runner, where there are none
          if ( pred != -1 )
            hlaska = Pomocnik.TextHlasky( f );
          f.Close();
        }
        else if ( f == dialog && hlaska != null )
          f.Close();
      };
      t.Start();
      dialog.ShowDialog();
      t.Stop();
      // The refusal must name the stored type, and the list must keep its item count from before
      // loading.
      Assert.Contains( "System.Version", hlaska );
      Assert.Equal( pred, schemata.Items.Count );
    }

    [Fact]
    public void ZrusenyVyberSouboruNekonciSouborem()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Strom( fc );
        // Counted before exporting, so any file written by the cancelled export would show up in
        // the final assert.
        int souboru = Directory.GetFiles( Environment.CurrentDirectory ).Length;
        bool exportovano = false;
        string zruseno = null;
        Timer t = new Timer();
        t.Interval = 50;
        t.Tick += delegate
        {
          Form f = null;
          foreach ( Form o in Application.OpenForms )
          {
            // Any ExportVlastni counts, even one that is not modal, because it would mean the
            // export ran past the cancel.
            if ( o is ExportVlastni ) exportovano = true;
            if ( o.Visible && o.Modal ) f = o;
          }
          if ( f is ExportProtacovanyNastavHlavni )
          {
            ( (RadioButton)f.GetType().GetField( "radioButtonNormalne", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( f ) ).Checked = true;
            Klikni( f, "buttonExportovat" );
          }
          else if ( f != null )
          {
            zruseno = f.GetType().Name;
            // The first modal after the export dialog gets Cancel, and its type name is recorded
            // for the assert.
            f.DialogResult = DialogResult.Cancel;
            f.Close();
          }
        };
        t.Start();
        new Export( fc ).UlozObr();
        t.Stop();
        Assert.Equal( "DialogForm", zruseno );
        Assert.False( exportovano );
        Assert.Equal( souboru, Directory.GetFiles( Environment.CurrentDirectory ).Length );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }
  
    // Print mode renders the tree, then page setup and a preview across pages (at least two for this wide
    // tree). Mono refuses page setup on a machine without printers; the choices are then not kept.
    [Fact]
    public void TiskVykresliStromAStrankyPodleNastaveni()
    {
      FormRP formRP;
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      try
      {
        Datab db = fc.databaze;
        db.NovyClovek( Pohlavi.muz, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
        // Persons 1100 px apart make the tree wide enough to need at least two pages.
        db.NovyClovek( Pohlavi.zena, 1500, 400, -1, -1, fc.panel, fc.nastaveni, false );
        db.PrekresliVsechnyOsoby();
        // Cleared beforehand, so the final assert shows whether the page setup choices were
        // stored.
        Registry.tiskNastaveni.zadanyUdaje = false;
        int stran = -1;
        string titulek = null;
        // rendering switches to the print zoom and back
        int zmenVelikosti = 0;
        fc.nastaveni.mocnitelTisk = 1;
        fc.panel.SizeChanged += delegate { zmenVelikosti++; };
        Timer t = new Timer();
        t.Interval = 50;
        t.Tick += delegate
        {
          Form f = null;
          foreach ( Form o in Application.OpenForms )
            if ( o.Visible && o.Modal ) f = o;
          if ( f is ExportProtacovanyNastavHlavni )
          {
            titulek = f.Text;
            ( (RadioButton)f.GetType().GetField( "radioButtonNormalne", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( f ) ).Checked = true;
            Klikni( f, "buttonExportovat" );
          }
          else if ( f is PrintPreviewDialog )
          {
            // A preview controller replaces the dialog's own, so printing yields countable pages
            // without a printer.
            PreviewPrintController nahled = new PreviewPrintController();
            PrintDocument d = ( (PrintPreviewDialog)f ).Document;
            d.PrintController = nahled;
            d.Print();
            stran = nahled.GetPreviewPageInfo().Length;
            f.Close();
          }
          else if ( f != null && f.Text == "Page Setup" )
            f.DialogResult = DialogResult.OK;
          else if ( f != null && !( f is ExportVlastni ) )
            f.Close();
        };
        t.Start();
        new Export( fc ).Tiskni();
        t.Stop();
        Assert.Equal( "Tisk", titulek );
        // Two size changes: one into the print zoom and one back.
        Assert.Equal( 2, zmenVelikosti );
        Assert.Equal( 0, fc.nastaveni.Mocnitel );
        // Without installed printers, page setup is refused and nothing is stored, so only then is
        // the page count skipped.
        if ( PrinterSettings.InstalledPrinters.Count == 0 )
          Assert.False( Registry.tiskNastaveni.zadanyUdaje );
        else
        {
          Assert.True( stran >= 2 );
          Assert.True( Registry.tiskNastaveni.zadanyUdaje );
        }
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }
  }
}
