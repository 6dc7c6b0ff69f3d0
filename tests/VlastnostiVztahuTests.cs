/*
 * Tests the relationship-properties dialog through the UI. Each test saves
 * Registry.poVlozeniRychlaZmena, sets it false and restores it in finally, and builds a tree with
 * a man at index 0 and his partner at index 1. It queues a Pomocnik.PriDialogu handler that edits
 * the VlastnostiVztahu dialog, then calls VlastVztahu to open it. Results are read from db.vztahy
 * through existujeVztah and, for partnerships, from the label drawn above the connecting line.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Rodokmen2.Tests
{
  public class VlastnostiVztahuTests
  {
    // nový rodokmen s mužem (0) a jeho partnerkou (1)
    static Datab MuzAPartnerka( out FormRP formRP )
    {
      FormChild fc = Pomocnik.NovyStrom( out formRP );
      Datab db = fc.databaze;
      db.NovyClovek( Pohlavi.muz, 400, 400, -1, -1, fc.panel, fc.nastaveni, false );
      // The man is marked so that NovyPartner, called on him, adds the partner at index 1.
      db[0].Oznaceno = true;
      db[0].NovyPartner();
      return db;
    }

    // zda Clovek.KrVztah nad spojující čárou muže něco napíše
    static bool TextVztahuNakreslen( Clovek c )
    {
      Bitmap text = new Bitmap( 1000, 40 );
      Bitmap cara = new Bitmap( 1000, 40 );
      // Only the text bitmap is scanned; the line bitmap is passed to KrVztah but never checked.
      // The first pixel with a red component below 128 counts as drawn text.
      c.KrVztah( c.SpojujiciCara( c.cislo, true, false ), Graphics.FromImage( text ), Graphics.FromImage( cara ) );
      for ( int x = 0; x < text.Width; x++ )
        for ( int y = 0; y < text.Height; y++ )
          if ( text.GetPixel( x, y ).R < 128 )
            return true;
      return false;
    }

    [Fact]
    public void ManzelstviSDatemOdstraneniAKrokZpet()
    {
      FormRP formRP;
      bool rychlaZmena = Registry.poVlozeniRychlaZmena;
      Registry.poVlozeniRychlaZmena = false;
      Datab db = MuzAPartnerka( out formRP );
      try
      {
        Assert.False( TextVztahuNakreslen( db[0] ) );
        Pomocnik.PriDialogu<VlastnostiVztahu>( d =>
        {
          Assert.Equal( "Nová partnerka", d.listBox2.Items[0].ToString() );
          // Index 0 gives marriage, and the date typed in textBox6 ends up in hodnotyStr[0], so a
          // label is drawn.
          d.comboBoxTyp.SelectedIndex = 0;
          d.textBox6.Text = "1. 6. 1990";
          d.checkBox2.Checked = true;
          d.buttonOK.PerformClick();
        } );
        db[0].VlastVztahu();
        Vztah v = (Vztah)Assert.Single( db.vztahy );
        Assert.Equal( TypVztahu.manzelstvi, v.typ );
        Assert.Equal( "1. 6. 1990", v.hodnotyStr[0] );
        Assert.True( TextVztahuNakreslen( db[0] ) );

        Pomocnik.PriDialogu<VlastnostiVztahu>( d =>
        {
          Assert.Equal( "1. 6. 1990", d.textBox6.Text );
          // Index 5 deletes the relationship and its label; one undo step brings it back with its
          // date.
          d.comboBoxTyp.SelectedIndex = 5;
          d.buttonOK.PerformClick();
        } );
        db[0].VlastVztahu();
        Assert.Empty( db.vztahy );
        Assert.False( TextVztahuNakreslen( db[0] ) );

        db.ProvedAkciZpet();
        Assert.Equal( "1. 6. 1990", db.existujeVztah( 0, 1, false ).hodnotyStr[0] );
        Assert.True( TextVztahuNakreslen( db[0] ) );
      }
      finally
      {
        Registry.poVlozeniRychlaZmena = rychlaZmena;
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void DatumZanikuZustaneJenRozvedeniAStornoNicNemeni()
    {
      FormRP formRP;
      bool rychlaZmena = Registry.poVlozeniRychlaZmena;
      Registry.poVlozeniRychlaZmena = false;
      Datab db = MuzAPartnerka( out formRP );
      try
      {
        db[0].NovyPartner();
        // u rozvedení je datum zániku přístupné, druhá partnerka ho dostane a pak typ změní
        Pomocnik.PriDialogu<VlastnostiVztahu>( d =>
        {
          // The end-date box stays disabled until type 1, divorce, is chosen.
          Assert.Equal( 2, d.listBox2.Items.Count );
          Assert.False( d.textBox7.Enabled );
          d.comboBoxTyp.SelectedIndex = 1;
          Assert.True( d.textBox7.Enabled );
          d.textBox7.Text = "1995";
          d.checkBox3.Checked = true;
          // The second partner gets an end date too, but changing her type to 2, engagement,
          // leaves hodnotyStr[1] empty and zobrazit[1] false.
          d.listBox2.SelectedIndex = 1;
          d.comboBoxTyp.SelectedIndex = 1;
          d.textBox7.Text = "2001";
          d.checkBox3.Checked = true;
          d.comboBoxTyp.SelectedIndex = 2;
          d.buttonOK.PerformClick();
        } );
        db[0].VlastVztahu();
        Vztah rozvod = db.existujeVztah( 0, 1, false );
        Assert.Equal( TypVztahu.rozvedeni, rozvod.typ );
        Assert.Equal( "1995", rozvod.hodnotyStr[1] );
        Assert.True( rozvod.zobrazit[1] );
        Vztah zasnoubeni = db.existujeVztah( 0, 2, false );
        Assert.Equal( TypVztahu.zasnoubeni, zasnoubeni.typ );
        Assert.Equal( "", zasnoubeni.hodnotyStr[1] );
        Assert.False( zasnoubeni.zobrazit[1] );

        // Pomocnik.Stav snapshots the database; Storno after choosing removal must leave it
        // identical.
        string pred = Pomocnik.Stav( db );
        Pomocnik.PriDialogu<VlastnostiVztahu>( d =>
        {
          d.comboBoxTyp.SelectedIndex = 5;
          d.buttonStorno.PerformClick();
        } );
        db[0].VlastVztahu();
        Assert.Equal( pred, Pomocnik.Stav( db ) );
      }
      finally
      {
        Registry.poVlozeniRychlaZmena = rychlaZmena;
        Pomocnik.Zavri( formRP );
      }
    }

    [Fact]
    public void SpecialniVztahAPopisekCaryKPredkovi()
    {
      FormRP formRP;
      bool rychlaZmena = Registry.poVlozeniRychlaZmena;
      Registry.poVlozeniRychlaZmena = false;
      Datab db = MuzAPartnerka( out formRP );
      try
      {
        db.OdznacitKrome( 0 );
        db[0].NovySyn();
        Clovek syn = db[2];
        // speciální vztah čarou od syna k partnerce otce, jak ho určí klik na ni
        syn.UrcitSpecialniVztahCarou();
        Pomocnik.Mys( db[1].panely.panelZnak, "MouseDown", 5, 5 );
        Assert.True( db.existujeVztah( 2, 1, true ).zobrazit[0] );

        Pomocnik.PriDialogu<VlastnostiVztahu>( d =>
        {
          Assert.Empty( d.listBox2.Items );
          Assert.Equal( "Nová partnerka", d.listBox1.Items[0].ToString() );
          d.textBox12.Text = "nevlastní matka";
          d.checkBox5.Checked = false;
          d.checkBox6.Checked = true;
          d.textBox5.Text = "adoptivní";
          d.checkBox7.Checked = true;
          d.comboBoxZarovnaniKPredkum.SelectedIndex = 2;
          d.buttonOK.PerformClick();
        } );
        syn.VlastVztahu();
        // textBox12 lands in hodnotyStr[2], checkBox5 and checkBox6 in zobrazit[0] and [1],
        // textBox5 in the text towards ancestors.
        Vztah v = db.existujeVztah( 2, 1, true );
        Assert.Equal( "nevlastní matka", v.hodnotyStr[2] );
        Assert.False( v.zobrazit[0] );
        Assert.True( v.zobrazit[1] );
        Assert.Equal( "adoptivní", syn.TextKVypsaniKPredkum() );
        Assert.Equal( 2, syn.zarovnaniKPredkum );
      }
      finally
      {
        Registry.poVlozeniRychlaZmena = rychlaZmena;
        Pomocnik.Zavri( formRP );
      }
    }
  }
}
