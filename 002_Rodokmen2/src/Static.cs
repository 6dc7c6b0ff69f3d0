using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Rodokmen2
{
  public class Static
  {
    public static Datab.Schranka schranka = new Datab.Schranka();
    public static Obrazek nekonecno;

    /// <summary>
    /// Deep copy through BinaryFormatter. Every object in the graph must be [Serializable],
    /// otherwise Serialize throws SerializationException.
    /// </summary>
    public static object Kopiruj( Object o )
    {
      Stream stream = new MemoryStream();
      IFormatter formatter = new BinaryFormatter();
      formatter.Serialize( stream, o );
      stream.Seek( 0, SeekOrigin.Begin );
      Object o2 = formatter.Deserialize( stream );
      return o2;
    }

    /// <summary>
    /// Creates the folder if needed. The returned path ends in a backslash, so callers append a
    /// file name directly.
    /// </summary>
    public static string GetApplicationDataPath( string pridavek )
    {
      string path = System.Environment.GetFolderPath(
           System.Environment.SpecialFolder.ApplicationData )
           + @"\TorneVex\RodokmenPro2\" + pridavek + @"\";

      if ( !Directory.Exists( path ) )
      {
        Directory.CreateDirectory( path );
      }
      return path;
    }
  }
}
