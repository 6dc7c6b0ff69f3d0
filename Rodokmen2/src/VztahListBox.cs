namespace Rodokmen2
{
  /// <summary>
  /// A list box shows this item through ToString, so the list displays the name of the other
  /// person of the relationship.
  /// </summary>
  public class VztahListBox
  {
    public Vztah vztah;
    /// <summary>
    /// The other person of the relationship, the one whose name the list shows.
    /// </summary>
    private Clovek jiny;

    public VztahListBox( Vztah vztah, Clovek jiny )
    {
      this.vztah = vztah;
      this.jiny = jiny;
    }

    public override string ToString()
    {
      return ( jiny.hodnotyStr[(int)Radky.jmeno] + " " + jiny.hodnotyStr[(int)Radky.pravni] ).Trim();
    }
  }
}
