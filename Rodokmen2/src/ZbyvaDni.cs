/*
 * Modal dialog that shows how many days remain, with its text built once in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rodokmen2
{
  /// <summary>
  /// Hláška, kolik dní zkušební doby zbývá.
  /// </summary>
  public class ZbyvaDni : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label labelText;
    private System.Windows.Forms.Button buttonOK;

    public ZbyvaDni( int dni )
    {
      InitializeComponent();
      // The Czech noun form follows the count: 1 gives "den", 2 to 4 give "dny", and 5 or more
      // give "dní", so 3 reads "za 3 dny."
      labelText.Text = "Zkušební doba programu skončí za " + dni.ToString() + ( dni == 1 ? " den." : ( dni < 5 ? " dny." : " dní." ) );
    }

    private void InitializeComponent()
    {
      this.labelText = new System.Windows.Forms.Label();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // labelText
      // 
      this.labelText.Location = new System.Drawing.Point( 12, 12 );
      this.labelText.Name = "labelText";
      this.labelText.Size = new System.Drawing.Size( 320, 50 );
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point( 132, 70 );
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size( 80, 25 );
      this.buttonOK.Text = "OK";
      // 
      // ZbyvaDni
      // 
      this.AcceptButton = this.buttonOK;
      this.ClientSize = new System.Drawing.Size( 344, 107 );
      this.Controls.Add( this.labelText );
      this.Controls.Add( this.buttonOK );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ZbyvaDni";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Zkušební verze";
      this.ResumeLayout( false );
    }
  }
}
