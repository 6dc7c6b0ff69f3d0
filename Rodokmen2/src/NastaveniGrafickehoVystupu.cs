/*
 * Edits the settings of the graphic output through a Windows Forms dialog, and reads or writes
 * them as binary-serialized files or streams. The state lives in nazev, popis, nahledCislo,
 * systemovy and the objects znakOsoby, popisky, spojCary, popisVztahu, specVztahy, vztahyKPredkum
 * and pozadi. The Load handler copies that state into the controls, and the OK handler parses the
 * controls, writes the values back and closes the dialog. Saving wraps the state in a SerNastaveni
 * built by SerPriprava. Loading hands a deserialized SerNastaveni to SerZpetne.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
namespace Rodokmen2
{
	public partial class NastaveniGrafickehoVystupu : System.Windows.Forms.Form
	{
		#region některé buttony

		/// <summary>
		/// Each picture button calls PridejObr on its own pictureBoxExport control and on nothing
		/// else. The obr value held by that control is filled from the settings by the Load handler
		/// and copied back only by the OK handler. A picture change therefore reaches the settings
		/// only when OK passes every check.
		/// </summary>
		private void buttonNahled_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportNahled.PridejObr();
		}

		/// <summary>
		/// These buttons open the ShowDialog of an object held inside a settings member, not a
		/// control of this form. The OK handler reads nothing back from these objects, so whatever
		/// happens in those dialogs is neither gated by OK nor by its validation.
		/// </summary>
		private void buttonTrBarvyZnak_Click(object sender, System.EventArgs e)
		{
			this.znakOsoby.obrazky.transpBarvy.ShowDialog();
		}

		private void buttonRamZnak_Click(object sender, System.EventArgs e)
		{
			this.znakOsoby.ram.ShowDialog();
		}

		private void buttonPismoZnak_Click(object sender, System.EventArgs e)
		{
			this.znakOsoby.pismoVekuVeZnaku.ShowDialog();
		}

		private void buttonMuz0_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportMuz0.PridejObr();
		}

		private void buttonMuz1_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportMuz1.PridejObr();
		}

		private void buttonMuz2_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportMuz2.PridejObr();
		}

		private void buttonMuz3_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportMuz3.PridejObr();
		}

		private void buttonZena0_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportZena0.PridejObr();
		}

		private void buttonZena1_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportZena1.PridejObr();
		}

		private void buttonZena2_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportZena2.PridejObr();
		}

		private void buttonZena3_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportZena3.PridejObr();
		}

		private void buttonZvire0_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportZvire0.PridejObr();
		}

		private void buttonZvire1_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportZvire1.PridejObr();
		}

		private void buttonZvire2_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportZvire2.PridejObr();
		}

		private void buttonZvire3_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportZvire3.PridejObr();
		}

		private void buttonNezname0_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportNezname0.PridejObr();
		}

		private void buttonNezname1_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportNezname1.PridejObr();
		}

		private void buttonNezname2_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportNezname2.PridejObr();
		}

		private void buttonNezname3_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportNezname3.PridejObr();
		}

		private void buttonRamPopis_Click(object sender, System.EventArgs e)
		{
			this.popisky.ram.ShowDialog();
		}

		private void buttonPodkladPopis_Click(object sender, System.EventArgs e)
		{
			this.popisky.podklad.ShowDialog();
		}

		private void buttonPismoPopis_Click(object sender, System.EventArgs e)
		{
			this.popisky.pismo.ShowDialog();
		}

		private void buttonTrBarvyCaryPod_Click(object sender, System.EventArgs e)
		{
			this.spojCary.transpBarvyPod.ShowDialog();
		}

		/// <summary>
		/// The CaryNad controls feed spojCary.caraNad*Cislo and the CaryPod controls feed
		/// spojCary.caraPod*Cislo, in both Load and OK. Swapping a handler here changes which
		/// stored value the picture lands in.
		/// </summary>
		private void buttonCaryNadHorni_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaryNadHorni.PridejObr();
		}

		private void buttonCaryNadProst_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaryNadProst.PridejObr();
		}

		private void buttonCaryNadDolni_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaryNadDolni.PridejObr();
		}

		private void buttonCaryPodHorni_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaryPodHorni.PridejObr();
		}

		private void buttonCaryPodProst_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaryPodProst.PridejObr();
		}

		private void buttonCaryPodDolni_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaryPodDolni.PridejObr();
		}

		/// <summary>
		/// The Cara trio writes to spojCary.caraRovn*Cislo, while the Spec trio below writes to
		/// specVztahy. The two groups look alike but end in different settings objects.
		/// </summary>
		private void buttonCaraLeva_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaraLeva.PridejObr();
		}

		private void buttonCaraProst_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaraProst.PridejObr();
		}

		private void buttonCaraPrava_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaraPrava.PridejObr();
		}

		/// <summary>
		/// Opens the font dialog of popisVztahu. The Spec variant below opens the one of
		/// specVztahy.
		/// </summary>
		private void buttonPismo_Click(object sender, System.EventArgs e)
		{
			this.popisVztahu.pismo.ShowDialog();
		}

		private void buttonCaraLevaSpec_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaraLevaSpec.PridejObr();
		}

		private void buttonCaraProstSpec_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaraProstSpec.PridejObr();
		}

		private void buttonCaraPravSpec_Click(object sender, System.EventArgs e)
		{
			this.pictureBoxExportCaraPravSpec.PridejObr();
		}

		private void buttonPismoSpec_Click(object sender, System.EventArgs e)
		{
			this.specVztahy.pismo.ShowDialog();
		}

		private void buttonBarvySpec_Click(object sender, System.EventArgs e)
		{
			this.specVztahy.transpBarvy.ShowDialog();
		}

		private void buttonRamSpec_Click(object sender, System.EventArgs e)
		{
			this.specVztahy.ram.ShowDialog();
		}

		private void buttonPodkladSpec_Click(object sender, System.EventArgs e)
		{
			this.specVztahy.podklad.ShowDialog();
		}

		/// <summary>
		/// The pozadi checkboxes only store kresliRam and kresliPodklad. These dialogs belong to
		/// the pozadi object itself.
		/// </summary>
		private void buttonRamPozadi_Click(object sender, System.EventArgs e)
		{
			this.pozadi.ram.ShowDialog();
		}

		private void buttonPodkladPozadi_Click(object sender, System.EventArgs e)
		{
			this.pozadi.podklad.ShowDialog();
		}


		#endregion

		#region čtení dat

		/// <summary>
		/// Form.Load fires only once, before the first display, so the controls show the fields as
		/// they stand at that moment. For a file read by Nacti to appear here, Nacti must run
		/// before the form is shown.
		/// </summary>
		private void NastaveniGrafickehoVystupu_Load(object sender, System.EventArgs e)
		{
			// všeobecné
			this.textBoxNazev.Text = this.nazev;
			// The fields are only read here and nothing is validated. Values are checked only when
			// they come back through buttonOK_Click.
			this.richTextBoxPopis.Text = this.popis;
			// nahledCislo and every other *Cislo value go into a picture control's obr and come
			// back out of it in OK, unchanged unless PridejObr was used.
			this.pictureBoxExportNahled.obr = this.nahledCislo;
			this.checkBoxSystemovy.Checked = this.systemovy;

			// znak osoby
			this.checkBoxKrTranspZnak.Checked = this.znakOsoby.obrazky.kreslitTransp;
			this.checkBoxRamZnak.Checked = this.znakOsoby.kresliRam;
			this.checkBoxRamObrazek.Checked = this.znakOsoby.kresliRamObrazkuMistoZnaku;
			// float.ToString uses the current culture, as does Convert.ToSingle in OK, so the text
			// round-trips. With a comma as decimal separator, 1.5 shows as "1,5" and parses back
			// to 1.5.
			this.textBoxZoomZnak.Text = this.znakOsoby.zoom.ToString();
			this.checkBoxSkrtatMrtve.Checked = this.znakOsoby.obrazky.skrtatMrtve;
			this.checkBoxVekVeZnaku.Checked = this.znakOsoby.kresliVekVeZnaku;
			// Indexes 0 to 3 are read from muz, zena, zvire and nezname. Each array needs at least
			// four elements, or this throws IndexOutOfRangeException and the form does not finish
			// loading.
			this.pictureBoxExportMuz0.obr = this.znakOsoby.obrazky.muz[0];
			this.pictureBoxExportMuz1.obr = this.znakOsoby.obrazky.muz[1];
			this.pictureBoxExportMuz2.obr = this.znakOsoby.obrazky.muz[2];
			this.pictureBoxExportMuz3.obr = this.znakOsoby.obrazky.muz[3];
			this.pictureBoxExportZena0.obr = this.znakOsoby.obrazky.zena[0];
			this.pictureBoxExportZena1.obr = this.znakOsoby.obrazky.zena[1];
			this.pictureBoxExportZena2.obr = this.znakOsoby.obrazky.zena[2];
			this.pictureBoxExportZena3.obr = this.znakOsoby.obrazky.zena[3];
			this.pictureBoxExportZvire0.obr = this.znakOsoby.obrazky.zvire[0];
			this.pictureBoxExportZvire1.obr = this.znakOsoby.obrazky.zvire[1];
			this.pictureBoxExportZvire2.obr = this.znakOsoby.obrazky.zvire[2];
			this.pictureBoxExportZvire3.obr = this.znakOsoby.obrazky.zvire[3];
			this.pictureBoxExportNezname0.obr = this.znakOsoby.obrazky.nezname[0];
			this.pictureBoxExportNezname1.obr = this.znakOsoby.obrazky.nezname[1];
			this.pictureBoxExportNezname2.obr = this.znakOsoby.obrazky.nezname[2];
			this.pictureBoxExportNezname3.obr = this.znakOsoby.obrazky.nezname[3];

			// popis osoby
			this.checkBoxRamPopis.Checked = this.popisky.kresliRam;
			this.checkBoxPodkladPopis.Checked = this.popisky.kresliPodklad;
			// Integer spacings are shown as plain text. OK parses them back with Convert.ToInt32,
			// so any text the user types here is checked only on OK.
			this.textBoxPosunutiPopis.Text = this.popisky.posunuti.ToString();
			this.textBoxMezeraTextPopis.Text = this.popisky.mezeraTextKrajPaneluPopisku.ToString();

			// čáry dolů
			this.checkBoxTrBarvyCaryPod.Checked = this.spojCary.kreslitTranspPod;
			this.pictureBoxExportCaryPodHorni.obr = this.spojCary.caraPodHorniCislo;
			this.pictureBoxExportCaryPodProst.obr = this.spojCary.caraPodProstrCislo;
			this.pictureBoxExportCaryPodDolni.obr = this.spojCary.caraPodDolniCislo;
			this.textBoxZoomCaryPod.Text = this.spojCary.zoomCarPod.ToString();
			this.textBoxMezeraCaryPod.Text = this.spojCary.mezeraClovekCaraPod.ToString();

			// vztahy k partnerům
			this.checkBoxNahraditBarvuPismaPartneru.Checked = this.popisVztahu.nahraditBarvuPisma;
			this.textBoxMezeraCaraPodText.Text = this.popisVztahu.mezeraCaraPodText.ToString();
			this.textBoxMezeraCaraRovnText.Text = this.popisVztahu.mezeraCaraRovnText.ToString();
			this.pictureBoxExportCaraLeva.obr = this.spojCary.caraRovnLevaCislo;
			this.pictureBoxExportCaraProst.obr = this.spojCary.caraRovnProstrCislo;
			this.pictureBoxExportCaraPrava.obr = this.spojCary.caraRovnPravaCislo;
			this.textBoxZoomCara.Text = this.spojCary.zoomCarRovn.ToString();
			this.checkBoxKrTranspRovn.Checked = this.spojCary.kreslitTranspRovn;
			this.checkBoxNahrBarvuRovn.Checked = this.spojCary.nahraditBarvuRovn;

			// vztahy k předkům
			this.checkBoxNahraditBarvuPismaKPredkum.Checked = this.vztahyKPredkum.nahraditBarvuPisma;
			// NumericUpDown.Value throws ArgumentOutOfRangeException when the stored int is
			// outside the control's Minimum..Maximum. A file with a larger spacing therefore stops
			// the Load handler at this line.
			this.numericUpDownMezeraOkoloKPredkum.Value = this.vztahyKPredkum.mezeraMeziTextemAKrajem;
			this.textBoxmezeraNahoreKPredkum.Text = this.vztahyKPredkum.mezeraNahore.ToString();
			this.textBoxMezeraDoleKPredkum.Text = this.vztahyKPredkum.mezeraDole.ToString();
			this.checkBoxKrRamKPredkum.Checked = this.vztahyKPredkum.kresliRam;
			this.checkBoxKrPodkladKPredkum.Checked = this.vztahyKPredkum.kresliPodklad;
			this.pictureBoxExportCaryNadHorni.obr = this.spojCary.caraNadHorniCislo;
			this.pictureBoxExportCaryNadProst.obr = this.spojCary.caraNadProstrCislo;
			this.pictureBoxExportCaryNadDolni.obr = this.spojCary.caraNadDolniCislo;
			this.textBoxZoomCaryNad.Text = this.spojCary.zoomCarNad.ToString();
			this.textBoxMezeraCaryNad.Text = this.spojCary.mezeraClovekCaraNad.ToString();
			this.checkBoxKrTranspNad.Checked = this.spojCary.kreslitTranspNad;
			this.checkBoxNahraditBarvuNad.Checked = this.spojCary.nahraditBarvuNad;


			// vztahy specIální
			this.pictureBoxExportCaraLevaSpec.obr = this.specVztahy.caraLevaCislo;
			this.pictureBoxExportCaraProstSpec.obr = this.specVztahy.caraProstrCislo;
			this.pictureBoxExportCaraPravSpec.obr = this.specVztahy.caraPravaCislo;
			this.checkBoxNahraditBarvuPismaSpec.Checked = this.specVztahy.nahraditBarvuPisma;
			this.textBoxMezeraCaraSpecOsoba.Text = this.specVztahy.odsazeniCary.ToString();
			this.checkBoxKrTranspSpec.Checked = this.specVztahy.kresliTransp;
			this.checkBoxNahrBarvuSpec.Checked = this.specVztahy.nahraditBarvu;
			this.textBoxZoomSpec.Text = this.specVztahy.zoom.ToString();
			// The size is split into two text boxes. OK parses and checks Width and Height
			// separately, so either one can be rejected alone.
			this.textBoxWIkonaSpec.Text = this.specVztahy.velIkony.Width.ToString();
			this.textBoxHIkonaSpec.Text = this.specVztahy.velIkony.Height.ToString();
			this.textBoxMezeraIkonaTextSpec.Text = this.specVztahy.mezeraObrText.ToString();
			this.checkBoxKrRamSpec.Checked = this.specVztahy.kresliRam;
			this.checkBoxKrPodkladSpec.Checked = this.specVztahy.kresliPodklad;
			this.checkBoxKrJenPodTextSpec.Checked = this.specVztahy.kreslitRamAPodkladJenPodText;
			this.numericUpDownMezeraOkoloSpec.Value = this.specVztahy.mezeraTextKraj;

			// pozadi
			this.checkBoxKrRamPozadi.Checked = this.pozadi.kresliRam;
			this.checkBoxKrPodkladPozadi.Checked = this.pozadi.kresliPodklad;
			this.checkBoxKrPodkladNadpisu.Checked = this.pozadi.kresliPodkladPisma;
			this.checkBoxKrRamNadpisu.Checked = this.pozadi.kresliRamPisma;
			// The four pozadi spacings below go through NumericUpDown as well and carry the same
			// range rule as above.
			this.numericUpDownMezeraNadNadpisem.Value = this.pozadi.mezeraNadNadpisem;
			this.numericUpDownMezeryZbyle.Value = this.pozadi.mezeraNaKraji;
			this.numericUpDownMezeraPodNadpisem.Value = this.pozadi.mezeraPodNadpisem;
			this.numericUpDownMezeraOkoloNadpisu.Value = this.pozadi.mezeraTextRamPisma;
			this.checkBoxKreslitNadpis.Checked = this.pozadi.vypsatNadpis;
		}


		#endregion

		#region zavření formuláře

		/// <summary>
		/// The sections are checked in tab order. The first failing field shows its message and
		/// returns, so DialogResult stays unset and the form stays open. Everything assigned before
		/// that point is already stored. For example, if the shift on the person-label tab is
		/// "abc", the zoom, checkboxes and pictures of the person-sign tab are saved, but nothing
		/// from the downward-line section onward is.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// the zoom is checked before anything is written, so an OK refused for the zoom leaves the
			// settings as they were
			try
			{
				// Convert.ToSingle throws FormatException for "" or "x" and OverflowException for
				// out-of-range text. "0" or "-2" parse but fall to the check below. The bare catch
				// handles all three cases alike, so the text "Záporné číslo" is never shown.
				float zoom = Convert.ToSingle(textBoxZoomZnak.Text);
				if (zoom <= 0) throw new Exception("Záporné číslo");
				this.znakOsoby.zoom = zoom;
			}
			catch
			{
				// On failure the handler calls Show on the tab page holding the field, focuses the
				// box and selects its text so the user can retype it, then reports the error and
				// returns.
				this.tabPage2.Show();
				this.textBoxZoomZnak.Focus();
				this.textBoxZoomZnak.SelectAll();
				MessageBox.Show("Zoom na kartě znak osoby musí být kladné číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// všeobecné
			this.nazev = textBoxNazev.Text;
			this.popis = richTextBoxPopis.Text;
			this.nahledCislo = this.pictureBoxExportNahled.obr;
			this.systemovy = this.checkBoxSystemovy.Checked;

			// znak osoby
			this.znakOsoby.obrazky.kreslitTransp = this.checkBoxKrTranspZnak.Checked;
			this.znakOsoby.kresliRam = this.checkBoxRamZnak.Checked;
			this.znakOsoby.kresliRamObrazkuMistoZnaku = this.checkBoxRamObrazek.Checked;
			this.znakOsoby.obrazky.skrtatMrtve = this.checkBoxSkrtatMrtve.Checked;
			this.znakOsoby.kresliVekVeZnaku = this.checkBoxVekVeZnaku.Checked;
			this.znakOsoby.obrazky.muz[0] = this.pictureBoxExportMuz0.obr;
			this.znakOsoby.obrazky.muz[1] = this.pictureBoxExportMuz1.obr;
			this.znakOsoby.obrazky.muz[2] = this.pictureBoxExportMuz2.obr;
			this.znakOsoby.obrazky.muz[3] = this.pictureBoxExportMuz3.obr;
			this.znakOsoby.obrazky.zena[0] = this.pictureBoxExportZena0.obr;
			this.znakOsoby.obrazky.zena[1] = this.pictureBoxExportZena1.obr;
			this.znakOsoby.obrazky.zena[2] = this.pictureBoxExportZena2.obr;
			this.znakOsoby.obrazky.zena[3] = this.pictureBoxExportZena3.obr;
			this.znakOsoby.obrazky.zvire[0] = this.pictureBoxExportZvire0.obr;
			this.znakOsoby.obrazky.zvire[1] = this.pictureBoxExportZvire1.obr;
			this.znakOsoby.obrazky.zvire[2] = this.pictureBoxExportZvire2.obr;
			this.znakOsoby.obrazky.zvire[3] = this.pictureBoxExportZvire3.obr;
			this.znakOsoby.obrazky.nezname[0] = this.pictureBoxExportNezname0.obr;
			this.znakOsoby.obrazky.nezname[1] = this.pictureBoxExportNezname1.obr;
			this.znakOsoby.obrazky.nezname[2] = this.pictureBoxExportNezname2.obr;
			this.znakOsoby.obrazky.nezname[3] = this.pictureBoxExportNezname3.obr;

			// popis osoby
			this.popisky.kresliRam = this.checkBoxRamPopis.Checked;
			this.popisky.kresliPodklad = this.checkBoxPodkladPopis.Checked;
			try
			{
				// Convert.ToInt32 accepts "12" or "-3". It throws FormatException for "1.5" or "12
				// px" and OverflowException for "3000000000", and both are caught. No sign or
				// range check follows.
				this.popisky.posunuti = Convert.ToInt32(this.textBoxPosunutiPopis.Text);
			}
			catch
			{
				this.tabPage3.Show();
				this.textBoxPosunutiPopis.Focus();
				this.textBoxPosunutiPopis.SelectAll();
				MessageBox.Show("Mezera mezi popisem a znakem osoby na kartě popis osoby musí být celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				this.popisky.mezeraTextKrajPaneluPopisku = Convert.ToInt32(this.textBoxMezeraTextPopis.Text);
			}
			catch
			{
				this.tabPage3.Show();
				this.textBoxMezeraTextPopis.Focus();
				this.textBoxMezeraTextPopis.SelectAll();
				MessageBox.Show("Mezera mezi textem a krajem na kartě popis osoby musí být celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// čáry dolů
			this.spojCary.kreslitTranspPod = this.checkBoxTrBarvyCaryPod.Checked;
			this.spojCary.caraPodHorniCislo = this.pictureBoxExportCaryPodHorni.obr;
			this.spojCary.caraPodProstrCislo = this.pictureBoxExportCaryPodProst.obr;
			this.spojCary.caraPodDolniCislo = this.pictureBoxExportCaryPodDolni.obr;
			try
			{
				// The parsed value is stored before the sign check. A rejected "0" or "-1" is
				// therefore already in spojCary.zoomCarPod when the handler returns. The same
				// order holds for zoomCarRovn, zoomCarNad and specVztahy.zoom below.
				this.spojCary.zoomCarPod = Convert.ToSingle(this.textBoxZoomCaryPod.Text);
				if(this.spojCary.zoomCarPod <= 0) throw new Exception();
			}
			catch
			{
				this.tabPage4.Show();
				this.textBoxZoomCaryPod.Focus();
				this.textBoxZoomCaryPod.SelectAll();
				MessageBox.Show("Zoom čar na kartě Dolů směřující čáry musí být kladné číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				// This is the last check of the downward-line section. If it passes, the whole
				// section is stored before the partner section starts.
				this.spojCary.mezeraClovekCaraPod = Convert.ToInt32(this.textBoxMezeraCaryPod.Text);
			}
			catch
			{
				this.tabPage4.Show();
				this.textBoxMezeraCaryPod.Focus();
				this.textBoxMezeraCaryPod.SelectAll();
				MessageBox.Show("Mezera mezi osobou a čárou na kartě Dolů směřující čáry musí být celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// vztahy k partnerům
			this.popisVztahu.nahraditBarvuPisma = this.checkBoxNahraditBarvuPismaPartneru.Checked;
			// Both partner spacings accept any Int32, negative ones included.
			try
			{
				this.popisVztahu.mezeraCaraPodText = Convert.ToInt32(this.textBoxMezeraCaraPodText.Text);
			}
			catch
			{
				this.tabPage5.Show();
				this.textBoxMezeraCaraPodText.Focus();
				this.textBoxMezeraCaraPodText.SelectAll();
				MessageBox.Show("Mezera mezi textem a čarou pod ním na kartě Vztahy k partnerům musí být celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				this.popisVztahu.mezeraCaraRovnText = Convert.ToInt32(this.textBoxMezeraCaraRovnText.Text);
			}
			catch
			{
				this.tabPage5.Show();
				this.textBoxMezeraCaraRovnText.Focus();
				this.textBoxMezeraCaraRovnText.SelectAll();
				MessageBox.Show("Mezera mezi textem a svislou čarou na kartě Vztahy k partnerům musí být celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Picture values are stored between the integer checks. A later failure on this tab
			// leaves these already written.
			this.spojCary.caraRovnLevaCislo = this.pictureBoxExportCaraLeva.obr;
			this.spojCary.caraRovnProstrCislo = this.pictureBoxExportCaraProst.obr;
			this.spojCary.caraRovnPravaCislo = this.pictureBoxExportCaraPrava.obr;
			try
			{
				this.spojCary.zoomCarRovn = Convert.ToSingle(this.textBoxZoomCara.Text);
				if(this.spojCary.zoomCarRovn <= 0) throw new Exception();
			}
			catch
			{
				this.tabPage5.Show();
				this.textBoxZoomCara.Focus();
				this.textBoxZoomCara.SelectAll();
				MessageBox.Show("Zoom čar na kartě Vztahy k partnerům musí být kladné číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.spojCary.kreslitTranspRovn = this.checkBoxKrTranspRovn.Checked;
			this.spojCary.nahraditBarvuRovn = this.checkBoxNahrBarvuRovn.Checked;

			// vztahy k předkům
			this.vztahyKPredkum.nahraditBarvuPisma = this.checkBoxNahraditBarvuPismaKPredkum.Checked;
			// NumericUpDown needs no parsing, so this field has no error path. The decimal is
			// truncated toward zero by the cast; for example, 2.7 would become 2.
			this.vztahyKPredkum.mezeraMeziTextemAKrajem = (int)numericUpDownMezeraOkoloKPredkum.Value;
			try
			{
				// Only the Int32 parse is checked here. A negative value such as "-5" passes and
				// is stored.
				this.vztahyKPredkum.mezeraNahore = Convert.ToInt32(this.textBoxmezeraNahoreKPredkum.Text);
			}
			catch
			{
				this.tabPageKPredkum.Show();
				this.textBoxmezeraNahoreKPredkum.Focus();
				this.textBoxmezeraNahoreKPredkum.SelectAll();
				MessageBox.Show("Mezera nahoře na kartě Vztahy k předkům musí být kladné celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				this.vztahyKPredkum.mezeraDole = Convert.ToInt32(this.textBoxMezeraDoleKPredkum.Text);
			}
			catch
			{
				this.tabPageKPredkum.Show();
				this.textBoxMezeraDoleKPredkum.Focus();
				this.textBoxMezeraDoleKPredkum.SelectAll();
				MessageBox.Show("Mezera dole na kartě Vztahy k předkům musí být kladné celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.vztahyKPredkum.kresliRam = this.checkBoxKrRamKPredkum.Checked;
			this.vztahyKPredkum.kresliPodklad = this.checkBoxKrPodkladKPredkum.Checked;
			this.spojCary.caraNadHorniCislo = this.pictureBoxExportCaryNadHorni.obr;
			this.spojCary.caraNadProstrCislo = this.pictureBoxExportCaryNadProst.obr;
			this.spojCary.caraNadDolniCislo = this.pictureBoxExportCaryNadDolni.obr;
			try
			{
				this.spojCary.zoomCarNad = Convert.ToSingle(this.textBoxZoomCaryNad.Text);
				if(this.spojCary.zoomCarNad <= 0) throw new Exception();
			}
			catch
			{
				this.tabPageKPredkum.Show();
				this.textBoxZoomCaryNad.Focus();
				this.textBoxZoomCaryNad.SelectAll();
				MessageBox.Show("Zoom čar na kartě Vztahy k předkům musí být kladné číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				// Any Int32 is accepted here. Once this passes, only checkbox values remain in the
				// ancestor section.
				this.spojCary.mezeraClovekCaraNad = Convert.ToInt32(this.textBoxMezeraCaryNad.Text);
			}
			catch
			{
				this.tabPageKPredkum.Show();
				this.textBoxMezeraCaryNad.Focus();
				this.textBoxMezeraCaryNad.SelectAll();
				MessageBox.Show("Mezera mezi osobou a čárou na kartě Vztahy k předkům musí být celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.spojCary.kreslitTranspNad = this.checkBoxKrTranspNad.Checked;
			this.spojCary.nahraditBarvuNad = this.checkBoxNahraditBarvuNad.Checked;

			// vztahy speciální
			this.specVztahy.caraLevaCislo = this.pictureBoxExportCaraLevaSpec.obr;
			this.specVztahy.caraProstrCislo = this.pictureBoxExportCaraProstSpec.obr;
			this.specVztahy.caraPravaCislo = this.pictureBoxExportCaraPravSpec.obr;
			try
			{
				// The indent accepts any Int32, including negatives. It is stored before the zoom
				// and icon checks of the same tab run.
				this.specVztahy.odsazeniCary = Convert.ToInt32(this.textBoxMezeraCaraSpecOsoba.Text);
			}
			catch
			{
				this.tabPage6.Show();
				this.textBoxMezeraCaraSpecOsoba.Focus();
				this.textBoxMezeraCaraSpecOsoba.SelectAll();
				MessageBox.Show("Odsazení čáry od kraje osoby na kartě Speciální vztahy musí být celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.specVztahy.kresliTransp = this.checkBoxKrTranspSpec.Checked;
			this.specVztahy.nahraditBarvu = this.checkBoxNahrBarvuSpec.Checked;
			this.specVztahy.nahraditBarvuPisma = this.checkBoxNahraditBarvuPismaSpec.Checked;
			try
			{
				this.specVztahy.zoom = Convert.ToSingle(this.textBoxZoomSpec.Text);
				if(this.specVztahy.zoom <= 0) throw new Exception();
			}
			catch
			{
				this.tabPage6.Show();
				this.textBoxZoomSpec.Focus();
				this.textBoxZoomSpec.SelectAll();
				MessageBox.Show("Zoom na kartě Speciální vztahy musí být kladné číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				// Zero is allowed here (only values below 0 are rejected), unlike the zooms, which
				// must be greater than 0. The value is stored before the check, so a rejected "-1"
				// stays in velIkony.Width.
				this.specVztahy.velIkony.Width = Convert.ToInt32(this.textBoxWIkonaSpec.Text);
				if(this.specVztahy.velIkony.Width < 0) throw new Exception();
			}
			catch
			{
				this.tabPage6.Show();
				this.textBoxWIkonaSpec.Focus();
				this.textBoxWIkonaSpec.SelectAll();
				MessageBox.Show("Šířka ikony na kartě Speciální vztahy musí být nezáporné celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				// Height follows the same rule as Width. If Width failed, this line is never
				// reached.
				this.specVztahy.velIkony.Height = Convert.ToInt32(this.textBoxHIkonaSpec.Text);
				if(this.specVztahy.velIkony.Height < 0) throw new Exception();
			}
			catch
			{
				this.tabPage6.Show();
				this.textBoxHIkonaSpec.Focus();
				this.textBoxHIkonaSpec.SelectAll();
				MessageBox.Show("Výška ikony na kartě Speciální vztahy musí být nezáporné celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				// Any Int32 passes. This is the last parse in the handler, and every assignment
				// after it always succeeds.
				this.specVztahy.mezeraObrText = Convert.ToInt32(this.textBoxMezeraIkonaTextSpec.Text);
			}
			catch
			{
				this.tabPage6.Show();
				this.textBoxMezeraIkonaTextSpec.Focus();
				this.textBoxMezeraIkonaTextSpec.SelectAll();
				MessageBox.Show("Mezera mezi ikonou a textem na kartě Speciální vztahy musí být celé číslo", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.specVztahy.kresliRam = this.checkBoxKrRamSpec.Checked;
			this.specVztahy.kresliPodklad = this.checkBoxKrPodkladSpec.Checked;
			this.specVztahy.kreslitRamAPodkladJenPodText = this.checkBoxKrJenPodTextSpec.Checked;
			// The cast truncates the decimal toward zero. The pozadi spacings below are converted
			// the same way and cannot fail.
			this.specVztahy.mezeraTextKraj = (int)this.numericUpDownMezeraOkoloSpec.Value;

			// pozadí vůbec
			this.pozadi.kresliRam = this.checkBoxKrRamPozadi.Checked;
			this.pozadi.kresliPodklad = this.checkBoxKrPodkladPozadi.Checked;
			this.pozadi.kresliPodkladPisma = this.checkBoxKrPodkladNadpisu.Checked;
			this.pozadi.kresliRamPisma = this.checkBoxKrRamNadpisu.Checked;
			this.pozadi.mezeraNadNadpisem = (int)this.numericUpDownMezeraNadNadpisem.Value;
			this.pozadi.mezeraNaKraji = (int)this.numericUpDownMezeryZbyle.Value;
			this.pozadi.mezeraPodNadpisem = (int)this.numericUpDownMezeraPodNadpisem.Value;
			this.pozadi.mezeraTextRamPisma = (int)this.numericUpDownMezeraOkoloNadpisu.Value;
			this.pozadi.vypsatNadpis = this.checkBoxKreslitNadpis.Checked;

			// zavření formuláře
			this.DialogResult = DialogResult.OK;
		}

		#endregion

		#region load, save

		/// <exception cref="System.Exception">noFileSelected</exception>
		public void Nacti()
		{
			// If the dialog is not confirmed, this throws an Exception with the message
			// "noFileSelected" instead of returning. Callers must catch it to tell a cancel from a
			// read, unlike Uloz, which returns silently. A chosen file is always read with
			// systemovy false.
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter ="RPNGV (Rodokmen Pro - nastavení grafického výstupu)|*.rpngv";
			if (fileDialog.ShowDialog() != DialogResult.OK)
			{				
				throw new Exception("noFileSelected");
			}
			this.Nacti(fileDialog.FileName, false);
		}

		/// <summary>
		/// Reads a settings file from cesta and applies it through SerZpetne. Every exception from
		/// opening, deserializing, casting or applying is caught and shown in a message box, so
		/// this overload never throws to its caller.
		/// </summary>
		public void Nacti(string cesta, bool systemovy)
		{
			try
			{
				// FileMode.Open throws FileNotFoundException when the path does not exist. That
				// exception is caught below like any deserialization error.
				using (Stream stream = new FileStream(cesta, FileMode.Open))
				{
					IFormatter formatter = new BinaryFormatter();
					// The formatter consults this binder to resolve the type names stored in the
					// stream while reading.
					formatter.Binder = new Static.TypySchematu();
					// The cast throws InvalidCastException when the root object of the file is not
					// a SerNastaveni. It is caught below and SerZpetne is not called.
					this.SerZpetne((SerNastaveni)formatter.Deserialize(stream));
					stream.Flush();
				}
			}
			catch(Exception a)
			{
				// Returning here skips the systemovy assignment. A failed read therefore leaves
				// systemovy as it was.
				MessageBox.Show("Chyba při deserializaci.\n\n" + a.Message);
				return;
			}
			// This runs after SerZpetne, so the caller's flag is the final value of systemovy
			// whatever the file contained.
			this.systemovy = systemovy;
		}

		/// <summary>
		/// Unlike Nacti, nothing is caught here, so a bad stream throws to the caller. The stream
		/// is left open, and systemovy is not set.
		/// </summary>
		public void NactiZeStreamu(System.IO.Stream stream)
		{
			IFormatter formatter = new BinaryFormatter();
			formatter.Binder = new Static.TypySchematu();
			this.SerZpetne((SerNastaveni)formatter.Deserialize(stream));
		}

		/// <summary>
		/// Writes the current settings to a file the user picks. Cancelling the dialog returns
		/// without any message or exception.
		/// </summary>
		public void Uloz()
		{
			SaveFileDialog fileDialog = new SaveFileDialog();
			fileDialog.Filter ="RPNGV (Rodokmen Pro - nastavení grafického výstupu)|*.rpngv";
			if (fileDialog.ShowDialog() != DialogResult.OK) return;
			string nazevSouboru = fileDialog.FileName;
			try
			{
				// FileMode.Create truncates an existing file. If serialization then fails, the
				// file stays on disk with whatever had been written.
				using (Stream stream = new FileStream(nazevSouboru, FileMode.Create))
				{
					IFormatter formatter = new BinaryFormatter();
					formatter.Serialize(stream, this.SerPriprava());
					stream.Flush();
				}
			}
			catch(Exception a)
			{
				// Errors end here as a message box only. The caller is not told that the save
				// failed.
				MessageBox.Show("Chyba při serializaci.\n\n" + a.Message);
			}

		}

		/// <summary>
		/// This is the stream counterpart of Uloz. The caller owns the stream, which is not flushed
		/// or closed here, and any exception propagates.
		/// </summary>
		public void UlozDoStreamu(System.IO.Stream stream)
		{
			IFormatter formatter = new BinaryFormatter();
			formatter.Serialize(stream, this.SerPriprava());
		}

		/// <summary>
		/// Assigns all eleven settings members into a new SerNastaveni. A new member of the form
		/// reaches a file only if it is added both here and to SerNastaveni.
		/// </summary>
		private SerNastaveni SerPriprava()
		{
			SerNastaveni serNastaveni = new SerNastaveni();
			serNastaveni.znakOsoby = this.znakOsoby;
			serNastaveni.popisky = this.popisky;
			serNastaveni.spojCary = this.spojCary;
			serNastaveni.popisVztahu = this.popisVztahu;
			serNastaveni.specVztahy = this.specVztahy;
			serNastaveni.vztahyKPredkum = this.vztahyKPredkum;
			serNastaveni.pozadi = this.pozadi;
			serNastaveni.nazev = this.nazev;
			serNastaveni.popis = this.popis;
			serNastaveni.nahledCislo = this.nahledCislo;
			serNastaveni.systemovy = this.systemovy;
			return serNastaveni;
		}

		#endregion

	}
}
