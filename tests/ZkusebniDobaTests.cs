using Microsoft.Win32;
using Xunit;

namespace Rodokmen2.Tests
{
  public class ZkusebniDobaTests
  {
    [Fact]
    public void ProgramBeziPoZaznamuZacatkuAKonciPoVyprseni()
    {
      // StartTrialTime has run (see .ci/run), so the start shows the days left and goes on.
      Pomocnik.PriDialogu<ZbyvaDni>( f => f.Close() );
      Assert.True( Rodokmen2.Registry.MoznoPouzivat( true, true ) );

      RegistryKey klic = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( @"Software\VM\RP2", true );
      klic.SetValue( "v", "1" );
      try
      {
        bool ukazanoVyprseni = false;
        Pomocnik.PriDialogu<VyprsTrial>( f => { ukazanoVyprseni = true; f.Close(); } );
        Assert.False( Rodokmen2.Registry.MoznoPouzivat( true, true ) );
        Assert.True( ukazanoVyprseni );
      }
      finally
      {
        klic.DeleteValue( "v" );
      }
      Assert.True( Rodokmen2.Registry.MoznoPouzivat( false, false ) );
    }
  }
}
