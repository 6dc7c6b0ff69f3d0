using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace Rodokmen2
{
    // Uloží do registru nastavení zvolené pro export schematu
    public class NastaveniExportu
    {
        public bool normalne;
        public bool doplnitNadpis = true;        // Zda se v exportu bude nadpis

        public int okraj = 150;
        public NastaveniGrafickehoVystupu nastavGrafSchematu;
        public int cisloGrafSchematu;

        // Uloží hodnoty do registru
        public void UlozDoRegistru(RegistryKey klic)
        {
            klic.SetValue("normalne", normalne); 
            klic.SetValue("doplnitNadpis", doplnitNadpis); 
            klic.SetValue("okraj", okraj);
            klic.SetValue("cisloGrafSchematu", cisloGrafSchematu);
        }

        // Načte hodnoty z registru
        public void NactiZRegistru(RegistryKey klic)
        {
            // Only the exact string "True" reads as true; anything else reads as false.
            normalne = ((string)klic.GetValue("normalne") == true.ToString()) ? true : false;
            doplnitNadpis = ((string)klic.GetValue("doplnitNadpis") == true.ToString()) ? true : false;
            // Both ints must already exist as numbers, or the cast throws.
            okraj = (int)klic.GetValue("okraj");
            cisloGrafSchematu = (int)klic.GetValue("cisloGrafSchematu");
        }
    }
}
