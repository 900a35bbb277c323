/*
 * Checks a remote text file for a newer release and keeps its details in static fields. Reading
 * isUpgrage fetches the file, splits it into version, description, info URL and download URL, and
 * exposes them through the read-only properties. The caller must set currentVerison and
 * BuildArchitecture first.
 */
using System;
using System.Linq;

namespace pickle.core.tools
{
    public static class update
    {
        private static string pLatestVerison;
        private static string pInfoURL;
        private static string pDownloadURL;
        private static string pDecription;
        public static string currentVerison;
        public static string BuildArchitecture;

        /// <summary>
        /// Each read makes a web request. A missing reply, or one without exactly four
        /// '|'-separated fields, returns false and leaves the earlier values. Otherwise the fields
        /// are stored even when no upgrade is needed.
        /// </summary>
        public static bool isUpgrage
        {
            get
            {
                string reply = utils.ReadWebResource(utils.Setting("UpdateURL", "http://updates.example/downloads/picklever.txt"));

                if (reply == null) return false;

                var vals = reply.Split('|');

                if (vals.Count() != 4) return false;

                pLatestVerison = vals[0];
                pDecription = vals[1];
                pInfoURL = vals[2];
                pDownloadURL = vals[3];

                //If we are using 64 bit then set download appropriately
                if (BuildArchitecture.Contains("64"))
                {                   
                    // Every ".exe" in the URL is replaced; for example, pickle.exe becomes
                    // pickle-x64.exe.
                    pDownloadURL = pDownloadURL.Replace(".exe", "-x64.exe");  
                }

                if (!NeedsUpgrade(currentVerison ,vals[0])) return false ;

                return true;
            }

        }

        private static bool NeedsUpgrade(string currentVer,string availableVer)
        {
            var curVerParts = currentVer.Split('.');
            var avlVerParts = availableVer.Split('.');

            if (curVerParts.Count() != 4) return false;
            if (avlVerParts.Count() != 4) return false;

            try
            {
                var curVal = Convert.ToInt64(curVerParts[0]) * 1000000000 + Convert.ToInt64(curVerParts[1]) * 1000000 + Convert.ToInt64(curVerParts[2]) * 1000 + Convert.ToInt64(curVerParts[3]);
                var avlVal = Convert.ToInt64(avlVerParts[0]) * 1000000000 + Convert.ToInt64(avlVerParts[1]) * 1000000 + Convert.ToInt64(avlVerParts[2]) * 1000 + Convert.ToInt64(avlVerParts[3]);
            
                return (curVal<avlVal);
            }
            catch (Exception)
            {
                return false;
            }
        }

      

        public static string Version { get { return pLatestVerison; } }
        public static string Description { get { return pDecription; } }
        public static string URL { get { return pDownloadURL; } }
        public static string InfoURL { get { return pInfoURL; } }

    }
}
