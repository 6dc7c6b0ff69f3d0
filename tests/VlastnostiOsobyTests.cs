/*
 * Tests the person-properties dialog through the UI. Each test builds a fresh tree with one man
 * captioned "Jan" and queues a handler with Pomocnik.PriDialogu that fills in the VlastnostiOsoby
 * dialog. It then calls VlastOsoby so that handler runs on the opened dialog, and closes the main
 * window in finally even when an assertion fails.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Rodokmen2.Tests
{
  public class VlastnostiOsobyTests
  {
    // nový rodokmen s mužem, který má v popisku jméno "Jan"
    static Clovek NovyClovekJan( out Datab databaze, out FormRP formRP )
    {
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      databaze = fc.databaze;
      Clovek clovek = databaze[databaze.NovyClovek( Pohlavi.muz, 100, 100, -1, -1, fc.panel, fc.nastaveni, false )];
      // Setting index 1 of hodnotyStr and column 1 of vykreslit together and rebuilding the
      // caption makes textPanelPopis read exactly "Jan" before any dialog runs.
      clovek.hodnotyStr[1] = "Jan";
      clovek.vykreslit[0, 1] = true;
      clovek.TextKVypsaniPopis();
      return clovek;
    }

    [Fact]
    public void UdajeAObrazekSeZapisouAKrokZpetJeVrati()
    {
      Datab databaze;
      FormRP formRP;
      Clovek clovek = NovyClovekJan( out databaze, out formRP );
      try
      {
        string soubor = Path.Combine( Path.GetTempPath(), "VlastnostiOsobyTests.png" );
        // an ordinary photo size: its thumbnails lose the resolution under Mono
        new Bitmap( 800, 600 ).Save( soubor );

        Pomocnik.PriDialogu<VlastnostiOsoby>( d =>
        {
          Assert.Equal( "Jan", d.textBox1.Text );
          d.textBox17.Text = "Novák";
          d.checkBox14.Checked = true;
          d.textBox15.Text = "1900-02-01";
          d.checkBox4.Checked = true;
          d.textBox16.Text = "1980-04-03";
          d.checkBox17.Checked = true;
          // The combo's indices follow the order of the Pohlavi values, so casting the enum
          // selects the woman entry.
          d.comboBox1.SelectedIndex = (int)Pohlavi.zena;
          d.PridejObrazek( soubor );
          d.textBoxObrNazev.Text = "Portrét";
          d.checkBoxObrZobrazit.Checked = true;
          d.comboBoxVelObrZnaku.SelectedIndex = 6;
          d.buttonOK.PerformClick();
        } );
        // selected, as from the menu, so the Vlastnosti window shows the person with the picture
        clovek.Oznaceno = true;
        clovek.VlastOsoby();
        // the picture's file is read and released
        File.Open( soubor, FileMode.Open, FileAccess.ReadWrite, FileShare.None ).Close();

        // Full dates were typed, but the expected caption keeps only their years, on a third line
        // after name and surname.
        Assert.Equal( "Jan\nNovák\n*1900 †1980", clovek.textPanelPopis );
        Assert.True( clovek.zemrel );
        Assert.Equal( Pohlavi.zena, clovek.pohlavi );
        Assert.Equal( 6, clovek.velObrMistoZnaku );
        Obr obr = (Obr)Assert.Single( clovek.obrazky );
        Assert.Equal( "Portrét", obr.nazev );
        Assert.True( obr.zobrazit );

        databaze.ProvedAkciZpet();

        Assert.Equal( "Jan", clovek.textPanelPopis );
        Assert.False( clovek.zemrel );
        Assert.Equal( Pohlavi.muz, clovek.pohlavi );
        Assert.Empty( clovek.obrazky );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void SpatneDatumNechaOknoOtevreneAOsobuBezZmeny()
    {
      Datab databaze;
      FormRP formRP;
      Clovek clovek = NovyClovekJan( out databaze, out formRP );
      try
      {
        string hlaska = null;
        DialogResult poOK = DialogResult.None;

        Pomocnik.PriDialogu<VlastnostiOsoby>( d =>
        {
          d.textBox17.Text = "Novák";
          d.checkBox14.Checked = true;
          d.textBox15.Text = "nesmysl";
          // The error window is matched by its title; the handler records that title and closes
          // it.
          Pomocnik.PriOkne( f => f.Text == "Chyba zadání", f => { hlaska = f.Text; f.Close(); } );
          d.buttonOK.PerformClick();
          // A DialogResult still None right after OK shows the dialog stayed open; Storno then
          // closes it, and the caption stays "Jan".
          poOK = d.DialogResult;
          d.buttonStorno.PerformClick();
        } );
        clovek.VlastOsoby();

        Assert.Equal( "Chyba zadání", hlaska );
        Assert.Equal( DialogResult.None, poOK );
        Assert.Equal( "Jan", clovek.textPanelPopis );
      }
      finally
      {
        Pomocnik.Zavri( formRP );
      }
    }
  }
}
