/*
 * Keeps the program's user settings as static fields with defaults and moves them between those
 * fields and the current user's registry. Each Nacti method reads one group, mostly swallowing
 * errors so that an absent key leaves the current values, and Uloz writes every group back in one
 * pass. The readers parse exactly the formats that Uloz writes, so the two sides must change
 * together. A machine-wide key also decides whether the program may run, either through a stored
 * code or through a trial period.
 */
using System;
using Microsoft.Win32;
using Tisk;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
  public static class Registry
  {

    /// <summary>
    /// The export and print settings read and write their own contents through the subkeys "export"
    /// and "tisk".
    /// </summary>
    public static NastaveniExportu nastaveniExportu = new NastaveniExportu();
    public static bool nacitatPoziciPanelu = true;
    public static bool priStartuNavod = true;
    public static string vlastInfoFont = "Microsoft Sans Serif";
    public static int vlastInfoVelik = 7;
    public static bool vlastInfoNapoveda = true;
    public static bool vyblikavatNapovedu = true;
    public static bool zobrazovatToolTip = true;
    public static bool poVlozeniRychlaZmena = true;

    public static Nastaveni tiskNastaveni = new Nastaveni();

    /// <summary>
    /// Sixteen custom colours as ints, the same count a ColorDialog's CustomColors uses, stored as
    /// vlastniBarva0 to vlastniBarva15.
    /// </summary>
    public static int[] vlastniBarvy = new int[16];

    public static bool ZobrazitPanelStandardni = true;
    public static bool ZobrazitPanelClovek = true;

    public static int maxPocetAkciZpet = 50;

    /// <summary>
    /// Uloz writes whatever these hold, so callers set them to the current window places before
    /// saving.
    /// </summary>
    public static Point Navigator;
    public static bool ZobrazovatVlastnosti = true;
    public static Rectangle Vlastnosti;
    public static bool ZobrazovatNavigator = true;

    public static void NactiNastaveniExportu()
    {
      try
      {
        RegistryKey klic = OtevriKlic( "export" );
        nastaveniExportu.NactiZRegistru( klic );
      }
      catch
      {
        nastaveniExportu = new NastaveniExportu();
      }
    }

    public static void NactiNastaveniPopisku()
    {
      try
      {
        RegistryKey klic = OtevriKlic( "rychlaZmena" );
        for ( int i = 0; i < Popisky.vlastOsobyRychlaZmena.Length; i++ )
        {
          // A flag is true only when the stored text equals "True", which is how SetValue stores a
          // bool in Uloz; a missing value reads as null and so as false. With no key, klic is null
          // and the first GetValue throws, so every flag keeps what Popisky.Inicializace set.
          Popisky.vlastOsobyRychlaZmena[i] = ( (string)klic.GetValue( "string" + i.ToString() ) == true.ToString() );
        }
        for ( int i = 0; i < Popisky.vlastDatumuRychlaZmena.Length; i++ )
        {
          Popisky.vlastDatumuRychlaZmena[i] = ( (string)klic.GetValue( "datum" + i.ToString() ) == true.ToString() );
        }
      }
      catch{ }
    }

    public static void NactiDalsiNastaveni()
    {
      // An absent key gives null here, and the first GetValue inside the try then throws, so
      // nothing changes.
      RegistryKey klic = OtevriKlic( "" );
      try
      {
        nacitatPoziciPanelu = ( (string)klic.GetValue( "nacitatPoziciNahledu" ) == true.ToString() );
        priStartuNavod = ( (string)klic.GetValue( "priStartuNavod" ) == true.ToString() );
        vlastInfoFont = (string)klic.GetValue( "vlastInfoFont" );
        // Uloz writes this as an int, so it is unboxed directly; a missing value throws here, and
        // the four flags after it keep their old values while those before are already loaded.
        vlastInfoVelik = (int)klic.GetValue( "vlastInfoVelik" );
        vlastInfoNapoveda = ( (string)klic.GetValue( "vlastInfoNapoveda" ) == true.ToString() );
        vyblikavatNapovedu = ( (string)klic.GetValue( "vyblikavatNapovedu" ) == true.ToString() );
        zobrazovatToolTip = ( (string)klic.GetValue( "zobrazovatToolTip" ) == true.ToString() );
        poVlozeniRychlaZmena = ( (string)klic.GetValue( "poVlozeniRychlaZmena" ) == true.ToString() );
      }
      catch{ }
    }

    public static void NactiNastaveniTisku()
    {
      try
      {
        RegistryKey klic = OtevriKlic( "tisk" );
        tiskNastaveni.NactiZRegistru( klic );
      }
      catch
      {
        // A failed read marks the print settings as not entered instead of replacing the object.
        tiskNastaveni.zadanyUdaje = false;
      }
    }

    public static void NacteniVlastnichBarev()
    {
      try
      {
        RegistryKey klic = OtevriKlic( "barvy" );
        for ( int i = 0; i < vlastniBarvy.Length; i++ )
        {
          // Convert.ToInt32 turns a missing value into 0, so only an absent key or text that does
          // not parse reaches the fallback.
          vlastniBarvy[i] = Convert.ToInt32( klic.GetValue( "vlastniBarva" + i.ToString() ) );
        }
      }
      catch
      {
        // The fallback replaces the whole array with the default custom colours of a new
        // ColorDialog.
        ColorDialog dialogBarev = new ColorDialog();
        vlastniBarvy = dialogBarev.CustomColors;
      }
    }

    public static bool NactiZobrazeniPaneluStandardni()
    {
      try
      {
        ZobrazitPanelStandardni = ( (string)OtevriKlic( "" ).GetValue( "zobrStandard" ) == true.ToString() );
      }
      catch ( Exception e )
      {
        // Unlike the other readers, this one logs the failure to the console; the field keeps its
        // previous value either way.
        Console.WriteLine( e.ToString() );
      }
      return ZobrazitPanelStandardni;
    }

    public static bool NactiZobrazeniPaneluClovek()
    {
      try
      {
        ZobrazitPanelClovek = ( (string)OtevriKlic( "" ).GetValue( "zobrClovek" ) == true.ToString() );
      }
      catch{ }
      return ZobrazitPanelClovek;
    }

    /// <summary>
    /// Throws when the user turned position loading off and when the key is absent, so callers must
    /// catch it and pick a position themselves. Single missing values do not throw but read as 0
    /// through Convert.ToInt32.
    /// </summary>
    public static Point NactiPoziciNavigatoru()
    {
      if ( !nacitatPoziciPanelu )
        throw new Exception( "Pozice se nemá podle uživatele načítat" );
      try
      {
        RegistryKey klic = OtevriKlic( "" );
        Navigator.X = Convert.ToInt32( klic.GetValue( "navigatorX" ) );
        Navigator.Y = Convert.ToInt32( klic.GetValue( "navigatorY" ) );
        return Navigator;
      }
      catch ( Exception e )
      {
        throw new Exception( "Není uloženo v registrech." + e.Message );
      }
    }

    /// <summary>
    /// Follows the same rules as NactiPoziciNavigatoru for the properties window's rectangle, so
    /// missing values can give 0, 0, 0, 0.
    /// </summary>
    public static Rectangle NactiUmisteniVlastnosti()
    {
      if ( !nacitatPoziciPanelu )
        throw new Exception( "Údaje se podle uživatele nemají načítat" );
      try
      {
        RegistryKey klic = OtevriKlic( "" );
        Vlastnosti.X = Convert.ToInt32( klic.GetValue( "vlastnostiX" ) );
        Vlastnosti.Y = Convert.ToInt32( klic.GetValue( "vlastnostiY" ) );
        Vlastnosti.Width = Convert.ToInt32( klic.GetValue( "vlastnostiWidth" ) );
        Vlastnosti.Height = Convert.ToInt32( klic.GetValue( "vlastnostiHeight" ) );
        return Vlastnosti;
      }
      catch ( Exception e )
      {
        throw new Exception( "Není uloženo v registrech." + e.Message );
      }
    }

    public static bool NactiZobrazovatVlastnosti()
    {
      try
      {
        RegistryKey klic = OtevriKlic( "" );
        ZobrazovatVlastnosti = ( (string)klic.GetValue( "zobrVlastnosti" ) == true.ToString() );
      }
      catch
      {
      }
      return ZobrazovatVlastnosti;
    }

    public static bool NactiZobrazovatNavigator()
    {
      try
      {
        RegistryKey klic = OtevriKlic( "" );
        ZobrazovatNavigator = ( (string)klic.GetValue( "zobrNavigator" ) == true.ToString() );
      }
      catch
      {
      }
      return ZobrazovatNavigator;
    }

    /// <summary>
    /// Opens the subkey read-only, and an empty name opens the program's root key. OpenSubKey
    /// returns null for a key that does not exist, which makes each caller's next GetValue throw.
    /// </summary>
    private static RegistryKey OtevriKlic( string podKlic )
    {
      return Microsoft.Win32.Registry.CurrentUser.OpenSubKey( VratNazevklice( podKlic ) );
    }

    private static string VratNazevklice( string podKlic )
    {
      return @"Software\TorneVex\RodokmenPro2\" + podKlic;
    }

    /// <summary>
    /// Creates any missing keys and writes all settings in order. An exception stops the remaining
    /// writes and shows a message box, so the settings can end up partly saved.
    /// </summary>
    public static void Uloz()
    {
      try
      {
        // every key is closed on leaving, also after a failed write
        using ( RegistryKey klic = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( VratNazevklice( "" ) ) )
        using ( RegistryKey klicBarvy = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( VratNazevklice( "barvy" ) ) )
        {
          for ( int i = 0; i < vlastniBarvy.Length; i++ )
          {
            // Colours and positions are written as strings, matching the Convert.ToInt32 reads.
            klicBarvy.SetValue( "vlastniBarva" + i.ToString(), vlastniBarvy[i].ToString() );
          }

          // Bools are stored as their text "True" or "False", which is what every reader compares
          // against.
          klic.SetValue( "zobrClovek", ZobrazitPanelClovek );
          klic.SetValue( "zobrStandard", ZobrazitPanelStandardni );

          klic.SetValue( "navigatorX", Navigator.X.ToString() );
          klic.SetValue( "navigatorY", Navigator.Y.ToString() );

          klic.SetValue( "vlastnostiX", Vlastnosti.X.ToString() );
          klic.SetValue( "vlastnostiY", Vlastnosti.Y.ToString() );
          klic.SetValue( "vlastnostiWidth", Vlastnosti.Width.ToString() );
          klic.SetValue( "vlastnostiHeight", Vlastnosti.Height.ToString() );

          klic.SetValue( "zobrVlastnosti", ZobrazovatVlastnosti );
          klic.SetValue( "zobrNavigator", ZobrazovatNavigator );

          using ( RegistryKey klicTisk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( VratNazevklice( "tisk" ) ) )
            tiskNastaveni.UlozDoRegistru( klicTisk );
          using ( RegistryKey klicExport = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( VratNazevklice( "export" ) ) )
            nastaveniExportu.UlozDoRegistru( klicExport );

          klic.SetValue( "nacitatPoziciNahledu", nacitatPoziciPanelu );
          klic.SetValue( "priStartuNavod", priStartuNavod );
          klic.SetValue( "vlastInfoFont", vlastInfoFont );
          // vlastInfoVelik alone goes in as an int, matching the direct cast in
          // NactiDalsiNastaveni.
          klic.SetValue( "vlastInfoVelik", vlastInfoVelik );
          klic.SetValue( "vlastInfoNapoveda", vlastInfoNapoveda );
          klic.SetValue( "vyblikavatNapovedu", vyblikavatNapovedu );
          klic.SetValue( "zobrazovatToolTip", zobrazovatToolTip );
          klic.SetValue( "poVlozeniRychlaZmena", poVlozeniRychlaZmena );

          using ( RegistryKey klicRychlaZmena = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( VratNazevklice( "rychlaZmena" ) ) )
          {
            for ( int i = 0; i < Popisky.vlastOsobyRychlaZmena.Length; i++ )
            {
              klicRychlaZmena.SetValue( "string" + i.ToString(), Popisky.vlastOsobyRychlaZmena[i] );
            }
            for ( int i = 0; i < Popisky.vlastDatumuRychlaZmena.Length; i++ )
            {
              klicRychlaZmena.SetValue( "datum" + i.ToString(), Popisky.vlastDatumuRychlaZmena[i] );
            }
          }
        }
      }
      catch
      {
        MessageBox.Show( "Nelze uložit nastavení do registrů" );
      }
    }

    /// <summary>
    /// Reads 24 numbered integer values from a machine-wide key and accepts them only if their sum
    /// equals a fixed constant.
    /// </summary>
    public static bool PlatnyKod()
    {
      int soucet = 0;
      try
      {
        RegistryKey registKlic = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( @"Software\VM\RP2", false );
        for ( int i = 0; i < 24; i++ )
        {
          // An absent key or value makes this cast throw, so the method returns false.
          soucet += (int)registKlic.GetValue( i.ToString() );
        }
      }
      catch
      {
        return false;
      }

      if ( soucet == 1736 ) return true;
      else return false;
    }

    /// <summary>
    /// Counts the days left of a 15-day trial, using the start time stored under "zt" as a tick
    /// count in text.
    /// </summary>
    public static int ZbyvaDni()
    {
      int maxDelkaTrial = 15;
      RegistryKey registKlic;
      try
      {
        // An absent key gives null rather than an exception, and the first GetValue below then
        // throws, so the method returns 0.
        registKlic = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( @"Software\VM\RP2", false );
      }
      catch
      {
        MessageBox.Show( "Nelze otevřít klíč začátku trial doby" );
        return 0;
      }
      string ticks;
      try
      {
        // Once the marker "v" exists, the trial counts as over without reading the start time.
        if ( registKlic.GetValue( "v" ) != null ) //Kdyz uz vyprsel trial
        {
          registKlic.Close();
          return 0;
        }
        ticks = (string)registKlic.GetValue( "zt" );
        if ( ticks == null ) throw new Exception();
        registKlic.Close();
        long zacatekTrial = Convert.ToInt64( ticks );
        long ted = DateTime.Now.Ticks;
        // For example, a start 3 days and 5 hours ago gives TimeSpan.Days = 3, so 15 − 3 = 12 days
        // remain.
        int zbyvajicidny = maxDelkaTrial - TimeSpan.FromTicks( ted - zacatekTrial ).Days;
        // After more than 15 days the result is negative, and a start in the future (such as −2
        // days) gives 17; both return 0.
        if ( zbyvajicidny < 0 || zbyvajicidny > maxDelkaTrial ) return 0;
        return zbyvajicidny;
      }
      catch{ }
      return 0;
    }

    #region Pouziti registru

    /// <summary>
    /// A valid code allows use without any trial check or message.
    /// </summary>
    public static bool MoznoPouzivat( bool vypsatZbyvajiciDny, bool vypsatHlasky )
    {
      if ( PlatnyKod() ) return true;

      int dniKtrialu = ZbyvaDni();
      // A result of 0, which includes the last day and every read failure, counts as an expired
      // trial.
      if ( dniKtrialu == 0 )
      {
        try
        {
          // Writing the marker needs write access to the machine-wide key; a failure is ignored
          // and the result is still false.
          RegistryKey registKlic = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( @"Software\VM\RP2", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.WriteKey );
          registKlic.SetValue( "v", "1" );
          registKlic.Close();
        }
        catch{}
        if ( vypsatHlasky ) { VyprsTrial foldl = new VyprsTrial(); foldl.ShowDialog(); }
        return false;
      }
      else
      {
        if ( vypsatZbyvajiciDny )
        {
          // The remaining-days window appears only when both flags are set, and use is allowed
          // either way.
          if ( vypsatHlasky ) { Rodokmen2.ZbyvaDni foldl = new Rodokmen2.ZbyvaDni( dniKtrialu ); foldl.ShowDialog(); }
        }
      }
      return true;
    }
    #endregion
  }
}
