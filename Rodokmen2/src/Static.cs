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
      return formatter.Deserialize( stream );
    }

    /// <summary>
    /// Binder for reading a graphic scheme (*.rpngv), which may come from elsewhere: only the types
    /// that a scheme stores are made, the program's own, primitives and enums, the pictures and
    /// colours of System.Drawing, the picture's MemoryStream and its thumbnail's delegate. Any
    /// other type stops the deserialization with a SerializationException.
    /// </summary>
    public class TypySchematu : SerializationBinder
    {
      private static readonly string[] povolene = {
        "System.IO.MemoryStream", "System.DelegateSerializationHolder", "System.DelegateSerializationHolder+DelegateEntry",
        "System.Reflection.MemberInfoSerializationHolder", "System.Drawing.Bitmap", "System.Drawing.Color",
        "System.Drawing.Size", "System.Drawing.Point" };

      public override Type BindToType( string assemblyName, string typeName )
      {
        Type typ = Type.GetType( typeName + ", " + assemblyName );
        Type prvek = typ;
        while ( prvek != null && prvek.IsArray )
          prvek = prvek.GetElementType();
        if ( prvek != null && ( prvek.Assembly == typeof( Static ).Assembly || prvek.IsPrimitive || prvek.IsEnum ||
          prvek == typeof( string ) || Array.IndexOf( povolene, prvek.FullName ) >= 0 ) )
          return typ;
        throw new SerializationException( "Nepovolený typ v souboru: " + typeName );
      }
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
