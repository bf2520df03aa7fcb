/*
 * Upgrades an executable's .config file in numbered steps. UpdateConfig reads the "ConfigVersion"
 * app setting through ConfigurationManager, then runs each step from that version up to
 * CurrentVersion. The only step, from 0, edits the raw XML with LINQ to XML to rewrite the address
 * of one named WCF client endpoint, saves it, and only then records version 1 through
 * ConfigurationManager. The XML save has to come first so that SetVersion reopens a file that
 * already holds the edit, and its own save keeps it.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;

namespace FentaRia
{
    class FentaRia
    {
        private string exeFilename;
        /// <summary>
        /// The version this tool upgrades to; UpdateConfig runs a step for every version below it.
        /// </summary>
        private const int CurrentVersion = 1;

        public FentaRia(string Filename)
        {
            exeFilename = Filename;
        }

        private void UpdateVersion0()
        {
            // The version stays 0 when the endpoint or its address is not found, so the step is
            // tried again on the next run.
            if (checkVersion0())
                SetVersion(1);
        }

        private bool checkVersion0()
        {
            // ConfigurationManager.OpenExeConfiguration resolves the same file, the executable
            // path plus ".config".
            var filepath = exeFilename + ".config";
            XDocument xdoc = XDocument.Load(filepath);
            var Q1 =
                xdoc.Root.Descendants("system.serviceModel")
                .Select(x => x);

            //check for binding old->new
            if (Q1.Count() == 0)
                return false;

            var Q2 =
                Q1.First().Descendants("client")
                .Select(x => x);

            if (Q2.Count() == 0)
                return false;

            var q = Q2.First().Descendants("endpoint")
            .Where(x => (string)x.Attribute("name") == "BasicHttpBinding_IJalleNexLicenseService");
            if( q.Count() == 0)
                return false;

            var nameQ = 
                q.First().Attributes("address")
                .Select(x => x);

            if (nameQ.Count() == 0)
                return false;

            // Returning only after Save lets the caller record the new version once the edit is on
            // disk.
            nameQ.First().Value = "http://licenses.example:8000/licensing";
            xdoc.Save(filepath);
            return true;
        }

        private int GetVersion()
        {
            Configuration config;
            string cvn=null;

            try
            {
                config = ConfigurationManager.OpenExeConfiguration(exeFilename);
            }
            catch (ConfigurationErrorsException bad)
            {
                Console.WriteLine("\n -------");
                Console.WriteLine(bad.BareMessage);
                Console.WriteLine("------- /n");
                return 1000;   //high number so we will not update anything
            }

            foreach (KeyValueConfigurationElement kv in config.AppSettings.Settings)
            {
                if (kv.Key == "ConfigVersion")
                {
                    cvn = kv.Value;
                    break;
                }
            }

            int i;
            // A missing key leaves cvn null, and a non-numeric value fails to parse; both give 0,
            // so the file is treated as never upgraded.
            int.TryParse(cvn, out i);
            return i;
        }

        private void SetVersion(int version)
        {
            Configuration config;
            KeyValueConfigurationElement CofigVersionElement = null;
            config = ConfigurationManager.OpenExeConfiguration(exeFilename);

            foreach (KeyValueConfigurationElement kv in config.AppSettings.Settings)
            {
                if (kv.Key == "ConfigVersion")
                {
                    CofigVersionElement = kv;
                    break;
                }
            }

            // Files without the key get it added, so later runs read the stored version.
            if (CofigVersionElement == null)
            {
                CofigVersionElement = new KeyValueConfigurationElement("ConfigVersion", "");
                config.AppSettings.Settings.Add(CofigVersionElement);
            }

            CofigVersionElement.Value = version.ToString();
            // Minimal mode writes back only the settings that changed.
            config.Save(ConfigurationSaveMode.Minimal);
        }

        public void UpdateConfig()
        {
            int cn = GetVersion();
            // A file at version 0 with CurrentVersion 1 runs one pass, with updateFrom 0. A file
            // already at 1, or the 1000 returned after a load error, runs none.
            for (int updateFrom = cn; updateFrom < CurrentVersion; updateFrom++)
            {
                if (updateFrom == 0)
                    UpdateVersion0();
            }
        }
    }
}
