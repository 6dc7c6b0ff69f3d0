/*
 * Window for one family tree inside the main MDI window. A white panel inside an auto-scrolling
 * form acts as the drawing surface, and the status bar floats at the bottom of the visible area.
 * The window handles zoom while keeping the view centre, draws special relationships when the
 * panel paints, supports selection by dragging a rectangle, and asks about saving on close. The
 * settings, database and file object created here share the same nastaveni and panel, and the
 * navigator in the main window is redrawn whenever the view changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Rodokmen2
{
    /// <summary>
    /// Okno jednoho rodokmenu (MDI dítě hlavního okna).
    /// </summary>
    public class FormChild : System.Windows.Forms.Form
    {
        /// <summary>
        /// The same instance is passed to Soubory and is changed by export through this field.
        /// </summary>
        public Nastav nastaveni = new Nastav();
        public Datab databaze;
        public Soubory soubory;
        /// <summary>
        /// false během tažení velké skupiny lidí, kdy se plocha nepřekresluje
        /// </summary>
        public bool povolenoPrekreslovatPanel = true;

        public System.Windows.Forms.Panel panel;
        public MyStatusBar statusBarText;

        // výběr tažením myši
        private bool vyberMysi = false;
        /// <summary>
        /// Mouse-down point in panel coordinates; vyberObdelnik stays empty until the mouse moves.
        /// </summary>
        private Point vyberZacatek;
        private Rectangle vyberObdelnik = Rectangle.Empty;

        public FormChild(FormRP formRP)
        {
            InitializeComponent();
            MdiParent = formRP;
            databaze = new Datab(this, formRP.vlast);
            soubory = new Soubory(databaze, nastaveni, panel);
            Text = nastaveni.jmenoOriznute;
            // Panel size follows the current magnification, as after every zoom.
            panel.Size = nastaveni.VelikostPaneluPrepoctena;
            statusBarText.TextZoom = TextZoomu();
        }

        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.statusBarText = new MyStatusBar();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.White;
            this.panel.Location = new System.Drawing.Point( 0, 0 );
            this.panel.Name = "panel";
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler( this.panel_Paint );
            this.panel.MouseDown += new System.Windows.Forms.MouseEventHandler( this.panel_MouseDown );
            this.panel.MouseMove += new System.Windows.Forms.MouseEventHandler( this.panel_MouseMove );
            this.panel.MouseUp += new System.Windows.Forms.MouseEventHandler( this.panel_MouseUp );
            this.panel.LocationChanged += new System.EventHandler( this.UmistiStatusBar );
            this.panel.LocationChanged += new System.EventHandler( this.panel_LocationChanged );
            this.panel.ControlRemoved += new System.Windows.Forms.ControlEventHandler( this.panel_ControlRemoved );
            // 
            // statusBarText
            // 
            this.statusBarText.Dock = System.Windows.Forms.DockStyle.None;
            this.statusBarText.Name = "statusBarText";
            // 
            // FormChild
            // 
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size( 0, 22 );
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size( 700, 500 );
            this.Controls.Add( this.panel );
            this.Controls.Add( this.statusBarText );
            this.KeyPreview = true;
            this.Name = "FormChild";
            this.Resize += new System.EventHandler( this.UmistiStatusBar );
            this.Layout += new System.Windows.Forms.LayoutEventHandler( this.FormChild_Layout );
            this.Activated += new System.EventHandler( this.FormChild_Activated );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FormChild_KeyDown );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormChild_FormClosing );
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FormChild_FormClosed );
            this.ResumeLayout( false );
        }

        /// <summary>
        /// Stavový řádek zůstává dole ve viditelné části okna, i když se plocha posouvá.
        /// </summary>
        private void UmistiStatusBar( object sender, EventArgs e )
        {
            // Mono počítá posuvníky do klientské plochy
            int vyska = ClientSize.Height - ( HorizontalScroll.Visible ? SystemInformation.HorizontalScrollBarHeight : 0 );
            int sirka = ClientSize.Width - ( VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0 );
            // Placed at the bottom of the visible area. BringToFront keeps the large panel from
            // covering it.
            statusBarText.SetBounds( 0, vyska - statusBarText.Height, sirka, statusBarText.Height );
            statusBarText.BringToFront();
        }

        /// <summary>
        /// Posun okna (posuvníky i kolečko myši) posouvá plochu; Navigátor ukáže novou viditelnou část.
        /// </summary>
        private void panel_LocationChanged( object sender, EventArgs e )
        {
            PrekrNavigator();
        }

        private void FormChild_Layout( object sender, LayoutEventArgs e )
        {
            UmistiStatusBar( sender, e );
        }

        private string TextZoomu()
        {
            // Example: zvetseni 1.25 gives "Zoom: 125 %".
            return "Zoom: " + Math.Round( nastaveni.zvetseni * 100 ).ToString() + " %";
        }

        /// <summary>
        /// 0 oddálí, 1 přiblíží, 2 znovu použije současný stupeň zvětšení.
        /// </summary>
        public void Zoom( int smer )
        {
            // střed viditelné plochy v modelovém světě
            float stredX = ( -AutoScrollPosition.X + ClientSize.Width / 2 ) / nastaveni.zvetseni;
            float stredY = ( -AutoScrollPosition.Y + ClientSize.Height / 2 ) / nastaveni.zvetseni;

            // Mocnitel stays between −6 and 6; smer 2, or a step at the limit, keeps it.
            if ( smer == 0 && nastaveni.Mocnitel > -6 )
                nastaveni.Mocnitel--;
            else if ( smer == 1 && nastaveni.Mocnitel < 6 )
                nastaveni.Mocnitel++;

            // The panel is resized before scrolling, because the scroll position is limited to the
            // scrollable range.
            panel.Size = nastaveni.VelikostPaneluPrepoctena;
            databaze.PrekresliZoom();
            // Set with positive values. Example: centre 275 at new zoom 1 gives 275−350, clamped
            // to 0.
            AutoScrollPosition = new Point( Math.Max( 0, (int)( stredX * nastaveni.zvetseni ) - ClientSize.Width / 2 ),
                Math.Max( 0, (int)( stredY * nastaveni.zvetseni ) - ClientSize.Height / 2 ) );
            statusBarText.TextZoom = TextZoomu();
            PrekrNavigator();
        }

        /// <summary>
        /// Levý horní roh viditelné plochy v modelovém světě.
        /// </summary>
        public Point LevyHorniRohPlochy()
        {
            // Inverse of the scroll-to-model conversion in Zoom.
            return new Point( (int)Math.Round( -AutoScrollPosition.X / nastaveni.zvetseni ),
                (int)Math.Round( -AutoScrollPosition.Y / nastaveni.zvetseni ) );
        }

        public void ObsluhaNabidek()
        {
            // Without a main window there are no menus to update.
            if ( MdiParent == null )
                return;
            databaze.NastavDostupnostTlacitekVlozitAtdCloveci();
            databaze.NastavDostupnostTlacitekVpredZpet();
        }

        public void PrekrNavigator()
        {
            FormRP formRP = MdiParent as FormRP;
            if ( formRP != null && formRP.navi != null )
                formRP.navi.Prekresli();
        }

        #region kresleni plochy

        /// <summary>
        /// Střed znaku osoby (nebo jejího popisku, když se znak nezobrazuje) na ploše.
        /// </summary>
        private Point StredOsoby( Clovek clovek )
        {
            // A zero-height sign panel means the sign is hidden.
            Panel p = clovek.panely.panelZnak.Height > 0 ? clovek.panely.panelZnak : clovek.panely.panelPopis;
            return new Point( p.Left + p.Width / 2, p.Top + p.Height / 2 );
        }

        /// <summary>
        /// Kreslí speciální vztahy: čáru mezi osobami (zobrazit[0]), ikonu vztahu (zobrazit[1]) a jeho
        /// vyplněné texty. S grfx == null
        /// se překreslí plocha panelu; jinak se kreslí do grfx, posunuto o x, y.
        /// </summary>
        public void KrPanel( Graphics grfx, int x, int y )
        {
            if ( !povolenoPrekreslovatPanel )
                return;
            // Null only requests a repaint; the actual drawing then happens in panel_Paint.
            if ( grfx == null )
            {
                panel.Invalidate();
                PrekrNavigator();
                return;
            }
            // 8-point text scaled by the magnification, never below 1.
            Font font = new Font( nastaveni.font, Math.Max( 1, 8 * nastaveni.zvetseni ) );
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            for ( int i = 0; i < databaze.vztahy.Count; i++ )
            {
                Vztah vztah = (Vztah)databaze.vztahy[i];
                if ( vztah.typ != TypVztahu.specialni || vztah.partner1 >= databaze.pocetLidi || vztah.partner2 >= databaze.pocetLidi )
                    continue;
                Point a = StredOsoby( databaze[vztah.partner1] );
                Point b = StredOsoby( databaze[vztah.partner2] );
                a.Offset( x, y );
                b.Offset( x, y );
                Point stred = new Point( ( a.X + b.X ) / 2, ( a.Y + b.Y ) / 2 );
                if ( vztah.zobrazit[0] )
                {
                    Pen pero = new Pen( vztah.barva, Math.Max( 1, nastaveni.zvetseni ) );
                    pero.DashStyle = DashStyle.Dash;
                    grfx.DrawLine( pero, a, b );
                }
                int vyskaIkony = 0;
                if ( vztah.zobrazit[1] && vztah.ikona != null )
                {
                    Image ikona = vztah.ikona.GetObr();
                    vyskaIkony = (int)( 20 * nastaveni.zvetseni );
                    // Keeps the icon's aspect ratio; a 32×16 icon at height 20 becomes 40 wide.
                    int sirka = ikona.Height > 0 ? ikona.Width * vyskaIkony / ikona.Height : vyskaIkony;
                    grfx.DrawImage( ikona, stred.X - sirka / 2, stred.Y - vyskaIkony / 2, sirka, vyskaIkony );
                }
                string text = "";
                // Every non-empty value is joined, without checking the display flags.
                for ( int k = 0; k < vztah.hodnotyStr.Length; k++ )
                    if ( vztah.hodnotyStr[k] != "" )
                        text += ( text == "" ? "" : " " ) + vztah.hodnotyStr[k];
                if ( text != "" )
                    grfx.DrawString( text, font, new SolidBrush( vztah.barva ), stred.X, stred.Y + vyskaIkony / 2 + 2, sf );
            }
        }

        private void panel_Paint( object sender, PaintEventArgs e )
        {
            KrPanel( e.Graphics, 0, 0 );
        }

        #endregion kresleni plochy

        #region mys a klavesnice

        private void panel_MouseDown( object sender, MouseEventArgs e )
        {
            if ( e.Button != MouseButtons.Left )
                return;
            // kliknutí do bílé plochy ruší určování vztahu
            if ( databaze.urcovatVztah.Urcovat )
            {
                databaze.urcovatVztah.Urcovat = false;
                return;
            }
            // Without modifier keys, the old selection is cleared; with them, the drag adds to it.
            if ( Control.ModifierKeys == Keys.None && databaze.OznacenNekdo() )
                databaze.Odznacit();
            vyberMysi = true;
            vyberZacatek = e.Location;
            vyberObdelnik = Rectangle.Empty;
        }

        private void panel_MouseMove( object sender, MouseEventArgs e )
        {
            // Shows the pointer position in model coordinates.
            statusBarText.TextPozice = "X: " + Math.Round( e.X / nastaveni.zvetseni ).ToString() +
                "  Y: " + Math.Round( e.Y / nastaveni.zvetseni ).ToString();
            if ( !vyberMysi )
                return;
            Rectangle stary = vyberObdelnik;
            vyberObdelnik = Rectangle.FromLTRB( Math.Min( vyberZacatek.X, e.X ), Math.Min( vyberZacatek.Y, e.Y ),
                Math.Max( vyberZacatek.X, e.X ), Math.Max( vyberZacatek.Y, e.Y ) );
            // The old rectangle, grown by 2 to include the pen, is repainted at once before the
            // new one is drawn, so only one rectangle is visible.
            if ( stary != Rectangle.Empty )
            {
                stary.Inflate( 2, 2 );
                panel.Invalidate( stary );
                panel.Update();
            }
            Pen pero = new Pen( SystemColors.Highlight );
            pero.DashStyle = DashStyle.Dot;
            // Drawn directly, outside Paint, so any repaint removes it.
            panel.CreateGraphics().DrawRectangle( pero, vyberObdelnik );
        }

        private void panel_MouseUp( object sender, MouseEventArgs e )
        {
            if ( !vyberMysi )
                return;
            vyberMysi = false;
            if ( vyberObdelnik != Rectangle.Empty )
            {
                // Persons inside the rectangle are only added to the selection; nobody is
                // deselected here.
                for ( int i = 0; i < databaze.pocetLidi; i++ )
                    if ( databaze[i].LeziVObdelniku( vyberObdelnik ) )
                        databaze[i].Oznaceno = true;
                Rectangle stary = vyberObdelnik;
                stary.Inflate( 2, 2 );
                panel.Invalidate( stary );
            }
            vyberObdelnik = Rectangle.Empty;
            databaze.PrekreslitVlast();
        }

        /// <summary>
        /// Po zavření panelu rychlé změny (odebrán z plochy) dostane okno zpět klávesnici, aby
        /// fungovaly klávesové zkratky hlavní nabídky, a okno Vlastnosti ukáže změněné údaje.
        /// </summary>
        private void panel_ControlRemoved( object sender, ControlEventArgs e )
        {
            // The handle must exist for BeginInvoke, and a closing window is left alone.
            if ( MdiParent == null || IsDisposed || Disposing || !IsHandleCreated )
                return;
            // Deferred until the panel removal has finished.
            BeginInvoke( new MethodInvoker( delegate
            {
                if ( IsDisposed || MdiParent == null )
                    return;
                MdiParent.Activate();
                Activate();
                Focus();
                databaze.PrekreslitVlast();
            } ) );
        }

        private void FormChild_KeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Escape && databaze.urcovatVztah.Urcovat )
            {
                databaze.urcovatVztah.Urcovat = false;
                e.Handled = true;
            }
            // Enter otevře vlastnosti osoby, Ctrl+Enter vlastnosti vztahů (v nabídce jen popsáno)
            if ( e.KeyCode == Keys.Enter && !databaze.zobrazenPanelRychlaZmena && databaze.GetCloveka( true ) != null )
            {
                if ( e.Control )
                    databaze.GetCloveka( true ).VlastVztahu();
                else
                    databaze.GetCloveka( true ).VlastOsoby();
                e.Handled = true;
            }
        }

        #endregion mys a klavesnice

        private void FormChild_Activated( object sender, EventArgs e )
        {
            databaze.PrekreslitVlast();
            ObsluhaNabidek();
            PrekrNavigator();
        }

        private void FormChild_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Yes saves, and an exception from Uloz keeps the window open; No closes without
            // saving; Cancel keeps the window open.
            if ( !databaze.dataZmenena )
                return;
            DialogResult odpoved = MessageBox.Show( "Rodokmen \"" + nastaveni.jmeno + "\" byl změněn.\n\nChcete změny uložit?",
                "Uložení změn", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
            if ( odpoved == DialogResult.Yes )
            {
                try
                {
                    soubory.Uloz();
                }
                catch
                {
                    e.Cancel = true;
                }
            }
            else if ( odpoved == DialogResult.Cancel )
            {
                e.Cancel = true;
            }
        }

        private void FormChild_FormClosed( object sender, FormClosedEventArgs e )
        {
            // Runs only after the close was not cancelled.
            soubory.Zavri();
        }
    }
}
