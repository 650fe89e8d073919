using System.Collections.Generic;
using System.Globalization;

namespace eDocument.Integration.Dsf.Freg
{
    /// <summary>
    /// Code tables for values the register returns: its three-letter country codes mapped to the
    /// two-letter codes country names are looked up by, and the DSF code of a marital status.
    /// </summary>
    public class FregValue
    {
        public Dictionary<string, string> CountryCodesMapping { get; } = new Dictionary<string, string>();

        /// <summary>Fills CountryCodesMapping (ISO 3166 alpha-3 to alpha-2) from the regions the runtime knows.</summary>
        public void Countries()
        {
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                RegionInfo region;
                try
                {
                    region = new RegionInfo(culture.Name);
                }
                catch (System.ArgumentException)
                {
                    continue;
                }
                CountryCodesMapping[region.ThreeLetterISORegionName] = region.TwoLetterISORegionName;
            }
        }

        /// <summary>
        /// The DSF marital-status code of a register value: 1 unmarried, 2 married, 3 widowed,
        /// 4 divorced, 5 separated, 6 registered partner, 7 separated partner, 8 divorced partner,
        /// 9 surviving partner; an unknown or missing status gives "".
        /// </summary>
        public static string Sivilstandkode(string sivilstand)
        {
            switch (sivilstand)
            {
                case "ugift": return "1";
                case "gift": return "2";
                case "enkeEllerEnkemann": return "3";
                case "skilt": return "4";
                case "separert": return "5";
                case "registrertPartner": return "6";
                case "separertPartner": return "7";
                case "skiltPartner": return "8";
                case "gjenlevendePartner": return "9";
                default: return "";
            }
        }
    }
}
