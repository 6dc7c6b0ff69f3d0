using System;
using System.Reflection;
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
      PriOkne( f => f is T, f => akce( (T)f ) );
    }

    /// <summary>
    /// The same for the first shown window that hledat picks (a message box by its title, a file
    /// dialog).
    /// </summary>
    public static void PriOkne( Func<Form, bool> hledat, Action<Form> akce )
    {
      Timer casovac = new Timer();
      casovac.Interval = 50;
      casovac.Tick += delegate
      {
        foreach ( Form f in Application.OpenForms )
        {
          if ( f.Visible && hledat( f ) )
          {
            casovac.Stop();
            casovac.Dispose();
            akce( f );
            return;
          }
        }
      };
      casovac.Start();
    }

    /// <summary>
    /// The message of a message box, which Mono shows as a form of its own.
    /// </summary>
    public static string TextHlasky( Form f )
    {
      return (string)f.GetType().GetField( "msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( f );
    }

    /// <summary>
    /// Raises a left-button mouse event (MouseDown, MouseMove, MouseUp) on the control as Windows Forms does.
    /// </summary>
    public static void Mys( Control c, string udalost, int x, int y )
    {
      MethodInfo m = typeof( Control ).GetMethod( "On" + udalost, BindingFlags.NonPublic | BindingFlags.Instance );
      m.Invoke( c, new object[] { new MouseEventArgs( MouseButtons.Left, 1, x, y, 0 ) } );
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
      // pending repaints of the tree must not reach its disposed panels
      Application.DoEvents();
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
        // the ancestor may be any member of the ancestor's partner group; the lowest names it
        int predek = c.predek;
        if ( predek != -1 )
          for ( int p = 0; p < db[c.predek].pocetPartneru; p++ )
            predek = System.Math.Min( predek, db[c.predek].partneri[p] );
        s += string.Format( "{0}:{1},{2} p{3} r{4} {5} v{6} t{7} {8}|", c.cislo, c.x, c.y, predek, c.partner, c.pohlavi,
          c.prep.VelikostIndex, c.prep.tucne, c.hodnotyStr[1] );
      }
      foreach ( Vztah v in db.vztahy )
        s += string.Format( "V{0}-{1} {2} {3}|", v.partner1, v.partner2, v.typ, string.Join( ",", v.hodnotyStr ) );
      return s;
    }
  }
}
