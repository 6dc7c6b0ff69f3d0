using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace Rodokmen2
{
  /**<summary> Uchovava obsah obrázku jako .jpg.
   * Má schopnost udržovat jeho maximální rozměry v určených mezích.
   * <para>Vychází z toho, že: 
   * 1. Pokud chci zobrazovat hodně obrázků najednou, nemůžu je držet v operační paměti, když jsou ve vysokém rozlišení,
   * pokud chci zobrazit jednu obrázek ve vyskym rozlišení, udržím ho klidně v paměti
   * 2.Natím se omezím na pouze rozlišení vysoké i nízké
   * 3. rozlišení nemohou být zcela libovolná, protože .jpg nemůže omylem udělat zvětšeninou malých obrázků? 
   * a)kvůli miniaturám (zobrazení jen na nav panelu) 
   * 4. Maximální výšku i maximální šířku jde nastavit zvlášť a násobek těch dvou stupnic říká kolik obrazků se
   * vejde do operační paměti.
   * 
   * Obrázek musí být serializovatelný. Protože půjde o tisíce obrázků je třeba je serializovat co nejrychleji
   * zatím se zdá, že serializace pomocí Memory streamu je nejvhodnější (nejvíce explicitní metoda).
   * Vzhledem k tomu, že se budou serializace, de-serializace všech obrázků provádět neustále.
   * </para>
   * </summary>*/
  [Serializable]
  public class Obrazek
  {
    /// <summary>
    /// The picture is always kept as encoded bytes. Image.FromStream needs its stream to stay open
    /// for the life of the returned Image, so this stream is never closed here.
    /// </summary>
    private MemoryStream memStream;

    private Miniatura miniaturaMala;
    private Miniatura miniaturaVelka;

    private bool kontrolovatVelikost;

    [Serializable]
    private class Miniatura
    {
      private MemoryStream miniatura;
      public int prostor;
      private bool ulozenaMiniatura;
      private DelegatVratOriginalObr vratOriginalObr;

      /// <summary>
      /// Fits the picture inside a prostor x prostor square and keeps the aspect ratio. 800x600 at
      /// 200 gives 200x150. 600x900 gives 133x200.
      /// </summary>
      public Miniatura( int prostor, Image velkyObr, DelegatVratOriginalObr vratOriginalObr )
      {
        this.prostor = prostor;
        this.vratOriginalObr = vratOriginalObr;

        Size nova = new Size( prostor, (int)(((double)prostor) / velkyObr.Width * velkyObr.Height) );
        if ( velkyObr.Width < velkyObr.Height )
        {
          nova = new Size( (int)(((double)prostor) / velkyObr.Height * velkyObr.Width), prostor );
        }

        // kdyz uz obrazek samotny je mensi nez miniatura, ukladat miniaturu zbytecne
        if ( nova.Width > velkyObr.Width && nova.Height > velkyObr.Height )
        {
          ulozenaMiniatura = false;
        }
        else
        {
          ulozenaMiniatura = true;
          Image miniObr = new Bitmap( velkyObr, nova.Width, nova.Height );
          miniatura = new MemoryStream();
          miniatura.Seek( 0, SeekOrigin.Begin );
          miniObr.Save( miniatura, ImageFormat.Jpeg );
          miniObr.Dispose();
        }
      }

      public Image GetObr()
      {
        if ( ulozenaMiniatura )
        {
          miniatura.Seek( 0, SeekOrigin.Begin );
          return SRozlisenim( new Bitmap( miniatura ) );
        }
        else
        {
          return vratOriginalObr();
        }
      }
    }

    public delegate Image DelegatVratOriginalObr();

    /// <summary>
    /// A 10x10 white picture. The size check stays off because the field keeps its default false.
    /// </summary>
    public Obrazek()
    {
      Bitmap bmp = new Bitmap( 10, 10 );
      Graphics gfx = Graphics.FromImage( bmp );
      gfx.Clear( Color.White );
      Nastav( bmp );
      gfx.Dispose();
      bmp.Dispose();
    }

    public Obrazek( string cesta, bool kontrolovatVelikost )
    {
      this.kontrolovatVelikost = kontrolovatVelikost;
      Nastav( cesta );
    }

    public Obrazek( FileStream zdroj, long delka, bool kontrolovatVelikost )
    {
      this.kontrolovatVelikost = kontrolovatVelikost;
      Nastav( zdroj, delka );
    }

    public Obrazek( FileStream zdroj, bool kontrolovatVelikost )
    {
      this.kontrolovatVelikost = kontrolovatVelikost;
      Nastav( zdroj );
    }

    public Obrazek( byte[] buffer, int pozice, int delka, bool kontrolovatVelikost )
    {
      this.kontrolovatVelikost = kontrolovatVelikost;
      Nastav( buffer, pozice, delka );
    }

    public Obrazek( Bitmap bitmapa, bool kontrolovatVelikost )
    {
      this.kontrolovatVelikost = kontrolovatVelikost;
      Nastav( bitmapa );
    }

    /// <summary>
    /// The copy goes through GetObr and is saved as JPEG again, so it is one more JPEG encoding of
    /// the source.
    /// </summary>
    public Obrazek( Obrazek obrazek )
    {
      kontrolovatVelikost = obrazek.kontrolovatVelikost;
      Nastav( (Bitmap)obrazek.GetObr() );
    }

    private void Nastav( string cesta )
    {
      Image obr = Image.FromFile( cesta );
      obr.Dispose();
      using ( FileStream zdroj = new FileStream( cesta, FileMode.Open, FileAccess.Read, FileShare.Read ) )
        Nastav( zdroj );
    }

    /// <summary>
    /// Reads delka bytes from the stream's current position, so several pictures written one after
    /// another by UlozDoSouboru can be read in turn.
    /// </summary>
    private void Nastav( FileStream zdroj, long delka )
    {
      byte[] buffer = new byte[delka];
      zdroj.Read( buffer, 0, (int)delka );

      memStream = new MemoryStream();
      memStream.Seek( 0, SeekOrigin.Begin );
      memStream.Write( buffer, 0, (int)delka );
      UlozMiniaturyKontrolaVelikosti();
    }

    private void Nastav( FileStream zdroj )
    {
      Nastav( zdroj, zdroj.Length );
    }


    private void Nastav( byte[] buffer, int pozice, int delka )
    {
      memStream = new MemoryStream();
      memStream.Seek( 0, SeekOrigin.Begin );
      memStream.Write( buffer, pozice, delka );
      UlozMiniaturyKontrolaVelikosti();
    }

    private void Nastav( Bitmap bitmapa )
    {
      memStream = new MemoryStream();
      bitmapa.Save( memStream, ImageFormat.Jpeg );
      UlozMiniaturyKontrolaVelikosti();
    }


    /// <summary>
    /// The limit is 200000 bytes. The picture is first re-encoded as JPEG. Scaling both sides by k
    /// scales the area by k², hence the square root. For example, 800000 bytes gives sqrt(0.25) =
    /// 0.5, so 1600x1200 becomes 800x600.
    /// </summary>
    private void KontrolaVelikosti()
    {
      bool zmensit = false;
      int maxVelikost = 200000;

      // Pokud je obrazek velky, je treba ho zmensit, pokud je nekdo v rodokmenu
      // nahraje. Zmensit ho to je mozna.
      if ( this.memStream.Length > maxVelikost ) zmensit = true;

      if ( zmensit )
      {
        MemoryStream memStreamLepsi = new MemoryStream();
        Image obr = GetObr();
        memStreamLepsi.SetLength( 0 );
        memStreamLepsi.Seek( 0, SeekOrigin.Begin );
        obr.Save( memStreamLepsi, ImageFormat.Jpeg );
        double nasobic = Math.Sqrt( (double)maxVelikost / memStreamLepsi.Length );
        // At a factor of 0.9 or more (about 247000 bytes or fewer after re-encoding) only the
        // re-encoded copy is kept, without resizing.
        if ( nasobic < 0.9 )
        {
          Bitmap mensiObr = new Bitmap(
            (int)(obr.Width * nasobic),
            (int)(obr.Height * nasobic) );

          Graphics g = Graphics.FromImage( mensiObr );
          g.DrawImage( obr, new Rectangle( 0, 0, mensiObr.Width, mensiObr.Height ) );
          g.Dispose();

          memStreamLepsi.SetLength( 0 );
          memStreamLepsi.Seek( 0, SeekOrigin.Begin );
          mensiObr.Save( memStreamLepsi, ImageFormat.Jpeg );
          mensiObr.Dispose();
        }
        // Replaced even when not shrunk. obr is disposed only afterwards because it was drawn from
        // the old stream.
        memStream = memStreamLepsi;
        obr.Dispose();
      }
    }

    public long delka
    {
      get
      {
        return memStream.Length;
      }
    }

    /// <summary>
    /// The size check runs first so both thumbnails (200 and 600) are made from the reduced
    /// picture.
    /// </summary>
    private void UlozMiniaturyKontrolaVelikosti()
    {
      if ( kontrolovatVelikost ) KontrolaVelikosti();
      Image obr = GetObr();
      miniaturaMala = new Miniatura( 200, obr, new DelegatVratOriginalObr( GetObr ) );
      miniaturaVelka = new Miniatura( 600, obr, new DelegatVratOriginalObr( GetObr ) );
      obr.Dispose();
    }


    /// <summary>
    /// Writes the raw JPEG bytes with no length prefix, so the reader must know the length (see
    /// delka). The copy always starts at the beginning of memStream.
    /// </summary>
    public void UlozDoSouboru( FileStream streamSoub )
    {
      byte[] buffer = new byte[memStream.Length];
      memStream.Seek( 0, SeekOrigin.Begin );
      memStream.Read( buffer, 0, (int)memStream.Length );

      streamSoub.Write( buffer, 0, (int)memStream.Length );
    }

    public Image GetObr()
    {
      memStream.Seek( 0, SeekOrigin.Begin );
      return SRozlisenim( Image.FromStream( memStream ) );
    }

    /// <summary>
    /// libgdiplus (Mono) gives 0 dpi to a picture without a resolution (a scaled copy, a JPEG
    /// without density units); Windows gives it the screen's 96 dpi, which callers divide by.
    /// </summary>
    private static Image SRozlisenim( Image obr )
    {
      if ( obr.HorizontalResolution == 0 || obr.VerticalResolution == 0 )
        ( (Bitmap)obr ).SetResolution( 96, 96 );
      return obr;
    }

    /// <summary>
    /// Picks the smallest square bound that covers both requested sides. 150x180 gets the small
    /// one, 400x300 the large one, 800x100 the full picture.
    /// </summary>
    public Image GetObrPodleVelikosti( Size pozadovanaVelikost )
    {
      if ( miniaturaMala.prostor >= pozadovanaVelikost.Width &&
      miniaturaMala.prostor >= pozadovanaVelikost.Height )
      {
        return miniaturaMala.GetObr();
      }
      else if ( miniaturaVelka.prostor >= pozadovanaVelikost.Width &&
        miniaturaVelka.prostor >= pozadovanaVelikost.Height )
      {
        return miniaturaVelka.GetObr();
      }
      else
      {
        return GetObr();
      }
    }


  }
}
