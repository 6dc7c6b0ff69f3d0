/*
 * Tests the graphics-output settings dialog NastaveniGrafickehoVystupu and the Podklad dialog.
 * Each dialog is driven by a handler that Pomocnik.PriDialogu or PriOkne arms before the blocking
 * ShowDialog or button click; the handler finds controls by name with Prvek and presses buttons.
 * The tests check four things: edited settings survive UlozDoStreamu followed by NactiZeStreamu,
 * an invalid zoom keeps the dialog open with an error box, a file holding another serialized type
 * is refused with a message, and Storno leaves Podklad unchanged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace Rodokmen2.Tests
{
  public class NastaveniGrafickehoVystupuTests
  {
    static T Prvek<T>( Form f, string jmeno ) where T : Control
    {
      // Find searches all nested controls and the first match is taken. With no match, the
      // indexing throws; with a control of another type, the cast throws.
      return (T)f.Controls.Find( jmeno, true )[0];
    }

    [Fact]
    public void UpraveneSchemaProjdeUlozenimANactenim()
    {
      NastaveniGrafickehoVystupu nastaveni = new NastaveniGrafickehoVystupu();
      Bitmap cervena = new Bitmap( 20, 20 );
      // This is a solid red 20×20 image; its centre pixel (10,10) is checked after loading.
      Graphics.FromImage( cervena ).Clear( Color.Red );
      Font font = new Font( FontFamily.GenericSerif, 12, FontStyle.Bold );

      // The handler runs once the dialog appears, which happens inside ShowDialog at the end of
      // this block.
      Pomocnik.PriDialogu<NastaveniGrafickehoVystupu>( f =>
      {
        Prvek<TextBox>( f, "textBoxNazev" ).Text = "Moje schéma";
        Prvek<PictureBoxExport>( f, "pictureBoxExportMuz1" ).obr = new Obrazek( cervena, false );
        Prvek<TabControl>( f, "tabControl1" ).SelectedIndex = 1;
        Prvek<TextBox>( f, "textBoxZoomZnak" ).Text = "2";
        Prvek<CheckBox>( f, "checkBoxRamZnak" ).Checked = true;
        // The Ram handler is armed before the button that opens the Ram dialog is clicked.
        Pomocnik.PriDialogu<Ram>( r =>
        {
          Prvek<NumericUpDown>( r, "numericUpDownSirka" ).Value = 3;
          Prvek<Button>( r, "buttonOK" ).PerformClick();
        } );
        Prvek<Button>( f, "buttonRamZnak" ).PerformClick();
        Prvek<NumericUpDown>( f, "numericUpDownMezeryZbyle" ).Value = 150;
        // These settings are written to the dialog's fields directly instead of through its
        // controls.
        f.popisky.pismo.font = font;
        f.popisky.pismo.barva = Color.Blue;
        f.pozadi.podklad.barva = Color.FromArgb( 128, 10, 20, 30 );
        f.spojCary.transpBarvyRovn.nahraditBarva = Color.Green;
        Prvek<Button>( f, "buttonOK" ).PerformClick();
      } );
      Assert.Equal( DialogResult.OK, nastaveni.ShowDialog() );

      MemoryStream proud = new MemoryStream();
      nastaveni.UlozDoStreamu( proud );
      // The stream is rewound so that loading starts at the first byte written.
      proud.Position = 0;
      NastaveniGrafickehoVystupu nactene = new NastaveniGrafickehoVystupu();
      nactene.NactiZeStreamu( proud );

      Assert.Equal( "Moje schéma", nactene.nazev );
      Assert.Equal( 2f, nactene.znakOsoby.zoom );
      Assert.True( nactene.znakOsoby.kresliRam );
      Assert.Equal( 3, nactene.znakOsoby.ram.sirka );
      Assert.Equal( 150, nactene.pozadi.mezeraNaKraji );
      Assert.Equal( font.Name, nactene.popisky.pismo.font.Name );
      Assert.Equal( 12f, nactene.popisky.pismo.font.Size );
      Assert.Equal( FontStyle.Bold, nactene.popisky.pismo.font.Style );
      Assert.Equal( Color.Blue.ToArgb(), nactene.popisky.pismo.barva.ToArgb() );
      Assert.Equal( Color.FromArgb( 128, 10, 20, 30 ).ToArgb(), nactene.pozadi.podklad.barva.ToArgb() );
      Assert.Equal( Color.Green.ToArgb(), nactene.spojCary.transpBarvyRovn.nahraditBarva.ToArgb() );
      Color bod = ( (Bitmap)nactene.znakOsoby.obrazky.muz[1].GetObr() ).GetPixel( 10, 10 );
      // The check accepts any strongly red pixel rather than exactly Color.Red.
      Assert.True( bod.R > 200 && bod.G < 60 && bod.B < 60 );
    }

    [Fact]
    public void NeplatnyZoomOkenNezavre()
    {
      NastaveniGrafickehoVystupu nastaveni = new NastaveniGrafickehoVystupu();
      // If the error box never appears, hlaseni stays null and the assertion below fails.
      string hlaseni = null;
      DialogResult poOK = DialogResult.OK;

      Pomocnik.PriDialogu<NastaveniGrafickehoVystupu>( f =>
      {
        Prvek<TextBox>( f, "textBoxZoomZnak" ).Text = "0";
        // The error-box handler is armed before OK, since the box blocks the click until it
        // closes.
        Pomocnik.PriOkne( h => h.Text == "Chyba zadání", h => { hlaseni = h.Text; h.Close(); } );
        Prvek<Button>( f, "buttonOK" ).PerformClick();
        // A DialogResult of None after OK means the dialog did not accept the invalid zoom of 0
        // and stayed open.
        poOK = f.DialogResult;
        // Setting Cancel closes the dialog so that ShowDialog returns.
        f.DialogResult = DialogResult.Cancel;
      } );

      Assert.Equal( DialogResult.Cancel, nastaveni.ShowDialog() );
      Assert.Equal( "Chyba zadání", hlaseni );
      Assert.Equal( DialogResult.None, poOK );
    }

    // a settings file that holds another type is refused by that type, before it is made
    [Fact]
    public void SouborSJinymTypemSeNenacte()
    {
      // The file name is fixed, so each run overwrites the same file.
      string soubor = Path.Combine( Path.GetTempPath(), "NastaveniGrafickehoVystupuTests.rpngv" );
      using ( FileStream s = File.Create( soubor ) )
        new BinaryFormatter().Serialize( s, new Version( 1, 2 ) );
      string hlaska = null;
      // The message box is matched by the type name MessageBoxForm, and its text is read through
      // Pomocnik.TextHlasky.
      Pomocnik.PriOkne( h => h.GetType().Name == "MessageBoxForm", h => { hlaska = Pomocnik.TextHlasky( h ); h.Close(); } );
      new NastaveniGrafickehoVystupu().Nacti( soubor, false );
      // The message is expected to name the type found in the file.
      Assert.Contains( "System.Version", hlaska );
    }

    [Fact]
    public void StornoPodkladNezmeni()
    {
      Podklad podklad = new Podklad();
      Pomocnik.PriDialogu<Podklad>( p =>
      {
        // Only numericUpDownKryti is changed before Storno.
        Prvek<NumericUpDown>( p, "numericUpDownKryti" ).Value = 100;
        Prvek<Button>( p, "buttonStorno" ).PerformClick();
      } );
      Assert.Equal( DialogResult.Cancel, podklad.ShowDialog() );
      // The check is on barva, which is expected to stay white after Storno.
      Assert.Equal( Color.White.ToArgb(), podklad.barva.ToArgb() );
    }
  }
}
