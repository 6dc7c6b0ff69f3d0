/*
 * Saves and opens a family-tree file in a mixed format. The file holds an indented UTF-16 XML
 * document with the settings, the people, the relations and the byte length of every image,
 * followed by the raw image data appended block after block. Uloz writes the XML, then a UTF-16
 * line break, then each image through Obrazek.UlozDoSouboru. Otevrit reads the whole file, finds
 * the end of the XML by searching for the byte marker kept in the resources, parses that part and
 * takes the image blocks from the bytes after it using the stored lengths. Images are written and
 * read in one shared order, people's pictures in person order and then relation icons, so the two
 * methods must change together.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using Rodokmen2.Properties;

namespace Rodokmen2
{
    /// <summary>
    /// Keeps the stream of the current tree file and converts between that file and the data held
    /// in databaze, nastaveni and the drawing panel's parent form.
    /// </summary>
    public class Soubory
    {
        private Datab databaze;
        private Nastav nastaveni;
        private Panel panel;
        /// <summary>
        /// Stream of the file the tree currently belongs to. It is opened with FileShare.Read and
        /// kept open, so every later Uloz reuses it until UlozJako or Otevrit replaces it.
        /// </summary>
        private FileStream soubor;
        /// <summary>
        /// Stream of a file being loaded by Otevrit. It becomes soubor only at the end of a
        /// successful load, so if the load fails, soubor still points at the previous file.
        /// </summary>
        private FileStream souborPom;
        /// <summary>
        /// Full path of the current file. Uloz uses its name without the extension as the tree name
        /// while that name is still the default.
        /// </summary>
        private String souborCesta = "";
        /// <summary>
        /// True when the current file could only be opened for reading, and then Uloz refuses to
        /// write. UlozJako clears it because the new file is always opened for writing.
        /// </summary>
        public Boolean otevrenoJenKeCteni;

        /// <summary>
        /// soubor starts null, so the first Uloz goes through UlozJako and asks for a path.
        /// </summary>
        public Soubory(Datab databaze, Nastav nastaveni, Panel panel)
        {
            this.databaze = databaze;
            this.nastaveni = nastaveni;
            this.panel = panel;
            this.soubor = null;
        }

        /// <summary>
        /// Closes the current stream if there is one. The field still holds the closed stream
        /// afterwards.
        /// </summary>
        public void Zavri()
        {
            if (soubor != null)
            {
                soubor.Close();
            }
        }
        /// <summary>
        /// Closes souborPom if one was assigned. After a successful Otevrit this is the same stream
        /// object as soubor.
        /// </summary>
        public void ZavriPom()
        {
            if (souborPom != null)
            {
                souborPom.Close();
            }
        }
        /// <summary>
        /// Asks for a .rp path, opens or creates that file, makes it the current file and writes
        /// the tree into it when ukladat is true. Cancelling the dialog throws, which also stops
        /// Uloz when it called this method because no file was open.
        /// </summary>
        public void UlozJako(Boolean ukladat)
        {
            if(!Registry.MoznoPouzivat(false, true))
            {
                return;
            }
            databaze.formChild.Activate();
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Rodokmen (*.rp)|*.rp";
            dialog.AddExtension = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream novySoubor = null;
                try
                {
                    // OpenOrCreate does not shorten an existing file. Uloz truncates it with
                    // SetLength(0) before writing, so none of the old contents survive a save.
                    novySoubor = new FileStream(dialog.FileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                }
                catch
                {
                    // Any failure to open the chosen path is reported with this one message, and
                    // the original exception is not kept.
                    throw new Exception("Nepovedlo se vytvořit nový soubor");
                }
                souborCesta = dialog.FileName;
                otevrenoJenKeCteni = false;
                // The old stream is closed only after the new one has opened, so a failed open
                // leaves the current file in use. The empty catch covers soubor being null when no
                // file was open yet.
                try
                {
                    soubor.Close();
                }
                catch
                {
                }
                soubor = novySoubor;
            }
            else
            {
                throw new Exception("Uživatel nevybral soubor");
            }
            // With ukladat false the caller writes the data itself, as Uloz does after this call
            // returns.
            if (ukladat)
            {
                Uloz();
            }
        }

        /// <summary>
        /// Writes the whole tree into the current file: the XML with settings, people, relations
        /// and image lengths, then a line break, then the image bytes. If no file is open it first
        /// calls UlozJako. A read-only file is refused with a message and an exception.
        /// </summary>
        public void Uloz()
        {
            if (!Registry.MoznoPouzivat(false, true))
            {
                return;
            }
            // No current file yet, so one is picked first. An exception from the dialog or from
            // creating the file propagates and nothing is written.
            if (soubor == null)
            {
                try
                {
                    UlozJako(false);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            if (otevrenoJenKeCteni)
            {
                MessageBox.Show("Soubor je otevřen jen ke čtení.\n\nPoužijte Soubor -> Uložit jako a uložte rodokmen do jiného souboru.", "Chyba ukládání", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Throwing here stops the save before SetLength(0), so the read-only file is
                // neither truncated nor touched.
                throw new Exception("jenKeCteni");
            }

            // nazev noveho rodokmenu
            if (nastaveni.jmeno == nastaveni.defaultJmeno)
            {
                // For example, saving an unnamed tree as strom.rp makes the tree name strom.
                nastaveni.jmeno = Path.GetFileNameWithoutExtension(souborCesta);
            }

            // Truncating clears the old content, which may be longer than the new. It also moves
            // the write position back to the start, since the position after an earlier save sits
            // beyond the new length of zero.
            soubor.SetLength(0);
            // Encoding.Unicode is UTF-16 little-endian, which is why the line break written after
            // the XML is the four bytes 13, 0, 10, 0.
            XmlTextWriter xml = new XmlTextWriter(soubor, System.Text.Encoding.Unicode);
            xml.Formatting = Formatting.Indented;
            xml.Indentation = 2;
            xml.WriteStartDocument();
            xml.WriteStartElement("Rodokmen");

            // Collects every image in the order its data will be appended after the XML. Otevrit
            // hands the loaded images out again in exactly this order.
            ArrayList obrazky = new ArrayList();
            xml.WriteStartElement("Nastaveni");
            xml.WriteElementString("jmeno", nastaveni.jmeno);
            xml.WriteElementString("autor", nastaveni.autor);
            xml.WriteElementString("klicSlova", nastaveni.klicSlova);
            xml.WriteElementString("komentar", nastaveni.komentar);
            xml.WriteElementString("skrtatMrtve", nastaveni.skrtatMrtve.ToString());
            xml.WriteElementString("vekVeZnaku", nastaveni.vekVeZnaku.ToString());
            // pozice na roditeli
            xml.WriteStartElement("Panel");
            xml.WriteElementString("zoom", nastaveni.Mocnitel.ToString());
            // AutoScrollPosition reads as negative coordinates when the panel is scrolled, so the
            // absolute value is stored. Otevrit can then assign it back directly, since the setter
            // takes positive values.
            xml.WriteElementString("x", Convert.ToString(Math.Abs(((FormChild)panel.Parent).AutoScrollPosition.X)));
            xml.WriteElementString("y", Convert.ToString(Math.Abs(((FormChild)panel.Parent).AutoScrollPosition.Y)));
            xml.WriteEndElement();

            xml.WriteEndElement();

            xml.WriteStartElement("Lide");
            // lidi
            for (int i = 0; i < databaze.pocetLidi; i++)
            {
                xml.WriteStartElement("Clovek");
                xml.WriteElementString("x", databaze[i].x.ToString());
                xml.WriteElementString("y", databaze[i].y.ToString());
                xml.WriteElementString("predek", databaze[i].predek.ToString());
                xml.WriteElementString("partner", databaze[i].partner.ToString());
                xml.WriteElementString("pohlavi", databaze[i].pohlavi.ToString());
                xml.WriteElementString("zemrel", databaze[i].zemrel.ToString());
                xml.WriteElementString("zobrZnak", databaze[i].zobrazitZnak.ToString());
                xml.WriteElementString("velikost", databaze[i].prep.VelikostIndex.ToString());
                xml.WriteElementString("tucne", databaze[i].prep.tucne.ToString());
                xml.WriteElementString("velObrMistoZnaku", databaze[i].velObrMistoZnaku.ToString());
                // hodnoty
                xml.WriteStartElement("HodnotyStr");
                // Only non-empty entries of the 50 text values are written, each with its slot
                // number in cislo, so Otevrit puts it back into the same slot. Empty slots simply
                // do not appear.
                for (int k = 0; k < 50; k++)
                {
                    if (databaze[i].hodnotyStr[k] != "")
                    {
                        xml.WriteStartElement("Hodnota");
                        xml.WriteElementString("cislo", k.ToString());
                        xml.WriteElementString("h", databaze[i].hodnotyStr[k]);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
                xml.WriteStartElement("HodnotyCasu");
                // The two time values use the same sparse scheme.
                for (int k = 0; k < 2; k++)
                {
                    if (databaze[i].hodnotyCasu[k] != "")
                    {
                        xml.WriteStartElement("Hodnota");
                        xml.WriteElementString("cislo", k.ToString());
                        xml.WriteElementString("h", databaze[i].hodnotyCasu[k]);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
                // vykreslit
                xml.WriteStartElement("Vykreslit");
                // vykreslit is a 2 x 50 grid flattened into one number. For example, k = 73 means
                // row 73/50 = 1 and column 73%50 = 23, and Otevrit splits the number the same way.
                // Only flags that are set are written.
                for(int k = 0; k < 100; k++) {
                    if (databaze[i].vykreslit[k / 50, k % 50])
                    {
                        xml.WriteElementString("v", k.ToString());
                    }
                }
                xml.WriteEndElement();
                // popis ke vztahum s predky
                xml.WriteStartElement("VztahKPredkum");
                xml.WriteElementString("popis", databaze[i].popisKPredkum);
                // These two flags are stored as A or N, unlike the other booleans, which use the
                // True/False text from ToString. Otevrit compares them against A.
                xml.WriteElementString("zobrPopis", (databaze[i].zobrazitPopisKpredkum ? "A" : "N"));
                xml.WriteElementString("poznamky", databaze[i].poznamkyKPredkum);
                xml.WriteElementString("zobrPoznamky", (databaze[i].zobrazitPoznamkyKPredkum ? "A" : "N"));
                xml.WriteElementString("zarovnani", databaze[i].zarovnaniKPredkum.ToString());
                xml.WriteStartElement("barva");
                xml.WriteElementString("R", databaze[i].barvaKPredkum.R.ToString());
                xml.WriteElementString("G", databaze[i].barvaKPredkum.G.ToString());
                xml.WriteElementString("B", databaze[i].barvaKPredkum.B.ToString());
                xml.WriteEndElement();
                xml.WriteEndElement();
                // obrazky vazane na cloveka
                xml.WriteStartElement("Obrazky");
                // Each picture's metadata goes into the XML and its Obrazek is queued in obrazky
                // for the binary part. Otevrit does not read the cislo element back.
                for (int k = 0; k < databaze[i].obrazky.Count; k++)
                {
                    xml.WriteStartElement("Obrazek");
                    xml.WriteElementString("nazev", ((Obr)databaze[i].obrazky[k]).nazev);
                    xml.WriteElementString("popis", ((Obr)databaze[i].obrazky[k]).popis);
                    xml.WriteElementString("vyfoceno", ((Obr)databaze[i].obrazky[k]).vyfoceno);
                    xml.WriteElementString("zobrazit", ((Obr)databaze[i].obrazky[k]).zobrazit.ToString());
                    xml.WriteElementString("cislo", ((Obr)databaze[i].obrazky[k]).obr.ToString());
                    obrazky.Add(((Obr)databaze[i].obrazky[k]).obr);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
                // konec
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

            xml.WriteStartElement("Vztahy");
            // vztahy
            for (int i = 0; i < databaze.vztahy.Count; i++)
            {
                xml.WriteStartElement("Vztah");
                xml.WriteElementString("partner1", ((Vztah)databaze.vztahy[i]).partner1.ToString());
                xml.WriteElementString("partner2", ((Vztah)databaze.vztahy[i]).partner2.ToString());
                xml.WriteElementString("typ", ((Vztah)databaze.vztahy[i]).typ.ToString());
                xml.WriteElementString("zarovnani", ((Vztah)databaze.vztahy[i]).zarovnani.ToString());
                xml.WriteStartElement("Barva");
                xml.WriteElementString("R", ((Vztah)databaze.vztahy[i]).barva.R.ToString());
                xml.WriteElementString("G", ((Vztah)databaze.vztahy[i]).barva.G.ToString());
                xml.WriteElementString("B", ((Vztah)databaze.vztahy[i]).barva.B.ToString());
                xml.WriteEndElement();
                // hodnoty
                xml.WriteStartElement("HodnotyStr");
                // A relation has 4 text slots, stored sparsely like a person's values.
                for (int k = 0; k < 4; k++)
                {
                    if (((Vztah)databaze.vztahy[i]).hodnotyStr[k] != "")
                    {
                        xml.WriteStartElement("Hodnota");
                        xml.WriteElementString("cislo", k.ToString());
                        xml.WriteElementString("h", ((Vztah)databaze.vztahy[i]).hodnotyStr[k]);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
                // zobrazit
                xml.WriteStartElement("zobrazit");
                // Six display flags, of which only the indexes that are set are written.
                for (int k = 0; k < 6; k++)
                {
                    if (((Vztah)databaze.vztahy[i]).zobrazit[k])
                    {
                        xml.WriteElementString("z", k.ToString());
                    }
                }
                xml.WriteEndElement();
                xml.WriteElementString("ikona", ((Vztah)databaze.vztahy[i]).ikona.ToString());
                obrazky.Add(((Vztah)databaze.vztahy[i]).ikona);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

            // Only each image's byte length goes into the XML. The image bytes follow the XML, and
            // these lengths are how Otevrit finds where each block ends.
            xml.WriteStartElement("Obrazky-data");
            // obrazky
            for (int i = 0; i < obrazky.Count; i++)
            {
                Obrazek o = (Obrazek)obrazky[i];
                xml.WriteElementString("Obrazek-delka", o.delka.ToString());
            }
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();
            // The XML writer buffers its output, so it must be flushed before bytes go straight to
            // the file stream. Otherwise the image data could land ahead of the end of the XML
            // text.
            xml.Flush();

            soubor.Flush();
            soubor.WriteByte(13);
            soubor.WriteByte(0);
            soubor.WriteByte(10);
            soubor.WriteByte(0);
            soubor.Flush();
            // Seeking to the end before each image makes every block follow the previous one,
            // whatever position the stream was left at.
            for (int i = 0; i < obrazky.Count; i++)
            {
                soubor.Seek(0, SeekOrigin.End);
                ((Obrazek)obrazky[i]).UlozDoSouboru(soubor);
            }
            soubor.Flush();

            // The data is marked as saved only after the XML and every image block have been
            // written.
            databaze.DataUlozena();
            databaze.nejakaZmena = true;
        }

        /// <summary>
        /// Tells whether the bytes of retez occur in stream starting at offset pozice, and returns
        /// false when the pattern would run past the end. For example, a 4-byte pattern at pozice
        /// 10 in a 12-byte array gives 14 &gt; 12, so it returns false without comparing.
        /// </summary>
        private bool JeZdePodretez(int pozice, byte[] retez, byte[] stream)
        {
            if (pozice + retez.LongLength > stream.LongLength)
            {
                return false;
            }
            for (long i = 0; i < retez.LongLength; i++)
            {
                if (stream[pozice + i] != retez[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads a tree file into databaze and nastaveni and makes it the current file. It tries
        /// read-write access first and falls back to read-only, asking the user unless jenKeCteni
        /// already asks for read-only. It then reads the whole file into memory, parses the XML
        /// part and rebuilds the pictures, people and relations before restoring zoom and scroll
        /// position.
        /// </summary>
        public void Otevrit(String cesta, Boolean jenKeCteni)
        {
            try
            {
                // Asking for read-only throws into the catch below, which goes straight to the
                // read-only open.
                if (jenKeCteni)
                {
                    throw new Exception("chciJenKeCteni");
                }
                souborPom = new FileStream(cesta, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                otevrenoJenKeCteni = false;
            }
            catch
            {
                try
                {
                    souborPom = new FileStream(cesta, FileMode.Open, FileAccess.Read, FileShare.Read);
                    // When jenKeCteni is true no question is shown. Otherwise answering No aborts
                    // the open.
                    if (jenKeCteni || MessageBox.Show("Soubor je možné otevřít jen ke čtení. Data bude možné uložit jen do jiného souboru.\n\nChcete pokračovat?", "Jen ke čtení", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        otevrenoJenKeCteni = true;
                    }
                    else
                    {
                        throw new Exception("nechceOtevritJenKeCteni");
                    }
                }
                catch (Exception e)
                {
                    // A refusal by the user keeps its own message so it can be told apart. Any
                    // other failure gets a general open-error prefix.
                    if (e.Message != "nechceOtevritJenKeCteni")
                    {
                        throw new Exception("Chyba otevření souboru. " + e.Message);
                    }
                    else
                    {
                        throw new Exception(e.Message);
                    }
                }
            }
            souborCesta = cesta;
            souborPom.Seek(0, SeekOrigin.Begin);
            // The whole file is read into one array, and both the XML part and every image block
            // are taken from it by offset.
            byte[] stream = new byte[souborPom.Length];

            souborPom.Read(stream, 0, stream.Length);

            // Scans byte by byte for the first occurrence of the end-of-XML marker from the
            // resources. A file without it throws before any tree data or settings are changed.
            int i = 0;
            while(!JeZdePodretez(i, Resources.konecXML, stream))
            {
                i++;
                if (i >= stream.Length)
                {
                    throw new Exception("Nepodařilo se najít konec XML části souboru.");
                }
            }
            // i now points just past the marker. That makes it both the length of the XML part and
            // the offset of the first image block.
            i += Resources.konecXML.Length;

            // Only the first i bytes are given to the XML parser, so the binary image data after
            // them is never parsed as XML.
            Stream xmlStream = new MemoryStream(stream, 0, i);
            xmlStream.Seek(0, SeekOrigin.Begin);
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(xmlStream);

            XmlNode koren = xml.DocumentElement;
            XmlNodeList obrDelka = koren.SelectNodes("/Rodokmen/Obrazky-data/Obrazek-delka");

            ArrayList obrazky = new ArrayList();
            int pom;
            Obrazek pomOb;
            // Image blocks are taken in sequence: each stored length is passed with offset i to
            // Obrazek, and i then advances by that length. For example, with the XML ending at
            // 2000 and lengths 500 and 300, the blocks start at 2000 and 2500. The first block
            // that fails stops the loop, so it and every later image count as missing.
            foreach (XmlNode xn1 in obrDelka)
            {
                pom = Convert.ToInt32(xn1.SelectSingleNode("text()").Value);
                try
                {
                    pomOb = new Obrazek(stream, i, pom, false);
                }
                catch
                {
                    break;
                }
                i += pom;
                obrazky.Add(pomOb);
            }

            // These settings are optional. A missing or empty element makes SelectSingleNode
            // return null, the Value access then throws, and the empty catch keeps the current
            // setting.
            try
            {
                nastaveni.jmeno = koren.SelectSingleNode("/Rodokmen/Nastaveni/jmeno/text()").Value;
            }
            catch
            {
            }
            try
            {
                nastaveni.autor = koren.SelectSingleNode("/Rodokmen/Nastaveni/autor/text()").Value;
            }
            catch
            {
            }
            try
            {
                nastaveni.klicSlova = koren.SelectSingleNode("/Rodokmen/Nastaveni/klicSlova/text()").Value;
            }
            catch
            {
            }
            try
            {
                nastaveni.komentar = koren.SelectSingleNode("/Rodokmen/Nastaveni/komentar/text()").Value;
            }
            catch
            {
            }
            try
            {
                nastaveni.skrtatMrtve = Convert.ToBoolean(koren.SelectSingleNode("/Rodokmen/Nastaveni/skrtatMrtve/text()").Value);
            }
            catch
            {
            }
            try
            {
                nastaveni.vekVeZnaku = Convert.ToBoolean(koren.SelectSingleNode("/Rodokmen/Nastaveni/vekVeZnaku/text()").Value);
            }
            catch
            {
            }
            // Unlike the settings above, zoom and scroll position are required, and a missing
            // value throws out of Otevrit.
            nastaveni.Mocnitel = Convert.ToInt32(koren.SelectSingleNode("/Rodokmen/Nastaveni/Panel/zoom/text()").Value);

            ((FormChild)panel.Parent).Zoom(2);

            // The saved scroll position is read now but applied only after all people and
            // relations exist.
            System.Drawing.Point pozice = new Point(0, 0);
            pozice.X = Convert.ToInt32(koren.SelectSingleNode("/Rodokmen/Nastaveni/Panel/x/text()").Value);
            pozice.Y = Convert.ToInt32(koren.SelectSingleNode("/Rodokmen/Nastaveni/Panel/y/text()").Value);

            // lide

            XmlNodeList xnList = koren.SelectNodes("/Rodokmen/Lide/Clovek");

            int x;
            int y;
            int predek;
            int partner;
            String pohlavi1;
            Pohlavi pohlavi2 = Pohlavi.muz;
            Boolean zemrel;
            int velikost;
            Boolean tucne;
            Boolean zobrazZnak;

            // Pictures that find no image data left get a 1x1 placeholder. They are listed here
            // for one warning shown after all people are loaded.
            ArrayList novePrazdneObrazky = new ArrayList();

            foreach (XmlNode xn1 in xnList)
            {
                // Core person fields are required, and a missing or non-numeric value throws out
                // of Otevrit. People added before that point stay in databaze.
                x = Convert.ToInt32(xn1.SelectSingleNode("x/text()").Value);
                y = Convert.ToInt32(xn1.SelectSingleNode("y/text()").Value);
                predek = Convert.ToInt32(xn1.SelectSingleNode("predek/text()").Value);
                partner = Convert.ToInt32(xn1.SelectSingleNode("partner/text()").Value);
                pohlavi1 = xn1.SelectSingleNode("pohlavi/text()").Value;
                // The text must be one of the four Pohlavi names that Uloz writes through
                // ToString, and anything else is an error.
                switch (pohlavi1)
                {
                    case "muz":
                        pohlavi2 = Pohlavi.muz;
                        break;
                    case "zena":
                        pohlavi2 = Pohlavi.zena;
                        break;
                    case "zvire":
                        pohlavi2 = Pohlavi.zvire;
                        break;
                    case "nezname":
                        pohlavi2 = Pohlavi.nezname;
                        break;
                    default:
                        throw new Exception("Chyba při určování pohlaví.");
                }
                zemrel = Convert.ToBoolean(xn1.SelectSingleNode("zemrel/text()").Value);
                velikost = Convert.ToInt32(xn1.SelectSingleNode("velikost/text()").Value);
                tucne = Convert.ToBoolean(xn1.SelectSingleNode("tucne/text()").Value);
                zobrazZnak = Convert.ToBoolean(xn1.SelectSingleNode("zobrZnak/text()").Value);
                int id = 0;
                try 
                {
                    // The returned id is used as the index into databaze for filling in the
                    // remaining fields below.
                    id = databaze.NovyClovek(pohlavi2, x, y, predek, partner, panel, nastaveni, true);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message + " - chyba přidávání člověka do databáze");
                }
                
                // zakladni parametry
                databaze[id].zemrel = zemrel;
                databaze[id].prep.VelikostIndex = velikost;
                databaze[id].prep.tucne = tucne;
                databaze[id].zobrazitZnak = zobrazZnak;

                // Text values go back into the slot given by cislo, and a malformed entry is
                // skipped. The time values and drawing flags below have no such guard and throw on
                // bad input.
                XmlNodeList xnList2 = xn1.SelectNodes("HodnotyStr/Hodnota");
                foreach (XmlNode xn2 in xnList2)
                {
                    try
                    {
                        int kolikata = Convert.ToInt32(xn2.SelectSingleNode("cislo/text()").Value);
                        String hodnota = xn2.SelectSingleNode("h/text()").Value;
                        databaze[id].hodnotyStr[kolikata] = hodnota;
                    }
                    catch
                    {
                    }
                }

                xnList2 = xn1.SelectNodes("HodnotyCasu/Hodnota");
                foreach (XmlNode xn2 in xnList2)
                {
                    int kolikata = Convert.ToInt32(xn2.SelectSingleNode("cislo/text()").Value);
                    String hodnota = xn2.SelectSingleNode("h/text()").Value;
                    databaze[id].hodnotyCasu[kolikata] = hodnota;
                }

                // Flag numbers are split back into the 2 x 50 grid the same way Uloz flattened
                // them.
                xnList2 = xn1.SelectNodes("Vykreslit/v/text()");
                foreach (XmlNode xn2 in xnList2)
                {
                    int kolikata = Convert.ToInt32(xn2.Value);
                    databaze[id].vykreslit[kolikata / 50, kolikata % 50] = true;
                }

                // vztah k predkum
                Boolean nacteno = false;
                // The ancestor-relation block counts as present only if zobrPopis can be read.
                // When it is present the two texts stay optional, but the remaining flag, the
                // alignment and the color are required.
                try
                {
                    databaze[id].zobrazitPopisKpredkum = (Convert.ToString(xn1.SelectSingleNode("VztahKPredkum/zobrPopis/text()").Value) == "A" ? true : false);
                    nacteno = true;
                }
                catch
                {
                }
                if (nacteno)
                {
                    try
                    {
                        databaze[id].popisKPredkum = Convert.ToString(xn1.SelectSingleNode("VztahKPredkum/popis/text()").Value);
                    }
                    catch
                    {
                    }
                    try
                    {
                        databaze[id].poznamkyKPredkum = Convert.ToString(xn1.SelectSingleNode("VztahKPredkum/poznamky/text()").Value);
                    }
                    catch
                    {
                    }
                    databaze[id].zobrazitPoznamkyKPredkum = (Convert.ToString(xn1.SelectSingleNode("VztahKPredkum/zobrPoznamky/text()").Value) == "A" ? true : false);
                    databaze[id].zarovnaniKPredkum = Convert.ToInt32(xn1.SelectSingleNode("VztahKPredkum/zarovnani/text()").Value);

                    int R, G, B;
                    R = Convert.ToInt32(xn1.SelectSingleNode("VztahKPredkum/barva/R/text()").Value);
                    G = Convert.ToInt32(xn1.SelectSingleNode("VztahKPredkum/barva/G/text()").Value);
                    B = Convert.ToInt32(xn1.SelectSingleNode("VztahKPredkum/barva/B/text()").Value);
                    databaze[id].barvaKPredkum = Color.FromArgb(R, G, B);
                }

                // Records whether any picture is marked to be shown, for the fallback size below.
                bool byloNejakeFoceni = false;
                XmlNodeList xnList3 = xn1.SelectNodes("Obrazky/Obrazek");
                foreach (XmlNode xn2 in xnList3)
                {
                    String nazev = "";
                    String popis = "";
                    String vyfoceno = "";
                    try
                    {
                        nazev = xn2.SelectSingleNode("nazev/text()").Value;
                    }
                    catch
                    {
                    }
                    try
                    {
                        popis = xn2.SelectSingleNode("popis/text()").Value;
                    }
                    catch
                    {
                    }
                    try
                    {
                        vyfoceno = xn2.SelectSingleNode("vyfoceno/text()").Value;
                    }
                    catch
                    {
                    }
                    Boolean zobrazit = Convert.ToBoolean(xn2.SelectSingleNode("zobrazit/text()").Value);
                    if (zobrazit)
                    {
                        byloNejakeFoceni = true;
                    }
                    Obr pom2;
                    // Pictures take the loaded images strictly in order. Once they run out, a
                    // placeholder keeps the name, description and date.
                    if (obrazky.Count > 0)
                    {
                        pom2 = new Obr((Obrazek)obrazky[0], nazev, popis, vyfoceno, zobrazit);
                        obrazky.RemoveAt(0);
                    }
                    else
                    {
                        pom2 = new Obr(new Obrazek(new Bitmap(1, 1), false), nazev, popis, vyfoceno, zobrazit);
                        novePrazdneObrazky.Add(pom2);
                    }
                    databaze[id].obrazky.Add(pom2);
                }
                // When velObrMistoZnaku is absent it stays as NovyClovek set it, except that a
                // person with a shown picture gets 1.
                try
                {
                    databaze[id].velObrMistoZnaku = Convert.ToInt32(xn1.SelectSingleNode("velObrMistoZnaku/text()").Value);
                }
                catch
                {
                    if (byloNejakeFoceni)
                    {
                        databaze[id].velObrMistoZnaku = 1;
                    }
                }

                databaze[id].TextKVypsaniPopis();
            }
            // One message lists every picture that got a placeholder, by name, description and
            // date.
            if (novePrazdneObrazky.Count > 0)
            {
                String hlaska = "Tyto obrázky se nepovedlo načíst (v souboru se nenacházejí nebo jsou poškozené). Název, popis a datum pořízení obrázku zůstalo zachováno.\n\n";
                for (int n = 0; n < novePrazdneObrazky.Count; n++)
                {
                    Obr pomObr = (Obr)novePrazdneObrazky[n];
                    hlaska = hlaska + pomObr.nazev + ", " + pomObr.popis + ", " + pomObr.vyfoceno + "\n";
                }
                MessageBox.Show(hlaska, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // These run once every person exists and before any relation is added.
            databaze.SeznamyPartneru();
            databaze.panelyZnakPopisDopredu();

            // vztahy
            XmlNodeList xnList6 = koren.SelectNodes("/Rodokmen/Vztahy/Vztah");
            // Collects the partner1 index of relations whose icon is missing while display flag 1
            // is set, for the warning below.
            ArrayList chybějíObrázkyVztahu = new ArrayList();
            foreach (XmlNode xn1 in xnList6)
            {
                int partner1;
                int partner2;
                TypVztahu typ;
                String typ2;
                Zarovnani zarovnani;
                String zarovnani2;
                int R;
                int G;
                int B;

                // Relation fields are required. The type and alignment texts must match the enum
                // names Uloz wrote through ToString, or loading throws.
                partner1 = Convert.ToInt32(xn1.SelectSingleNode("partner1/text()").Value);
                partner2 = Convert.ToInt32(xn1.SelectSingleNode("partner2/text()").Value);
                typ2 = xn1.SelectSingleNode("typ/text()").Value;
                typ = TypVztahu.neni;
                switch (typ2)
                {
                    case "manzelstvi":
                        typ = TypVztahu.manzelstvi;
                        break;
                    case "neni":
                        typ = TypVztahu.neni;
                        break;
                    case "rozvedeni":
                        typ = TypVztahu.rozvedeni;
                        break;
                    case "specialni":
                        typ = TypVztahu.specialni;
                        break;
                    case "zasnoubeni":
                        typ = TypVztahu.zasnoubeni;
                        break;
                    case "jiny":
                        typ = TypVztahu.jiny;
                        break;
                    case "zijiSpolu":
                        typ = TypVztahu.zijiSpolu;
                        break;
                    default:
                        throw new Exception("Chyba při určování typu vztahu.");
                }
                zarovnani2 = xn1.SelectSingleNode("zarovnani/text()").Value;
                zarovnani = Zarovnani.vlevo;
                switch (zarovnani2)
                {
                    case "vlevo":
                        zarovnani = Zarovnani.vlevo;
                        break;
                    case "naStred":
                        zarovnani = Zarovnani.naStred;
                        break;
                    case "vpravo":
                        zarovnani = Zarovnani.vpravo;
                        break;
                    default:
                        throw new Exception("Chyba při určování zarovnání.");
                }
                R = Convert.ToInt32(xn1.SelectSingleNode("Barva/R/text()").Value);
                G = Convert.ToInt32(xn1.SelectSingleNode("Barva/G/text()").Value);
                B = Convert.ToInt32(xn1.SelectSingleNode("Barva/B/text()").Value);

                Vztah vzt = new Vztah(partner1, partner2, typ, zarovnani);
                vzt.barva = Color.FromArgb(R, G, B);

                XmlNodeList xnList2 = xn1.SelectNodes("HodnotyStr/Hodnota");
                foreach (XmlNode xn2 in xnList2)
                {
                    int kolikata = Convert.ToInt32(xn2.SelectSingleNode("cislo/text()").Value);
                    String hodnota = xn2.SelectSingleNode("h/text()").Value;
                    vzt.hodnotyStr[kolikata] = hodnota;
                }

                XmlNodeList xnList3 = xn1.SelectNodes("zobrazit/z/text()");
                foreach (XmlNode xn2 in xnList3)
                {
                    int kolikata = Convert.ToInt32(xn2.Value);
                    vzt.zobrazit[kolikata] = true;
                }

                // Relations take the images left after the people's pictures, in order. With none
                // left the icon stays as the Vztah constructor set it, and a warning is queued
                // only when display flag 1 is set.
                if (obrazky.Count > 0)
                {
                    vzt.ikona = (Obrazek)obrazky[0];
                    obrazky.RemoveAt(0);
                }
                else if (vzt.zobrazit[1])
                {
                    chybějíObrázkyVztahu.Add(partner1);
                }

                try
                {
                    databaze.pridejVztah(vzt);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message + " - chyba přidávání vztahu");
                }
            }

            // The warning names each affected person by hodnotyStr[1] and hodnotyStr[3] of the
            // person at index partner1.
            if (chybějíObrázkyVztahu.Count > 0)
            {
                String hlaska = "U těchto lidí nebyly načteny ikony vztahů (buď v souboru nejsou nebo jsou poškozeny). Byly nahrazeny znakem nekonečno.\n\n";
                for (int n = 0; n < chybějíObrázkyVztahu.Count; n++)
                {
                    int kolikatej = (int)chybějíObrázkyVztahu[n];
                    hlaska = hlaska + databaze[kolikatej].hodnotyStr[1] + " " + databaze[kolikatej].hodnotyStr[3] + "\n";
                }
                MessageBox.Show(hlaska, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ((FormChild)panel.Parent).Zoom(2);
            // Positions are checked and everyone is redrawn after zoom is reapplied. Only then is
            // the saved scroll position, stored as positive numbers, assigned back.
            databaze.KontrolaPozice();
            databaze.PrekresliVsechnyOsoby();

            // posunout panel
            ((FormChild)panel.Parent).AutoScrollPosition = pozice;

            // The opened stream becomes the current file only here, at the end of a successful
            // load, and later saves write into it unless it was opened read-only.
            soubor = souborPom;
            databaze.DataUlozena();
            databaze.nejakaZmena = true;

            xmlStream.Close();

            // Navigator and properties windows that are visible are hidden and shown again, and
            // the properties view is redrawn as well. Closed or hidden windows are left as they
            // are.
            Navigator navigator = ((FormRP)databaze.formChild.ParentForm).navi;
            Vlastnosti vlastnosti = ((FormRP)databaze.formChild.ParentForm).vlast;

            if (navigator != null && navigator.Visible)
            {
                navigator.Hide();
                navigator.Show();
            }

            if (vlastnosti != null && vlastnosti.Visible)
            {
                vlastnosti.Hide();
                vlastnosti.Show();
                databaze.formChild.databaze.PrekreslitVlast();
            }
        }
    }
}
