/*
 * Models the delivery services as a dictionary from the service enum to its setting. The entries
 * are stored in the string setting setZustellSettings, one line per service, with service name,
 * SignAlways and client path separated by tabs. LoadDefaults gives one fresh entry per enum value,
 * while LoadSettings gives only the stored ones. SaveSettings overwrites the stored string with
 * the current entries and saves all settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace eRechnung_3_0
{
    /// <summary>
    /// One delivery service (eZustellung) and the client program that takes the invoice.
    /// </summary>
    public class ZustellSetting
    {
        public enum Zustelldienst { BRZ, hpcDual, meinBrief }

        public Zustelldienst Dienst;
        /// <summary>
        /// Each setting gets its own blank 100 by 70 bitmap; the image is not part of the saved
        /// line.
        /// </summary>
        public Image Image = new Bitmap(100, 70);
        public bool SignAlways;
        public string ClientPath = "";
    }

    /// <summary>
    /// Delivery services keyed by service; the configured ones are kept in the settings, one line
    /// each: service, "always sign", client program.
    /// </summary>
    public class ZustellSettings : Dictionary<ZustellSetting.Zustelldienst, ZustellSetting>
    {
        public static ZustellSettings LoadDefaults()
        {
            ZustellSettings zss = new ZustellSettings();
            foreach (ZustellSetting.Zustelldienst zd in Enum.GetValues(typeof(ZustellSetting.Zustelldienst)))
            {
                zss[zd] = new ZustellSetting() { Dienst = zd };
            }
            return zss;
        }

        public static ZustellSettings LoadSettings()
        {
            ZustellSettings zss = new ZustellSettings();
            foreach (string line in Properties.Settings.Default.setZustellSettings.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // E.g. "BRZ\tTrue\tC:\client.exe" gives Dienst BRZ, SignAlways true, ClientPath
                // C:\client.exe; a later line for the same service replaces the earlier one.
                string[] fields = line.Split('\t');
                ZustellSetting zs = new ZustellSetting()
                {
                    Dienst = (ZustellSetting.Zustelldienst)Enum.Parse(typeof(ZustellSetting.Zustelldienst), fields[0]),
                    SignAlways = bool.Parse(fields[1]),
                    ClientPath = fields[2]
                };
                zss[zs.Dienst] = zs;
            }
            return zss;
        }

        public void SaveSettings()
        {
            List<string> lines = new List<string>();
            foreach (ZustellSetting zs in Values)
            {
                lines.Add(zs.Dienst + "\t" + zs.SignAlways + "\t" + zs.ClientPath);
            }
            Properties.Settings.Default.setZustellSettings = string.Join("\n", lines);
            Properties.Settings.Default.Save();
        }
    }
}
