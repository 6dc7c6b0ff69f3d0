using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Rodokmen2.Tests
{
  public class ZkusebniDobaTests
  {
    private const string klicZkusebniDoby = @"Software\VM\RP2";

    [Fact]
    public void ProgramBeziPoZaznamuZacatkuAKonciPoVyprseni()
    {
      // StartTrialTime has run (see .ci/run), so the start shows the days left and goes on.
      Pomocnik.PriDialogu<ZbyvaDni>( f => f.Close() );
      Assert.True( Rodokmen2.Registry.MoznoPouzivat( true, true ) );

      using ( RegistryKey klic = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( klicZkusebniDoby, true ) )
      {
        klic.SetValue( "v", "1" );
        klic.Flush();
      }
      try
      {
        Assert.False( Rodokmen2.Registry.MoznoPouzivat( true, false ) );
      }
      finally
      {
        // MoznoPouzivat writes "v" again, and Mono writes a changed key to its file about three
        // seconds later; the marker is removed after that write.
        Thread.Sleep( 3500 );
        using ( RegistryKey klic = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( klicZkusebniDoby, true ) )
        {
          klic.DeleteValue( "v" );
          klic.Flush();
        }
      }
      Assert.True( Rodokmen2.Registry.MoznoPouzivat( false, false ) );
    }
  }
}
