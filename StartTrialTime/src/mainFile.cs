/*
 * Records the current time, as a tick count, in a machine-wide registry value on the first run
 * only.
 */
using System;
using Microsoft.Win32;

namespace StartTrialTime
{
    class mainFile
    {
        static void Main()
        {
            // Any failure, such as lacking rights to write the key, is silently ignored.
            try
            {
                RegistryKey root = Registry.LocalMachine.CreateSubKey(@"Software\VM\RP2");
                // An existing value is left untouched, so the earliest recorded time persists
                // across runs.
                if (root.GetValue("zt") == null)
                {
                    root.SetValue("zt", DateTime.Now.Ticks.ToString());
                }
            }
            catch { }
        }
    }
}
