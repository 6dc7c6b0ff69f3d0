using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rodokmen2.Tests
{
  // Test helper: acts on a modal dialog that the program's own code opens with ShowDialog.
  public static class Pomocnik
  {
    /// <summary>
    /// Before the program's code opens a dialog of type T, this arms a timer on the same thread;
    /// once the dialog is shown, akce runs on it (set controls, press OK or Cancel).
    /// </summary>
    public static void PriDialogu<T>( Action<T> akce ) where T : Form
    {
      Timer casovac = new Timer();
      casovac.Interval = 50;
      casovac.Tick += delegate
      {
        foreach ( Form f in Application.OpenForms )
        {
          if ( f is T && f.Visible )
          {
            casovac.Stop();
            casovac.Dispose();
            akce( (T)f );
            return;
          }
        }
      };
      casovac.Start();
    }

    /// <summary>
    /// Opens the main window as Main does and a new tree in it.
    /// </summary>
    public static FormChild NovyStrom( out FormRP formRP )
    {
      Popisky.Inicializace();
      if ( Static.nekonecno == null )
        Static.nekonecno = new Obrazek();
      formRP = new FormRP();
      formRP.Show();
      return formRP.NovyRodokmen();
    }

    /// <summary>
    /// Closes the main window without the question about unsaved changes.
    /// </summary>
    public static void Zavri( FormRP formRP )
    {
      foreach ( Form f in formRP.MdiChildren )
        ( (FormChild)f ).databaze.dataZmenena = false;
      formRP.Close();
      formRP.Dispose();
    }

    /// <summary>
    /// Each person's position, links, sex, size and bold, and each relationship.
    /// </summary>
    public static string Stav( Datab db )
    {
      string s = "";
      for ( int i = 0; i < db.pocetLidi; i++ )
      {
        Clovek c = db[i];
        s += string.Format( "{0}:{1},{2} p{3} r{4} {5} v{6} t{7} {8}|", c.cislo, c.x, c.y, c.predek, c.partner, c.pohlavi,
          c.prep.VelikostIndex, c.prep.tucne, c.hodnotyStr[1] );
      }
      foreach ( Vztah v in db.vztahy )
        s += string.Format( "V{0}-{1} {2} {3}|", v.partner1, v.partner2, v.typ, string.Join( ",", v.hodnotyStr ) );
      return s;
    }
  }
}
