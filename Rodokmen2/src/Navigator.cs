/*
 * Draws the owner's active family tree shrunk to fit this tool window and lets the user scroll it
 * by clicking or dragging. Painting and Posunout both use Meritko and Posun, so a panel point and
 * a window pixel map the same way in both directions. Each paint reads the owner's active MDI
 * child again, so nothing about the tree is cached and Prekresli only invalidates. The window's
 * location is written to Registry on every move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
    /// <summary>
    /// Nástrojové okno s celým aktivním rodokmenem zmenšeným na velikost okna: osoby jako jejich
    /// znaky (nebo tečky, když jsou moc malé) a viditelná část jako obdélník. Klepnutím nebo
    /// tažením se viditelná část rodokmenu posune tam. Vlastníkem je hlavní okno (FormRP).
    /// </summary>
    public class Navigator : Form
    {
        public Navigator()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Navigator
            // 
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(200, 150);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Navigator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Navigátor";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Navigator_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Navigator_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Navigator_MouseMove);
            this.Move += new System.EventHandler(this.Navigator_Move);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public void Prekresli()
        {
            Invalidate();
        }

        /// <summary>
        /// Returns null when there is no owner or when the active MDI child is not a FormChild;
        /// painting and Posunout then do nothing.
        /// </summary>
        private FormChild AktivniRodokmen()
        {
            if (Owner == null)
                return null;
            return Owner.ActiveMdiChild as FormChild;
        }

        /// <summary>
        /// Kolikrát je zmenšená plocha rodokmenu (FormChild.panel) proti skutečné, aby se vešla
        /// celá do okna.
        /// </summary>
        private float Meritko(FormChild formChild)
        {
            // An empty or collapsed panel would divide by zero, so scale 1 is used instead.
            if (formChild.panel.Width <= 0 || formChild.panel.Height <= 0)
                return 1f;
            // The smaller ratio keeps the whole panel inside the window. For example, a 200x150
            // window and a 1000x500 panel give min(0.2, 0.3) = 0.2, so the scaled panel is
            // 200x100.
            return Math.Min((float)ClientSize.Width / formChild.panel.Width, (float)ClientSize.Height / formChild.panel.Height);
        }

        /// <summary>
        /// Zmenšená plocha leží uprostřed okna.
        /// </summary>
        private Point Posun(FormChild formChild, float meritko)
        {
            // Centres the scaled panel, with integer truncation. Continuing the example,
            // ((200-200)/2, (150-100)/2) = (0, 25).
            return new Point((ClientSize.Width - (int)(formChild.panel.Width * meritko)) / 2,
                (ClientSize.Height - (int)(formChild.panel.Height * meritko)) / 2);
        }

        private void Navigator_Paint(object sender, PaintEventArgs e)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild == null)
                return;
            Graphics grfx = e.Graphics;
            float meritko = Meritko(formChild);
            Point posun = Posun(formChild, meritko);
            // The scaled panel area is filled white, so the window's ControlDark background stays
            // visible only in the margins.
            grfx.FillRectangle(Brushes.White, posun.X, posun.Y, formChild.panel.Width * meritko, formChild.panel.Height * meritko);

            Datab databaze = formChild.databaze;
            for (int i = 0; i < databaze.pocetLidi; i++)
            {
                Clovek clovek = databaze[i];
                // The sign's Bounds are scaled with the same factor and offset as the panel.
                Rectangle znak = clovek.panely.panelZnak.Bounds;
                RectangleF r = new RectangleF(posun.X + znak.X * meritko, posun.Y + znak.Y * meritko,
                    znak.Width * meritko, znak.Height * meritko);
                // Selected persons are drawn in the system highlight colour, all others in black.
                Color barva = clovek.Oznaceno ? SystemColors.Highlight : Color.Black;
                // Malý nebo skrytý znak je jen tečka.
                if (r.Width < 4 || r.Height < 4)
                {
                    // The dot is a 2x2 square centred on the sign. A 12x10 sign at scale 0.2
                    // becomes 2.4x2, which is under 4, so it is drawn as a dot.
                    using (SolidBrush stetec = new SolidBrush(barva))
                        grfx.FillRectangle(stetec, r.X + r.Width / 2 - 1, r.Y + r.Height / 2 - 1, 2, 2);
                    continue;
                }
                using (Pen pero = new Pen(barva))
                {
                    // Men are drawn as rectangles and women as ellipses. Any other value of
                    // pohlavi gets a diamond whose corners are the midpoints of the sign's edges.
                    switch (clovek.pohlavi)
                    {
                        case Pohlavi.muz:
                            grfx.DrawRectangle(pero, r.X, r.Y, r.Width, r.Height);
                            break;
                        case Pohlavi.zena:
                            grfx.DrawEllipse(pero, r);
                            break;
                        default:
                            grfx.DrawPolygon(pero, new PointF[] {
                                new PointF(r.X + r.Width / 2, r.Y),
                                new PointF(r.Right, r.Y + r.Height / 2),
                                new PointF(r.X + r.Width / 2, r.Bottom),
                                new PointF(r.X, r.Y + r.Height / 2)});
                            break;
                    }
                }
            }

            // viditelna cast (AutoScrollPosition je zaporna)
            grfx.DrawRectangle(Pens.Red, posun.X - formChild.AutoScrollPosition.X * meritko, posun.Y - formChild.AutoScrollPosition.Y * meritko,
                formChild.ClientSize.Width * meritko, formChild.ClientSize.Height * meritko);
        }

        /// <summary>
        /// Střed viditelné části rodokmenu se posune na místo, kam se klepne; AutoScrollPosition
        /// se nastavuje kladně a sama se omezí na plochu.
        /// </summary>
        private void Posunout(int x, int y)
        {
            FormChild formChild = AktivniRodokmen();
            if (formChild == null)
                return;
            float meritko = Meritko(formChild);
            Point posun = Posun(formChild, meritko);
            // Inverts the paint mapping. With scale 0.2 and offset (0, 25), a click at (50, 45)
            // gives panel point (250, 100).
            int stredX = (int)((x - posun.X) / meritko);
            int stredY = (int)((y - posun.Y) / meritko);
            // Subtracting half the child's client size centres the point. Math.Max stops the
            // position going below zero; with a 400x300 client the example gives (50, max(0, -50))
            // = (50, 0).
            formChild.AutoScrollPosition = new Point(Math.Max(0, stredX - formChild.ClientSize.Width / 2),
                Math.Max(0, stredY - formChild.ClientSize.Height / 2));
            // Repaints straight away so the red viewport rectangle follows the new scroll
            // position.
            Invalidate();
        }

        private void Navigator_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Posunout(e.X, e.Y);
        }

        private void Navigator_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove with the left button held down is a drag, so the view follows the pointer
            // continuously.
            if (e.Button == MouseButtons.Left)
                Posunout(e.X, e.Y);
        }

        private void Navigator_Move(object sender, EventArgs e)
        {
            // Runs on every move, including moves made from code, so the stored location always
            // matches the window.
            Registry.Navigator = Location;
        }
    }
}
