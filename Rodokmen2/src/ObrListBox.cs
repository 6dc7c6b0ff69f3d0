/*
 * Pairs an Obr with an earlier number, and lists it by the Obr's own text.
 */
namespace Rodokmen2
{
  public class ObrListBox
  {
    public Obr obr;
    public int stareCislo;

    public ObrListBox( int stareCislo, Obr obr )
    {
      this.stareCislo = stareCislo;
      this.obr = obr;
    }
    
    public override string ToString()
    {
      return obr.ToString();
    }
  }
}
