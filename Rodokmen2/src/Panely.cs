using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
    /// <summary>
    /// Panely, do kterých se kreslí jedna osoba.
    /// </summary>
    public class Panely
    {
        public Panel panelHorni;
        public Panel panelKPredkum;
        public Panel panelDolni;
        public Panel panelZnak;
        public Panel panelPopis;
        public Panel panelRovn;
        public Panel panelVztah;
    }

    /// <summary>
    /// Bitmapy, do kterých se osoba kreslí při exportu.
    /// </summary>
    public class Bitmapy
    {
        public Bitmap panelZnak;
        public Bitmap panelPopis;
        public Bitmap panelHorni;
        public Bitmap panelKPredkovi;
        public Bitmap panelRovn;
        public Bitmap panelVztah;
        public Bitmap panelDolni;
    }
}
