/*
 * Shows a borderless about window that is centred and left out of the taskbar, with a full-size
 * picture and two underlined labels. Clicking one label opens a web page through the shell and
 * clicking the other starts a mail message; a failed launch is swallowed. The constructor's flag
 * decides whether clicks on the form or picture and the Escape key close the window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace Rodokmen2
{
  /// <summary>
  /// Summary description for OAplikaci.
  /// </summary>
  public class OAplikaci : System.Windows.Forms.Form
  {
    private bool zavirat = true;

    public OAplikaci( bool zavirat )
    {
      InitializeComponent();
      // The flag is stored after InitializeComponent so that the handlers wired there see it.
      this.zavirat = zavirat;
      // With closing off, the labels' panel is not raised, so the picture panel, added first and
      // so on top, stays over it.
      if ( !zavirat ) return;
      panelAntiKlik.BringToFront();
    }

    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( OAplikaci ) );
      this.panelCelyObrazek = new System.Windows.Forms.Panel();
      this.labelMail = new System.Windows.Forms.Label();
      this.labelwww = new System.Windows.Forms.Label();
      this.panelAntiKlik = new System.Windows.Forms.Panel();
      this.panelAntiKlik.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelCelyObrazek
      // 
      this.panelCelyObrazek.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "panelCelyObrazek.BackgroundImage" ) ) );
      this.panelCelyObrazek.Location = new System.Drawing.Point( 0, 0 );
      this.panelCelyObrazek.Name = "panelCelyObrazek";
      this.panelCelyObrazek.Size = new System.Drawing.Size( 400, 225 );
      this.panelCelyObrazek.TabIndex = 16;
      this.panelCelyObrazek.Click += new System.EventHandler( this.panel_Click );
      // 
      // labelMail
      // 
      this.labelMail.AutoSize = true;
      this.labelMail.BackColor = System.Drawing.Color.Khaki;
      this.labelMail.Cursor = System.Windows.Forms.Cursors.Hand;
      this.labelMail.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
      this.labelMail.Location = new System.Drawing.Point( 17, 34 );
      this.labelMail.Name = "labelMail";
      this.labelMail.Size = new System.Drawing.Size( 111, 13 );
      this.labelMail.TabIndex = 18;
      this.labelMail.Text = "info@familytree.example";
      this.labelMail.Click += new System.EventHandler( this.labelMail_Click );
      // 
      // labelwww
      // 
      this.labelwww.AutoSize = true;
      this.labelwww.BackColor = System.Drawing.Color.Khaki;
      this.labelwww.Cursor = System.Windows.Forms.Cursors.Hand;
      this.labelwww.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
      this.labelwww.Location = new System.Drawing.Point( 17, 15 );
      this.labelwww.Name = "labelwww";
      this.labelwww.Size = new System.Drawing.Size( 110, 13 );
      this.labelwww.TabIndex = 17;
      this.labelwww.Text = "www.familytree.example";
      this.labelwww.Click += new System.EventHandler( this.labelwww_Click );
      // 
      // panelAntiKlik
      // 
      this.panelAntiKlik.BackColor = System.Drawing.Color.Transparent;
      this.panelAntiKlik.Controls.Add( this.labelMail );
      this.panelAntiKlik.Controls.Add( this.labelwww );
      this.panelAntiKlik.Location = new System.Drawing.Point( 24, 144 );
      this.panelAntiKlik.Name = "panelAntiKlik";
      this.panelAntiKlik.Size = new System.Drawing.Size( 150, 67 );
      this.panelAntiKlik.TabIndex = 0;
      // 
      // OAplikaci
      // 
      this.BackColor = System.Drawing.Color.Khaki;
      this.ClientSize = new System.Drawing.Size( 400, 225 );
      this.ControlBox = false;
      this.Controls.Add( this.panelCelyObrazek );
      this.Controls.Add( this.panelAntiKlik );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OAplikaci";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "O aplikaci";
      this.MouseClick += new System.Windows.Forms.MouseEventHandler( this.OAplikaci_MouseClick );
      this.Click += new System.EventHandler( this.panel_Click );
      this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.OAplikaci_KeyDown );
      this.panelAntiKlik.ResumeLayout( false );
      this.panelAntiKlik.PerformLayout();
      this.ResumeLayout( false );

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelCelyObrazek;
    private System.Windows.Forms.Label labelMail;
    private System.Windows.Forms.Label labelwww;
    private System.Windows.Forms.Panel panelAntiKlik;

    private void OAplikaci_MouseClick( object sender, System.Windows.Forms.MouseEventArgs e )
    {
      Zavri();
    }

    private void panel_Click( object sender, System.EventArgs e )
    {
      Zavri();
    }

    /// <summary>
    /// All three close paths pass through here, so setting zavirat false makes the window ignore
    /// clicks and Escape.
    /// </summary>
    private void Zavri()
    {
      if ( zavirat )
        Close();
    }

    #region Poslani mailu a otevreni stranky
    private void labelwww_Click( object sender, System.EventArgs e )
    {
      try
      {
        Process.Start( "http://www.familytree.example" );
      }
      catch
      {
      }
    }

    private void labelMail_Click( object sender, System.EventArgs e )
    {
      try
      {
        Process.Start( "mailto:info@familytree.example" );
      }
      catch
      {
      }
    }
    #endregion

    private void OAplikaci_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
    {
      if ( e.KeyCode == Keys.Escape ) Zavri();
    }
  }
}
