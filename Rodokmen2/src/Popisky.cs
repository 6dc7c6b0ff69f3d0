using System;

namespace Rodokmen2
{
  /// <summary>
  /// Captions and flags of the editable fields. Array positions are the field numbers, so they must
  /// not be reordered.
  /// </summary>
  public class Popisky
  {
    /** Kolik parametrů osoby je */
    public static int pocetVlastOsoby = 21;
    /** Pojmenování parametrů osob */
    public static string[] vlastOsoby = new string[ pocetVlastOsoby ];
    /** Vice radkove parametry u osob */
    public static bool[] vlastOsobyViceradkove = new bool[ pocetVlastOsoby ];

    /** Kolik parametrů obrázku je */
    public static int pocetVlastObrazku = 3;
    /** Pojmenování parametrů obrazku */
    public static string[] vlastObrazku = new string[ pocetVlastObrazku ];

    /** Kolik parametrů vztahu je */
    public static int pocetVlastVztahu = 4;
    /** Pojmenování parametrů vztahu */
    public static string[] vlastVztahu = new string[ pocetVlastVztahu ];

    /** Kolik parametrů datumu je */
    public static int pocetVlastDatumu = 2;
    /** Pojmenování parametrů datumu */
    public static string[] vlastDatumu = new string[ pocetVlastDatumu ];

    /// <summary>
    /// Saved to the registry by index as "string0".."string20" and "datum0".."datum1". Reordering
    /// fields makes saved flags apply to different fields.
    /// </summary>
    public static bool[] vlastOsobyRychlaZmena = new bool[ pocetVlastOsoby ];
    public static bool[] vlastDatumuRychlaZmena = new bool[ pocetVlastDatumu ];

    /// <summary>
    /// Resets every caption and flag to its default. It must run before
    /// Registry.NactiNastaveniPopisku, otherwise it overwrites the quick edit choices loaded from
    /// the registry.
    /// </summary>
    public static void Inicializace()
    {
      // Standardni informace o osobe
      vlastOsoby[0] = "Titul";
      vlastOsoby[1] = "Jméno";
      vlastOsoby[2] = "Druhé jméno";
      vlastOsoby[3] = "Rodné příjmení";
      vlastOsoby[4] = "Příjmení";
      vlastOsoby[5] = "Vzdělání";
      vlastOsoby[6] = "Zaměstnání";
      vlastOsoby[7] = "Poznámka";
      vlastOsoby[8] = "Další poznámky";
      // Objektivne zjistitelné vlastnosti osoby
      vlastOsoby[9] = "Místo narození";
      // Index 10 and index 13 share the caption "Poznámky". Code tells them apart only by index,
      // never by text.
      vlastOsoby[10] = "Poznámky";
      vlastOsoby[11] = "Místo úmrtí";
      vlastOsoby[12] = "Důvod úmrtí";
      vlastOsoby[13] = "Poznámky";
      // Zvlastni udaje o osobe
      vlastOsoby[14] = "Adresa";
      vlastOsoby[15] = "Mob. telefon";
      vlastOsoby[16] = "Tel. domů";
      vlastOsoby[17] = "Tel. do zaměstnání";
      vlastOsoby[18] = "E-mail";
      vlastOsoby[19] = "Dodatečné poznámky";
      vlastOsoby[20] = "Dodatečné poznámky 2";

      //   Datumy udalosti
      vlastDatumu[0] = "Datum narození";
      vlastDatumu[1] = "Datum úmrtí";

      //   Vlastnosti obrazku
      vlastObrazku[0] = "Název";
      vlastObrazku[1] = "Datum pořízení";
      vlastObrazku[2] = "Popis";

      //   Vlastnosti vztahu
      vlastVztahu[0] = "Datum vzniku";
      vlastVztahu[1] = "Datum zániku";
      vlastVztahu[2] = "Poznámka";
      vlastVztahu[3] = "Další poznámky";

      // The arrays are sized once from the counts. Changing a count at run time does not resize
      // them.
      for ( int i = 0; i < pocetVlastOsoby; i++ )
      {
        vlastOsobyRychlaZmena[i] = false;
      }

      // jmeno
      vlastOsobyRychlaZmena[1] = true;
      // prijmeni
      vlastOsobyRychlaZmena[3] = true;
      vlastOsobyRychlaZmena[4] = true;
      // poznamka
      vlastOsobyRychlaZmena[7] = true;

      // datumy udalosti
      vlastDatumuRychlaZmena[0] = true;
      vlastDatumuRychlaZmena[1] = true;

      for ( int i = 0; i < pocetVlastOsoby; i++ )
      {
        vlastOsobyViceradkove[i] = false;
      }
      // Multi-line fields are 8, 10, 13, 14, 19 and 20. MoznoZobrVRychlaZmena refuses all of them.
      vlastOsobyViceradkove[8] = true;
      vlastOsobyViceradkove[10] = true;
      vlastOsobyViceradkove[13] = true;

      vlastOsobyViceradkove[14] = true;
      vlastOsobyViceradkove[19] = true;
      vlastOsobyViceradkove[20] = true;
    }

    /**<summary>Vraci, zda lze vlastnost osoby s danym cislem zobrazit v rychle zmene (neni viceradkova).
     </summary>*/
    public static bool MoznoZobrVRychlaZmena( int cislo )
    {
      // Indexes outside 0..20 throw IndexOutOfRangeException.
      return !vlastOsobyViceradkove[cislo];
    }

  }
}
