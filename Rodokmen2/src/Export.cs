/*
 * Saves the family-tree diagram as an image file, or prints it. Both UlozObr and Tiskni refuse an
 * empty database, take settings from ExportProtacovanyNastavHlavni and render through
 * ExportVlastni via ProvedExport, which turns a failed or cancelled render into an exception.
 * Saving chooses and opens the target file before rendering, so the FileStream, the path and the
 * format index kept in fields link VyberSouboru to UlozObr. Printing keeps the rendered bitmap and
 * a page counter in fields, because the PrintDocument events that slice the bitmap into pages run
 * after Tiskni has set them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace Rodokmen2
{
    public class Export
    {
        /// <summary>
        /// Opened by VyberSouboru, then written and closed by UlozObr; it stays null until a file
        /// has been chosen.
        /// </summary>
        FileStream soubor = null;
        /// <summary>
        /// The order matches the save dialog's filter list (BMP, GIF, JPEG, PNG, TIFF), so
        /// FilterIndex - 1 indexes this array directly.
        /// </summary>
        ImageFormat[] imgFormat = {ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff};
        string cestaKSouboru = null;
        /// <summary>
        /// Zero-based index into imgFormat; the format comes from the filter the user picked, not
        /// from the file extension typed in.
        /// </summary>
        int vybranyImgFormat;
        FormChild formChild;

        public Export(FormChild formChild)
        {
            this.formChild = formChild;
        }

        /// <summary>
        /// Shows the render dialog modally and returns its bitmap. Failures come back as
        /// exceptions: a user cancel gives the Message "ukoncenoUzivatelem", which callers compare
        /// by string so they can stay silent, and anything else gives the dialog's error text.
        /// </summary>
        public Bitmap ProvedExport(ExportVlastni exportVlastni)
        {
            exportVlastni.ShowDialog();
            if (!exportVlastni.uspesneExportovano) throw new Exception(exportVlastni.ukoncenoUzivatelem ? "ukoncenoUzivatelem" : "Export byl ukončen z jiné chyby\n\n" + exportVlastni.popisChyby);
            return exportVlastni.exportovanaBitmapa;
        }

        /// <summary>
        /// The order is settings dialog, file choice, render, encode. The file is created before
        /// rendering, so each failure after that point closes the stream and deletes the file,
        /// leaving no empty or partial image behind.
        /// </summary>
        public void UlozObr()
        {
            if (formChild.databaze.pocetLidi == 0)
            {
                MessageBox.Show("Nemá smysl ukládat rodopisné schéma bez jediné osoby.", "Chyba ukládání obrázku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Set by the export result.
            Bitmap hlavniObrazek = null;
            NastaveniExportu nastaveni = null;

            // The false argument opens the settings dialog for image export, while Tiskni passes
            // true; only the NastaveniExportu taken from the dialog is used after it is disposed.
            using (ExportProtacovanyNastavHlavni frmNastExportu=new ExportProtacovanyNastavHlavni(false))
            {
                if(frmNastExportu.ShowDialog()!=DialogResult.OK)
                {
                    return;
                }
                nastaveni = frmNastExportu.nastaveni;
            }

            try
            {
                // normalne chooses the preselected filter: PNG when true, JPEG otherwise.
                VyberSouboru(true,nastaveni.normalne);
            }
            catch(Exception ex)
            {
                // The sentinel message means the user cancelled the dialog and needs no error. Any
                // other exception is reported, for example when FileShare.None cannot be obtained
                // because another program has the file open.
                if(ex.Message!="Uživatel nevybral soubor") MessageBox.Show("Ukládání souboru se nezdařilo.\n\nSoubor je pravděpodobně používán jiným programem.", "Chyba práce se souborem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                ExportVlastni exportVlastni = new ExportVlastni(!nastaveni.normalne, formChild, nastaveni.nastavGrafSchematu, nastaveni.okraj, nastaveni.doplnitNadpis, "Export do obrázku", "Ukládám...");
                hlavniObrazek = ProvedExport(exportVlastni);
            }
            catch (Exception ex)
            {
                // This also runs on a user cancel: the message is suppressed, but the file already
                // created is still removed. The empty catch ignores a failed close or delete.
                if(ex.Message!="ukoncenoUzivatelem") MessageBox.Show("Při exportování došlo k chybě.\n\nDůvod chyby: " + ex.Message + "\n\nVyzkoušejte vypnout Rodokmen Pro a po jeho opětovném zapnutí začněte ihned exportovat nebo tistnout.\n\nPokud toto nepomůže, kontektujte technickou podporu: podpora@support.example", "Chyba exportu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    soubor.Close();
                    File.Delete(cestaKSouboru);
                }
                catch
                {
                }
                return;
            }

            try
            {
                if(imgFormat[vybranyImgFormat]==ImageFormat.Jpeg)
                {
                    try
                    {
                        long qualityParam = 94; //jakosti jpg obrázku v procentech (vyšší kvalita rychleji roste velikost souboru)
                        EncoderParameter qualityParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualityParam);
                        EncoderParameters parameters = new EncoderParameters(1);
                        parameters.Param[0] = qualityParameter;
                        // Any failure in this inner block, including GetEncoderInfo finding no
                        // JPEG encoder, falls back to a default JPEG save.
                        ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");
                        hlavniObrazek.Save(soubor, jpegCodec, parameters);
                    }
                    catch
                    {
                        //pokud se nezdaří uložit s kvalitou, uložím jako obyčejný jpg
                        hlavniObrazek.Save(soubor, imgFormat[vybranyImgFormat]);
                    }
                }
                else
                {
                    hlavniObrazek.Save(soubor, imgFormat[vybranyImgFormat]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ukládání souboru se nezdařilo.\n\nDůvod chyby: " + ex.Message, "Chyba práce se souborem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // the half-written file is closed and deleted, as after a failed export
                try
                {
                    soubor.Close();
                    File.Delete(cestaKSouboru);
                }
                catch
                {
                }
                return;
            }
            finally
            {
                // Runs whether saving succeeded or failed, including after the return in the
                // catch, so the rendered bitmap is released in both cases.
                hlavniObrazek.Dispose();
            }

            // Closed here only on success; the error paths close the stream themselves before
            // deleting the file.
            soubor.Close();

            MessageBox.Show("Uloženo", "Ukládání obrázku", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Linear scan of the installed GDI+ encoders for an exact MimeType match; returns null
        /// when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < codecs.Length; ++j)
            {
                if (codecs[j].MimeType == mimeType)
                {
                    return codecs[j];
                }
            }
            return null;
        }


        /// <summary>
        /// On OK it creates the file at once with FileMode.Create, which truncates an existing
        /// file, and with FileShare.None, which keeps it locked until UlozObr closes it. On cancel
        /// it throws the sentinel "Uživatel nevybral soubor", which the caller must catch.
        /// </summary>
        private void VyberSouboru(bool obrazek,bool nezmenenyExport)
        {
            SaveFileDialog soubDialog = new SaveFileDialog();
            if(obrazek)
            {
                soubDialog.Filter = "BMP (*.bmp, *.rle, *.dib)|*.bmp; *.rle; *.dib|GIF (*.gif)|*.gif|JPEG (*.jpg, *.jpeg, *.jpe)|*.jpg; *.jpeg; *.jpe|PNG (*.png)|*.png|TIFF (*.tif, *.tiff)|*.tif; *.tiff";
                // FilterIndex is one-based: 4 selects PNG and 3 selects JPEG.
                if (nezmenenyExport) soubDialog.FilterIndex = 4;
                else soubDialog.FilterIndex = 3;
            }
            else soubDialog.Filter = "HTML (*.htm, *.html)|*.htm; *.html";

            soubDialog.AddExtension = true;

            if (soubDialog.ShowDialog() == DialogResult.OK)
            {
                cestaKSouboru = soubDialog.FileName;
                soubor = new FileStream(soubDialog.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                // Example: the JPEG filter gives FilterIndex 3, so the index is 2, which is
                // ImageFormat.Jpeg.
                vybranyImgFormat = soubDialog.FilterIndex - 1;

            }
            else throw new Exception("Uživatel nevybral soubor");//POZOR! Chybu má lovit calla funkce
        }

        // bitmapa celeho rodokmenu pro tisk a cislo prave tistene stranky
        Bitmap tiskBitmapa = null;
        /// <summary>
        /// Zero-based number of the next page to print; dokument_BeginPrint resets it.
        /// </summary>
        int tiskStrana;

        /// <summary>
        /// Tisk: dialog exportu v režimu tisku, vykreslení stromu, nastavení stránky (uchované
        /// v Registry.tiskNastaveni) a náhled, ze kterého se tiskne.
        /// </summary>
        public void Tiskni()
        {
            if (formChild.databaze.pocetLidi == 0)
            {
                MessageBox.Show("Nemá smysl tisknout rodopisné schéma bez jediné osoby.", "Chyba tisku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // true opens the settings dialog in print mode.
            ExportProtacovanyNastavHlavni frmNastTisku = new ExportProtacovanyNastavHlavni(true);
            if (frmNastTisku.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            NastaveniExportu nastaveni = frmNastTisku.nastaveni;
            try
            {
                ExportVlastni exportVlastni = new ExportVlastni(!nastaveni.normalne, formChild, nastaveni.nastavGrafSchematu, nastaveni.okraj, nastaveni.doplnitNadpis, "Tisk", "Připravuji tisk...");
                // Kept in a field rather than a local because dokument_PrintPage reads it during
                // both preview and printing.
                tiskBitmapa = ProvedExport(exportVlastni);
            }
            catch (Exception ex)
            {
                if (ex.Message != "ukoncenoUzivatelem") MessageBox.Show("Při přípravě tisku došlo k chybě.\n\nDůvod chyby: " + ex.Message, "Chyba tisku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                PrintDocument dokument = new PrintDocument();
                dokument.DocumentName = formChild.nastaveni.jmeno;
                Tisk.Nastaveni tiskNastaveni = Registry.tiskNastaveni;
                // naposledy zvolené nastavení stránky
                if (tiskNastaveni.zadanyUdaje)
                {
                    dokument.DefaultPageSettings.Landscape = tiskNastaveni.nasirku;
                    dokument.DefaultPageSettings.Margins = tiskNastaveni.okraje;
                }
                PageSetupDialog nastaveniStranky = new PageSetupDialog();
                nastaveniStranky.Document = dokument;
                // Cancelling page setup ends printing before any choice is copied into
                // tiskNastaveni.
                if (nastaveniStranky.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The dialog's orientation and margins are copied into tiskNastaveni and flagged
                // as given, which is what the zadanyUdaje branch above reads.
                tiskNastaveni.nasirku = dokument.DefaultPageSettings.Landscape;
                tiskNastaveni.okraje = dokument.DefaultPageSettings.Margins;
                tiskNastaveni.zadanyUdaje = true;

                // The preview and the real print both run these handlers on the same document, and
                // BeginPrint restarts the page numbering for each run.
                dokument.BeginPrint += new PrintEventHandler(dokument_BeginPrint);
                dokument.PrintPage += new PrintPageEventHandler(dokument_PrintPage);
                PrintPreviewDialog nahled = new PrintPreviewDialog();
                nahled.Document = dokument;
                // The preview's result is ignored; the print dialog follows however the preview
                // was closed.
                nahled.ShowDialog();
                // po náhledu se tiskne na zvolenou tiskárnu
                PrintDialog tiskarna = new PrintDialog();
                tiskarna.Document = dokument;
                if (tiskarna.ShowDialog() == DialogResult.OK)
                {
                    // náhled si dokument přepnul na svůj řadič tisku
                    dokument.PrintController = new StandardPrintController();
                    dokument.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Tisk se nezdařil.\n\nDůvod chyby: " + ex.Message, "Chyba tisku", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // nahled i vlastni tisk zacinaji od prvni stranky
        private void dokument_BeginPrint(object sender, PrintEventArgs e)
        {
            tiskStrana = 0;
        }

        /// <summary>
        /// Bitmapa se tiskne jeden pixel na setinu palce, po stránkách zleva doprava a shora dolů;
        /// každá stránka nese výřez velikosti okrajů stránky.
        /// </summary>
        private void dokument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // MarginBounds is in hundredths of an inch, and the bitmap's pixels are counted in
            // that same unit.
            Rectangle okraje = e.MarginBounds;
            // Ceiling division gives the page grid. Example: a 1800×1200 bitmap with 650×900
            // margins gives (1800+649)/650 = 3 columns and (1200+899)/900 = 2 rows, so six pages.
            int sloupcu = (tiskBitmapa.Width + okraje.Width - 1) / okraje.Width;
            int radku = (tiskBitmapa.Height + okraje.Height - 1) / okraje.Height;
            // Pages advance along a row first. In the example, page 4 is column 4 % 3 = 1 and row
            // 4 / 3 = 1, so its cut starts at (650, 900).
            Rectangle vyrez = new Rectangle((tiskStrana % sloupcu) * okraje.Width, (tiskStrana / sloupcu) * okraje.Height, okraje.Width, okraje.Height);
            // The last column and the last row are clipped to the bitmap so Clone stays in bounds:
            // page 4 gets height min(900, 1200 − 900) = 300, and page 5 gets width min(650, 1800 −
            // 1300) = 500.
            vyrez.Width = Math.Min(vyrez.Width, tiskBitmapa.Width - vyrez.X);
            vyrez.Height = Math.Min(vyrez.Height, tiskBitmapa.Height - vyrez.Y);
            // výřez jako samostatná bitmapa: libgdiplus při tisku umisťuje DrawImage se zdrojovým obdélníkem v bodech (1/72 palce)
            using (Bitmap strana = tiskBitmapa.Clone(vyrez, tiskBitmapa.PixelFormat))
            {
                // Drawn at the top-left of the margin area at its clipped size, without scaling.
                e.Graphics.DrawImage(strana, new Rectangle(okraje.X, okraje.Y, vyrez.Width, vyrez.Height));
            }
            tiskStrana++;
            // After the sixth page of the example, 6 < 6 is false and the page sequence ends.
            e.HasMorePages = tiskStrana < sloupcu * radku;
        }
    }
}
