// Stand-in for the IsoNames package (not served here): the country name of a two-letter ISO
// 3166 code, from the runtime's own region data. The runtime gives one display language for all
// cultures, so the culture argument does not change the name here.
using System.Globalization;

namespace IsoNames
{
    public static class CountryNames
    {
        public static string GetName(CultureInfo culture, string code)
        {
            return new RegionInfo(code).DisplayName;
        }
    }
}
