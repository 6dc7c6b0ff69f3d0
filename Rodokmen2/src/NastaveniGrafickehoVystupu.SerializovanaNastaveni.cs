/*
 * Holds the groups of settings for the graphical output and the way each group is saved and
 * loaded. Each nested class implements ISerializable. GetObjectData stores the plain fields under
 * string keys, and stores the Pismo, Ram, Podklad and TranspBarvy objects through their UlozSer()
 * results. The private deserialization constructor rebuilds those objects from the matching ...Ser
 * values. Keys that may be absent from older saved schemes are read inside try/catch, so such
 * schemes load with the field-initializer defaults. SerNastaveni bundles one instance of each
 * group with scheme metadata, SerZpetne moves a loaded bundle into the form, and the button
 * handlers open dialogs of objects inside those groups.
 */
using System.Windows.Forms;
using System.Runtime.Serialization;
using System;
using System.Drawing;

namespace Rodokmen2
{
	public partial class NastaveniGrafickehoVystupu : Form
	{
		#region ser_nastaveni - serializovane nastaveni
		/// <summary>
		/// Assigns references rather than cloning, so after the call the form and ser share the
		/// same group objects. Only vztahyKPredkum gets a fallback: if ser holds null, a new
		/// default VztahKPredkum is used. Every other field takes whatever ser holds, null
		/// included.
		/// </summary>
		void SerZpetne(SerNastaveni ser)
		{
			znakOsoby = ser.znakOsoby;
			popisky = ser.popisky;
			spojCary = ser.spojCary;
			popisVztahu = ser.popisVztahu;
			specVztahy = ser.specVztahy;
			// Without this fallback, buttonPismoKPredkum_Click and the other KPredkum handlers
			// would dereference a null vztahyKPredkum.
			vztahyKPredkum = ser.vztahyKPredkum ?? new VztahKPredkum();
			pozadi = ser.pozadi;
			nazev = ser.nazev;
			popis = ser.popis;
			nahledCislo = ser.nahledCislo;
			systemovy = ser.systemovy;
		}
		#endregion


		#region Tlacitka
		/// <summary>
		/// Each handler calls ShowDialog on an object inside one of the group fields and ignores
		/// the result. The group field (here spojCary) must be non-null when the button is clicked.
		/// </summary>
		private void buttonBarvyRovn_Click(object sender, EventArgs e)
		{
			spojCary.transpBarvyRovn.ShowDialog();
		}

		private void buttonPismoKPredkum_Click(object sender, EventArgs e)
		{
			vztahyKPredkum.pismo.ShowDialog();
		}

		private void buttonRamKPredkum_Click(object sender, EventArgs e)
		{
			vztahyKPredkum.ram.ShowDialog();
		}

		private void buttonPodkladKPredkum_Click(object sender, EventArgs e)
		{
			vztahyKPredkum.podklad.ShowDialog();
		}

		private void buttonBarvyNad_Click(object sender, EventArgs e)
		{
			spojCary.transpBarvyNad.ShowDialog();
		}

		private void buttonPismoNadpisu_Click(object sender, EventArgs e)
		{
			pozadi.pismoNadpisu.ShowDialog();
		}

		private void buttonPodkladNadpisu_Click(object sender, EventArgs e)
		{
			pozadi.podkladPisma.ShowDialog();
		}

		private void buttonRamNadpisu_Click(object sender, EventArgs e)
		{
			pozadi.ramPisma.ShowDialog();
		}
		#endregion


		#region Tridy serializovanych nastaveni - zvlast
		/// <summary>
		/// Nastaveni znaku osob
		/// </summary>
		[Serializable]
		public class ZnakOsoby : ISerializable
		{
			#region Serializovane
			/// <summary>
			/// Has no ISerializable, so the formatter serializes its fields directly, skipping
			/// transpBarvy. The formatter does not run field initializers for such objects, so
			/// transpBarvy is unset after reading until ZnakOsoby's constructor assigns it.
			/// </summary>
			[Serializable]
			public class Obrazky
			{
				/// <summary>
				/// Each array holds four images indexed by the state computed in obrazek: 0 plain,
				/// 1 plain struck, 2 bold, 3 bold struck.
				/// </summary>
				public Obrazek[] muz = new Obrazek[4];
				public Obrazek[] zena = new Obrazek[4];
				public Obrazek[] zvire = new Obrazek[4];
				public Obrazek[] nezname = new Obrazek[4];
				[NonSerialized]
				public TranspBarvy transpBarvy = new TranspBarvy(TranspBarvy.StylOkna.jen1Barva);
				public bool kreslitTransp = true;


				public bool skrtatMrtve = true;

				/// <summary>
				/// Fills every slot with a new Obrazek, so a freshly built instance never returns
				/// null from an array index in obrazek.
				/// </summary>
				public Obrazky()
				{
					for (int i = 0; i < muz.Length; i++) muz[i] = new Obrazek();
					for (int i = 0; i < zena.Length; i++) zena[i] = new Obrazek();
					for (int i = 0; i < zvire.Length; i++) zvire[i] = new Obrazek();
					for (int i = 0; i < nezname.Length; i++) nezname[i] = new Obrazek();
				}

				/// <summary>
				/// The index is 2 for a bold person plus 1 when the struck-through image applies.
				/// That needs all three: clovek.zemrel, the person's own skrtatMrtve setting and
				/// this scheme's skrtatMrtve. Example: a bold, deceased woman with both flags true
				/// gives stav 3, returning zena[3].GetObr(); if either flag is false, stav is 2.
				/// </summary>
				public Image obrazek(Clovek clovek)
				{
					int stav = 0;
					if (clovek.prep.tucne)
					{
						if (clovek.zemrel && clovek.prep.nastaveni.skrtatMrtve && skrtatMrtve)
							stav = 3;//tucny mrtvy
						else stav = 2;//tucny
					}
					else
					{
						if (clovek.zemrel && clovek.prep.nastaveni.skrtatMrtve && skrtatMrtve)
							stav = 1;//netucny mrtvy
						else stav = 0;//netucny
					}
					if (clovek.pohlavi == Pohlavi.muz)
					{
						return muz[stav].GetObr();
					}
					else if (clovek.pohlavi == Pohlavi.zena)
					{
						return zena[stav].GetObr();
					}
					else if (clovek.pohlavi == Pohlavi.zvire)
					{
						return zvire[stav].GetObr();
					}
					else if (clovek.pohlavi == Pohlavi.nezname)
					{
						return nezname[stav].GetObr();
					}
					// Reached only when pohlavi matches none of the four values above, so any
					// other value is drawn with the male images.
					return muz[stav].GetObr();
				}
			}
			#endregion

			#region Nastaveni - public
			/// <summary>
			/// Saved as a whole under "obrazky" in GetObjectData; its transpBarvy is saved
			/// separately under "transpBarvy".
			/// </summary>
			public Obrazky obrazky = new Obrazky();

			public bool kresliRam;
			/// <summary>
			/// Krestli ram pouze v misto kde je obrazek
			/// </summary>
			public bool kresliRamObrazkuMistoZnaku;

			public float zoom = 1;

			[NonSerialized]
			public Ram ram = new Ram();

			[NonSerialized]
			public Pismo pismoVekuVeZnaku = new Pismo();

			public bool kresliVekVeZnaku = true;
			#endregion


			#region ISerializable Members

			public ZnakOsoby() { }
			/// <summary>
			/// Keys need not match field names (kresliRamObrazkuMistoZnaku goes under
			/// "kresliRamMisto"). The deserialization constructor must read the same strings. The
			/// [NonSerialized] marks on ram and pismoVekuVeZnaku have no effect here, because
			/// GetObjectData alone decides what is stored.
			/// </summary>
			public void GetObjectData(SerializationInfo serInfo, StreamingContext context)
			{
				serInfo.AddValue("kresliRam", kresliRam);
				serInfo.AddValue("kresliRamMisto", kresliRamObrazkuMistoZnaku);
				serInfo.AddValue("obrazky", obrazky);
				serInfo.AddValue("zoom", zoom);
				serInfo.AddValue("ram", ram.UlozSer());
				serInfo.AddValue("pismoVekuVeZnaku", pismoVekuVeZnaku.UlozSer());
				serInfo.AddValue("transpBarvy", obrazky.transpBarvy.UlozSer());
				serInfo.AddValue("kresliVekVeZnaku", kresliVekVeZnaku);
			}
			/// <summary>
			/// A real constructor, so the field initializers run first. That is why
			/// obrazky.GetType() below works, and why kresliVekVeZnaku stays true when its key is
			/// absent. Apart from that last key, every key is required, and a missing one makes the
			/// read throw.
			/// </summary>
			private ZnakOsoby(SerializationInfo serInfo, StreamingContext context)
			{
				kresliRam = serInfo.GetBoolean("kresliRam");
				kresliRamObrazkuMistoZnaku = serInfo.GetBoolean("kresliRamMisto");
				obrazky = (Obrazky)serInfo.GetValue("obrazky", obrazky.GetType());
				zoom = serInfo.GetSingle("zoom");
				pismoVekuVeZnaku = new Pismo((PismoSer)serInfo.GetValue("pismoVekuVeZnaku", new PismoSer().GetType()));
				ram = new Ram((RamSer)serInfo.GetValue("ram", new RamSer().GetType()));
				// Must come after obrazky is read; otherwise transpBarvy would be set on the
				// initializer instance that the deserialized one then replaces. The following
				// try/catch swallows any failure of the kresliVekVeZnaku read.
				obrazky.transpBarvy = new TranspBarvy((TranspBarvySer)serInfo.GetValue("transpBarvy", new TranspBarvySer().GetType()));
				//ve starsich schematech tu neni
				try
				{ kresliVekVeZnaku = serInfo.GetBoolean("kresliVekVeZnaku"); }
				catch { }
			}
			#endregion
		}
		#endregion


		#region Popisky
		/// <summary>
		/// Label settings. Every key is required on load, and a scheme missing any of them fails to
		/// deserialize.
		/// </summary>
		[Serializable]
		public class Popisky : ISerializable
		{
			#region nastaveni
			/// <summary>
			/// index posunuti textu nahoru ci dolu. Od -4 do 4, 0 = neposouvat
			/// </summary>
			public int posunuti;
			public bool kresliRam;
            /// <summary>
            /// Saved and read under the shorter key "mezeraTextKraj".
            /// </summary>
            public int mezeraTextKrajPaneluPopisku;
			public bool kresliPodklad;
			/// <summary>
			/// Ram okolo pisma
			/// </summary>
			[NonSerialized]
			public Ram ram = new Ram();
			/// <summary>
			/// podklad pro pismo
			/// </summary>
			[NonSerialized]
			public Podklad podklad = new Podklad();

			/// <summary>
			/// Pouziva Pismo Normalni
			/// </summary>
			[NonSerialized]
			public Pismo pismo = new Pismo();
			#endregion


			#region ISerializable Members
			public Popisky() { }
			public void GetObjectData(SerializationInfo serInfo, StreamingContext context)
			{
				serInfo.AddValue("kresliPodklad", kresliPodklad);
				serInfo.AddValue("kresliRam", kresliRam);
				serInfo.AddValue("mezeraTextKraj", mezeraTextKrajPaneluPopisku);
				serInfo.AddValue("pismo", pismo.UlozSer());
				serInfo.AddValue("podklad", podklad.UlozSer());
				serInfo.AddValue("posunuti", posunuti);
				serInfo.AddValue("ram", ram.UlozSer());
			}
			/// <summary>
			/// Rebuilds pismo, podklad and ram from their ...Ser values. Plain values are read by
			/// type, so a key stored with another type makes the Get call throw.
			/// </summary>
			private Popisky(SerializationInfo serInfo, StreamingContext context)
			{
				kresliPodklad = serInfo.GetBoolean("kresliPodklad");
				kresliRam = serInfo.GetBoolean("kresliRam");
				mezeraTextKrajPaneluPopisku = serInfo.GetInt32("mezeraTextKraj");
				pismo = new Pismo((PismoSer)serInfo.GetValue("pismo", new PismoSer().GetType()));
				podklad = new Podklad((PodkladSer)serInfo.GetValue("podklad", new PodkladSer().GetType()));
				posunuti = serInfo.GetInt32("posunuti");
				ram = new Ram((RamSer)serInfo.GetValue("ram", new RamSer().GetType()));
			}
			#endregion
		}
		#endregion


		#region SpojCary
		/// <summary>
		/// Three sets of connecting-line images (nad, pod, rovn), each made of three Obrazek parts
		/// with its own zoom and transparent-colour settings. The Image properties call GetObr on
		/// every access.
		/// </summary>
		[Serializable]
		public class SpojCary : ISerializable
		{
			#region nastaveni
			public int mezeraClovekCaraNad;
			public int mezeraClovekCaraPod;


			#region Cara nad
			/// <summary>
			/// Obrazek horní cáry nad
			/// </summary>
			public System.Drawing.Image caraNadHorni
			{
				get { return caraNadHorniCislo.GetObr(); }
			}
			public System.Drawing.Image caraNadProstr
			{
				get { return caraNadProstrCislo.GetObr(); }
			}
			public System.Drawing.Image caraNadDolni
			{
				get { return caraNadDolniCislo.GetObr(); }
			}
			/// <summary>
			/// Cislo obrazku horní cáry nad
			/// </summary>
			public Obrazek caraNadHorniCislo = new Obrazek();
			public Obrazek caraNadProstrCislo = new Obrazek();
			public Obrazek caraNadDolniCislo = new Obrazek();

			public float zoomCarNad = 1;

			[NonSerialized]
			public TranspBarvy transpBarvyNad = new TranspBarvy(TranspBarvy.StylOkna.specVztah);
            public bool nahraditBarvuNad = true;
			public bool kreslitTranspNad = true;
			#endregion

			#region Cara pod
			//cary
			public System.Drawing.Image caraPodHorni
			{
				get { return caraPodHorniCislo.GetObr(); }
			}
			public System.Drawing.Image caraPodProstr
			{
				get { return caraPodProstrCislo.GetObr(); }
			}
			public System.Drawing.Image caraPodDolni
			{
				get { return caraPodDolniCislo.GetObr(); }
			}
			public Obrazek caraPodHorniCislo = new Obrazek();
			public Obrazek caraPodProstrCislo = new Obrazek();
			public Obrazek caraPodDolniCislo = new Obrazek();

			public float zoomCarPod = 1;

			[NonSerialized]
			public TranspBarvy transpBarvyPod = new TranspBarvy(TranspBarvy.StylOkna.jen1Barva);
			public bool kreslitTranspPod = true;
			#endregion

			#region prim - rovn
			public System.Drawing.Image caraRovnLeva
			{
				get { return caraRovnLevaCislo.GetObr(); }
			}
			public System.Drawing.Image caraRovnProstr
			{
				get { return caraRovnProstrCislo.GetObr(); }
			}
			public System.Drawing.Image caraRovnPrava
			{
				get { return caraRovnPravaCislo.GetObr(); }
			}
			public Obrazek caraRovnLevaCislo = new Obrazek();
			public Obrazek caraRovnProstrCislo = new Obrazek();
			public Obrazek caraRovnPravaCislo = new Obrazek();

			public float zoomCarRovn = 1;
			[NonSerialized]
			public TranspBarvy transpBarvyRovn = new TranspBarvy(TranspBarvy.StylOkna.specVztah);
            public bool nahraditBarvuRovn = true;
			public bool kreslitTranspRovn = true;
			#endregion

			#endregion


			#region ISerializable Members
			public SpojCary() { }
			/// <summary>
			/// Some keys do not follow field names. kreslitTranspPod is stored as "kresliTransp",
			/// transpBarvyPod as "transpBarvy", and kreslitTranspNad as "kraslitTranspNad". The
			/// constructor reads exactly these strings, so renaming a key on one side alone breaks
			/// loading.
			/// </summary>
			public void GetObjectData(SerializationInfo serInfo, StreamingContext context)
			{
				serInfo.AddValue("caraNadDolni", caraNadDolniCislo);
				serInfo.AddValue("caraNadHorni", caraNadHorniCislo);
				serInfo.AddValue("caraNadProstr", caraNadProstrCislo);
				serInfo.AddValue("caraPodDolni", caraPodDolniCislo);
				serInfo.AddValue("caraPodHorni", caraPodHorniCislo);
				serInfo.AddValue("caraPodProstr", caraPodProstrCislo);
				serInfo.AddValue("caraRovnLeva", caraRovnLevaCislo);
				serInfo.AddValue("caraRovnPrava", caraRovnPravaCislo);
				serInfo.AddValue("caraRovnProstr", caraRovnProstrCislo);
				serInfo.AddValue("kresliTransp", kreslitTranspPod);
				serInfo.AddValue("mezeraClovekCaraNad", mezeraClovekCaraNad);
				serInfo.AddValue("mezeraClovekCaraPod", mezeraClovekCaraPod);
				serInfo.AddValue("transpBarvy", transpBarvyPod.UlozSer());
				serInfo.AddValue("zoomCarNad", zoomCarNad);
				serInfo.AddValue("zoomCarPod", zoomCarPod);
				serInfo.AddValue("zoomCarRovn", zoomCarRovn);
				serInfo.AddValue("transpBarvyRovn", transpBarvyRovn.UlozSer());
				serInfo.AddValue("nahraditBarvuRovn", nahraditBarvuRovn);
				serInfo.AddValue("kreslitTranspRovn", kreslitTranspRovn);
				serInfo.AddValue("transpBarvyNad", transpBarvyNad.UlozSer());
				serInfo.AddValue("nahraditBarvuNad", nahraditBarvuNad);
				serInfo.AddValue("kraslitTranspNad", kreslitTranspNad);
			}
			/// <summary>
			/// The first block of keys is required. The presence of "nahraditBarvuRovn" then
			/// decides whether the five newer values are read as well.
			/// </summary>
			private SpojCary(SerializationInfo serInfo, StreamingContext context)
			{
				caraNadDolniCislo = getObrazek(serInfo, "caraNadDolni");
				caraNadHorniCislo = getObrazek(serInfo, "caraNadHorni");
				caraNadProstrCislo = getObrazek(serInfo, "caraNadProstr");
				caraPodDolniCislo = getObrazek(serInfo, "caraPodDolni");
				caraPodHorniCislo = getObrazek(serInfo, "caraPodHorni");
				caraPodProstrCislo = getObrazek(serInfo, "caraPodProstr");
				caraRovnLevaCislo = getObrazek(serInfo, "caraRovnLeva");
				caraRovnPravaCislo = getObrazek(serInfo, "caraRovnPrava");
				caraRovnProstrCislo = getObrazek(serInfo, "caraRovnProstr");
				kreslitTranspPod = serInfo.GetBoolean("kresliTransp");
				mezeraClovekCaraNad = serInfo.GetInt32("mezeraClovekCaraNad");
				mezeraClovekCaraPod = serInfo.GetInt32("mezeraClovekCaraPod");
				transpBarvyPod = new TranspBarvy((TranspBarvySer)serInfo.GetValue("transpBarvy", new TranspBarvySer().GetType()));
				zoomCarNad = serInfo.GetSingle("zoomCarNad");
				zoomCarPod = serInfo.GetSingle("zoomCarPod");
				zoomCarRovn = serInfo.GetSingle("zoomCarRovn");

				//rovn
				bool nactenaData = false;
				try
				{
					nahraditBarvuRovn = serInfo.GetBoolean("nahraditBarvuRovn");
					nactenaData = true;
				}
				catch { }
				// When the gate key is absent, transpBarvyRovn, transpBarvyNad, kreslitTranspRovn,
				// kreslitTranspNad and nahraditBarvuNad keep their initializer defaults. When it
				// is present, each of those keys is required, and a missing one throws uncaught.
				if (nactenaData)
				{
					transpBarvyRovn = new TranspBarvy((TranspBarvySer)
					serInfo.GetValue("transpBarvyRovn", new TranspBarvySer().GetType()));
					transpBarvyNad = new TranspBarvy((TranspBarvySer)
					serInfo.GetValue("transpBarvyNad", new TranspBarvySer().GetType()));
					kreslitTranspRovn = serInfo.GetBoolean("kreslitTranspRovn");
					kreslitTranspNad = serInfo.GetBoolean("kraslitTranspNad");
					nahraditBarvuNad = serInfo.GetBoolean("nahraditBarvuNad");
				}
			}

			/// <summary>
			/// The throwaway Obrazek only supplies the type for GetValue; the result is cast to
			/// Obrazek.
			/// </summary>
			Obrazek getObrazek(SerializationInfo serInfo, string nazev)
			{
				return (Obrazek)serInfo.GetValue(nazev, new Obrazek().GetType());
			}
			#endregion
		}
		#endregion


		#region PopisVztahu
		/// <summary>
		/// Nastaveni popisku vztahu - zobrazuju se v nem vztahy, jejich poradi
		/// </summary>
		[Serializable]
		public class PopisVztahu : ISerializable
		{
			#region nastaveni
			/// <summary>
			/// Pouziva Pismo normalni
			/// </summary>
			[NonSerialized]
			public Pismo pismo = new Pismo();

			/// <summary>
			/// Defaults to false when loaded data lacks the key, because the catch below leaves the
			/// field untouched.
			/// </summary>
			public bool nahraditBarvuPisma;
			public int mezeraCaraPodText;
			public int mezeraCaraRovnText;
			#endregion


			#region ISerializable Members

			public PopisVztahu() { }
			public void GetObjectData(SerializationInfo serInfo, StreamingContext context)
			{
				serInfo.AddValue("mezeraCaraPod", mezeraCaraPodText);
				serInfo.AddValue("mezeraCaraRovn", mezeraCaraRovnText);
				serInfo.AddValue("pismoNorm", pismo.UlozSer());
				serInfo.AddValue("nahraditBarvuPisma", nahraditBarvuPisma);
			}
			/// <summary>
			/// Spacing values and the font are required. The try/catch swallows any failure of the
			/// nahraditBarvuPisma read, not only a missing key.
			/// </summary>
			private PopisVztahu(SerializationInfo serInfo, StreamingContext context)
			{
				mezeraCaraPodText = serInfo.GetInt32("mezeraCaraPod");
				mezeraCaraRovnText = serInfo.GetInt32("mezeraCaraRovn");
				pismo = new Pismo((PismoSer)
					serInfo.GetValue("pismoNorm", new PismoSer().GetType()));
				try { nahraditBarvuPisma = serInfo.GetBoolean("nahraditBarvuPisma"); }
				catch { }
			}
			#endregion
		}
		#endregion


		#region VztahKPredkum
		/// <summary>
		/// Nastaveni popisku vztah k predkum - muj bratr, kulata hlava
		/// </summary>
		[Serializable]
		public class VztahKPredkum : ISerializable
		{
			#region nastaveni
			/// <summary>
			/// Pouziva Pismo normalni
			/// </summary>
			[NonSerialized]
			public Pismo pismo = new Pismo();
			public bool nahraditBarvuPisma;
			/// <summary>
			/// These 20 defaults survive loading when "mezeraNahore" is absent, since the whole
			/// gated block is then skipped.
			/// </summary>
			public int mezeraNahore = 20;
			public int mezeraDole = 20;
			public int mezeraMeziTextemAKrajem;

			public bool kresliRam;
			[NonSerialized]
			public Ram ram = new Ram();
			public bool kresliPodklad;
			[NonSerialized]
			public Podklad podklad = new Podklad();
			#endregion

			#region ISerializable Members

			public VztahKPredkum() { }
			public void GetObjectData(SerializationInfo serInfo, StreamingContext context)
			{
				serInfo.AddValue("pismo", pismo.UlozSer());
				serInfo.AddValue("nahraditBarvuPisma", nahraditBarvuPisma);
				serInfo.AddValue("mezeraNahore", mezeraNahore);
				serInfo.AddValue("mezeraDole", mezeraDole);
				serInfo.AddValue("mezeraMeziTextemAKrajem", mezeraMeziTextemAKrajem);
				serInfo.AddValue("kresliRam", kresliRam);
				serInfo.AddValue("ram", ram.UlozSer());
				serInfo.AddValue("kresliPodklad", kresliPodklad);
				serInfo.AddValue("podklad", podklad.UlozSer());
			}
			/// <summary>
			/// Two optional blocks. A successful read of "mezeraNahore" gates pismo, mezeraDole,
			/// kresliRam, ram, kresliPodklad and podklad, which are then required.
			/// </summary>
			private VztahKPredkum(SerializationInfo serInfo, StreamingContext context)
			{
				bool nactenaData = false;
				try
				{
					mezeraNahore = serInfo.GetInt32("mezeraNahore");
					nactenaData = true;
				}
				catch { }

				if (nactenaData)
				{
					pismo = new Pismo((PismoSer)
					serInfo.GetValue("pismo", new PismoSer().GetType()));
					mezeraDole = serInfo.GetInt32("mezeraDole");
					kresliRam = serInfo.GetBoolean("kresliRam");
					ram = new Ram((RamSer)
					serInfo.GetValue("ram", new RamSer().GetType()));
					kresliPodklad = serInfo.GetBoolean("kresliPodklad");
					podklad = new Podklad((PodkladSer)
					serInfo.GetValue("podklad", new PodkladSer().GetType()));
				}
				// nahraditBarvuPisma and mezeraMeziTextemAKrajem share one try. If the first key
				// is missing, the second is never read and both keep their defaults. If only the
				// second is missing, the first is already set and mezeraMeziTextemAKrajem stays 0.
				try
				{
					nahraditBarvuPisma = serInfo.GetBoolean("nahraditBarvuPisma");
					mezeraMeziTextemAKrajem = serInfo.GetInt32("mezeraMeziTextemAKrajem");
				}
				catch { }
			}
			#endregion
		}
		#endregion


		#region SpecVztahy
		/// <summary>
		/// Nastaveni Specialnich vztahu - adoplivni, manzele, nevlastni a podobne
		/// </summary>
		[Serializable]
		public class SpecVztahy : ISerializable
		{
			#region Nastaveni
			/// <summary>
			/// Left, middle and right parts of the special-relation line; the Image properties
			/// below resolve them through GetObr.
			/// </summary>
			public Obrazek caraLevaCislo = new Obrazek();
			public Obrazek caraProstrCislo = new Obrazek();
			public Obrazek caraPravaCislo = new Obrazek();

			public System.Drawing.Image caraLeva
			{
				get { return caraLevaCislo.GetObr(); }
			}
			public System.Drawing.Image caraProstr
			{
				get { return caraProstrCislo.GetObr(); }
			}
			public System.Drawing.Image caraPrava
			{
				get { return caraPravaCislo.GetObr(); }
			}
			public bool kresliTransp = true;
			public bool nahraditBarvu = true;
			[NonSerialized]
			public TranspBarvy transpBarvy = new TranspBarvy(TranspBarvy.StylOkna.specVztah);
			public float zoom = 1;
			public int odsazeniCary;
			public int mezeraObrText;
            public int mezeraTextKraj;
			/// <summary>
			/// Pouziva Pismo normalni
			/// </summary>
			[NonSerialized]
			public Pismo pismo = new Pismo();
			public bool nahraditBarvuPisma = true;
			/// <summary>
			/// Default 100 by 100. It is stored as a Size value and cast back from GetValue on
			/// load.
			/// </summary>
			public Size velIkony = new Size(100, 100);
			public bool kresliRam;
			[NonSerialized]
			public Ram ram = new Ram();
			public bool kresliPodklad;
			/// <summary>
			/// Kresli ram a podklad jen pokud se kresli text s vahou 0 (a tedy nekresli se vaha)
			/// </summary>
			public bool kreslitRamAPodkladJenPodText;
			[NonSerialized]
			public Podklad podklad = new Podklad();
			#endregion

			#region ISerializable Members
			public SpecVztahy() { }
			public void GetObjectData(SerializationInfo serInfo, StreamingContext context)
			{
				serInfo.AddValue("caraLeva", caraLevaCislo);
				serInfo.AddValue("caraPrava", caraPravaCislo);
				serInfo.AddValue("caraProstr", caraProstrCislo);
				serInfo.AddValue("kresliPodklad", kresliPodklad);
				serInfo.AddValue("kresliRam", kresliRam);
				// Stored under the shorter key "kresliRamAPodkladJen", which the constructor reads
				// back.
				serInfo.AddValue("kresliRamAPodkladJen", kreslitRamAPodkladJenPodText);
				serInfo.AddValue("kresliTransp", kresliTransp);
				serInfo.AddValue("mezeraObrText", mezeraObrText);
				serInfo.AddValue("nahraditBarvu", nahraditBarvu);
				serInfo.AddValue("odsazeniCary", odsazeniCary);
				serInfo.AddValue("mezeraTextKraj", mezeraTextKraj);
				serInfo.AddValue("pismo", pismo.UlozSer());
				serInfo.AddValue("nahraditBarvuPisma", nahraditBarvuPisma);
				serInfo.AddValue("podklad", podklad.UlozSer());
				serInfo.AddValue("ram", ram.UlozSer());
				serInfo.AddValue("transpBarvy", transpBarvy.UlozSer());
				serInfo.AddValue("velIkony", velIkony);
				serInfo.AddValue("zoom", zoom);
			}
			/// <summary>
			/// All keys before the try are required. Field initializers run first, so the optional
			/// values start from their defaults.
			/// </summary>
			private SpecVztahy(SerializationInfo serInfo, StreamingContext context)
			{
				caraLevaCislo = getObrazek(serInfo, "caraLeva");
				caraPravaCislo = getObrazek(serInfo, "caraPrava");
				caraProstrCislo = getObrazek(serInfo, "caraProstr");
				kresliPodklad = serInfo.GetBoolean("kresliPodklad");
				kresliRam = serInfo.GetBoolean("kresliRam");
				kreslitRamAPodkladJenPodText = serInfo.GetBoolean("kresliRamAPodkladJen");
				kresliTransp = serInfo.GetBoolean("kresliTransp");
				mezeraObrText = serInfo.GetInt32("mezeraObrText");
				nahraditBarvu = serInfo.GetBoolean("nahraditBarvu");
				odsazeniCary = serInfo.GetInt32("odsazeniCary");
				pismo = new Pismo((PismoSer)
					serInfo.GetValue("pismo", new PismoSer().GetType()));
				podklad = new Podklad((PodkladSer)
					serInfo.GetValue("podklad", new PodkladSer().GetType()));
				ram = new Ram((RamSer)
					serInfo.GetValue("ram", new RamSer().GetType()));
				transpBarvy = new TranspBarvy((TranspBarvySer)
					serInfo.GetValue("transpBarvy", new TranspBarvySer().GetType()));
				velIkony = (Size)
					serInfo.GetValue("velIkony", new Size().GetType());
				zoom = serInfo.GetSingle("zoom");
				//verze 1.1a1.0
				try
				{
					// If "mezeraTextKraj" is missing, the throw skips the next line too, so
					// nahraditBarvuPisma keeps its initializer value true even when its own key is
					// present.
					mezeraTextKraj = serInfo.GetInt32("mezeraTextKraj");
					nahraditBarvuPisma = serInfo.GetBoolean("nahraditBarvuPisma");
				}
				catch { }
			}
			Obrazek getObrazek(SerializationInfo serInfo, string nazev)
			{
				return (Obrazek)serInfo.GetValue(nazev, new Obrazek().GetType());
			}
			#endregion
		}
		#endregion


		#region Pozadi
		/// <summary>
		/// Nastaveni pozadi - podklad, ram  celeho rodokmenu
		/// </summary>
		[Serializable]
		public class Pozadi : ISerializable
		{
			#region Nastaveni
			/// <summary>
			/// Ram okolo celeho rodokmenu - ram stranky
			/// </summary>
			public bool kresliRam;
			[NonSerialized]
			public Ram ram = new Ram();
			/// <summary>
			/// Podklad celeho oblasti rodokmenu - podklad stranky
			/// </summary>
			public bool kresliPodklad;
			[NonSerialized]
			public Podklad podklad = new Podklad();

			/// <summary>
			/// Vypsat na ctverecku nadpis
			/// </summary>
			public bool vypsatNadpis = true;
			public bool kresliPodkladPisma;
			public bool kresliRamPisma;
			public int mezeraTextRamPisma;
			/// <summary>
			/// Pouziva Pismo normalni
			/// </summary>
			public Pismo pismoNadpisu = new Pismo();
			/// <summary>
			/// Podklad pro text na platnu - nadpis rodu, nez se zacne kreslit
			/// </summary>
			public Podklad podkladPisma = new Podklad();
			/// <summary>
			/// Ram pro text na platnu - nadpis rodu nez se zacne kreslit
			/// </summary>
			public Ram ramPisma = new Ram();
			/// <summary>
			/// Defaults of 60, 60 and 100 remain when the heading block is skipped on load.
			/// </summary>
			public int mezeraNadNadpisem = 60;
            public int mezeraPodNadpisem = 60;
            public int mezeraNaKraji = 100;
            #endregion


            #region ISerializable Members
            public Pozadi() { }
			public void GetObjectData(SerializationInfo serInfo, StreamingContext context)
			{
				serInfo.AddValue("kresliPodklad", kresliPodklad);
				serInfo.AddValue("kresliRam", kresliRam);
				serInfo.AddValue("podklad", podklad.UlozSer());
				serInfo.AddValue("ram", ram.UlozSer());
				serInfo.AddValue("vypsatNadpis", vypsatNadpis);
				serInfo.AddValue("pismoNadpisu", pismoNadpisu.UlozSer());
				serInfo.AddValue("podkladPisma", podkladPisma.UlozSer());
				serInfo.AddValue("kresliPodkladPisma", kresliPodkladPisma);
				serInfo.AddValue("ramPisma", ramPisma.UlozSer());
				serInfo.AddValue("kresliRamPisma", kresliRamPisma);
				serInfo.AddValue("mezeraTextRamPisma", mezeraTextRamPisma);
				serInfo.AddValue("mezeraNadNadpisem", mezeraNadNadpisem);
				serInfo.AddValue("mezeraPodNadpisem", mezeraPodNadpisem);
				serInfo.AddValue("mezeraNaKraji", mezeraNaKraji);
			}
			/// <summary>
			/// Frame and background are always read. A successful "vypsatNadpis" read gates the
			/// heading font, background, frame, flags and the three spacings, each of which is then
			/// required.
			/// </summary>
			private Pozadi(SerializationInfo serInfo, StreamingContext context)
			{
				kresliPodklad = serInfo.GetBoolean("kresliPodklad");
				kresliRam = serInfo.GetBoolean("kresliRam");
				podklad = new Podklad((PodkladSer)
					serInfo.GetValue("podklad", new PodkladSer().GetType()));
				ram = new Ram((RamSer)
					serInfo.GetValue("ram", new RamSer().GetType()));

				//sem je posbirano vse z ver 1.0
				bool nactenaData = false;
				try { vypsatNadpis = serInfo.GetBoolean("vypsatNadpis"); nactenaData = true; }
				catch { }
				// If vypsatNadpis could not be read, it stays true and the heading objects keep
				// their initializer instances.
				if (nactenaData)
				{
					pismoNadpisu = new Pismo((PismoSer)
					serInfo.GetValue("pismoNadpisu", new PismoSer().GetType()));
					podkladPisma = new Podklad((PodkladSer)
					serInfo.GetValue("podkladPisma", new PodkladSer().GetType()));
					ramPisma = new Ram((RamSer)
					serInfo.GetValue("ramPisma", new RamSer().GetType()));
					kresliPodkladPisma = serInfo.GetBoolean("kresliPodkladPisma");
					kresliRamPisma = serInfo.GetBoolean("kresliRamPisma");
					mezeraTextRamPisma = serInfo.GetInt32("mezeraTextRamPisma");
					mezeraNadNadpisem = serInfo.GetInt32("mezeraNadNadpisem");
					mezeraPodNadpisem = serInfo.GetInt32("mezeraPodNadpisem");
					mezeraNaKraji = serInfo.GetInt32("mezeraNaKraji");
				}
			}
			#endregion
		}
		#endregion
	}

	#region Tridy pro serzernizaci schemat nastaveni vystupu
	/// <summary>
	/// A saved output-settings scheme. It has no ISerializable, so the formatter stores its fields
	/// directly, and each group field goes through that group's own GetObjectData. SerZpetne copies
	/// the contents into the form.
	/// </summary>
	[Serializable]
	public class SerNastaveni
	{
		public NastaveniGrafickehoVystupu.ZnakOsoby znakOsoby;
		public NastaveniGrafickehoVystupu.Popisky popisky;
		public NastaveniGrafickehoVystupu.SpojCary spojCary;
		public NastaveniGrafickehoVystupu.PopisVztahu popisVztahu;
		public NastaveniGrafickehoVystupu.SpecVztahy specVztahy;
		public NastaveniGrafickehoVystupu.VztahKPredkum vztahyKPredkum;
		public NastaveniGrafickehoVystupu.Pozadi pozadi;
		/// <summary>
		/// Nazev schematu nastaveni
		/// </summary>
		public string nazev;
		/// <summary>
		/// Popis schematu nastaveni
		/// </summary>
		public string popis;

		/// <summary>
		/// cislo obrazku nahledu nastaveni
		/// </summary>
		public Obrazek nahledCislo;

		/// <summary>
		/// Copied into the form's systemovy field by SerZpetne along with the rest of the scheme.
		/// </summary>
		public bool systemovy;
	}
	#endregion
}
