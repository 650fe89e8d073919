/*
 * Replaces the ZipCode table with a list read from the URL in the PostenEpabUrl setting.
 * RetrieveZipCodes reads it as CSV into XML with ZipCodes/ZipCode elements. PersistZipCodes
 * removes every existing row and adds the new ones in a single SaveChanges, with recased city
 * names. UpdateZipCodes logs success or any exception and does not rethrow, so callers never see a
 * failure.
 */
using System;
using System.Text;
using System.Xml;
using eDocument.Api.Common;
using eDocument.Model;
using Microsoft.Xml;

namespace eDocument.Server.BLL
{
    public class ZipCodeService : IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IDbFactory _dbFactory;

        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(ZipCodeService));

        public ZipCodeService(IConfigurationSettings configurationSettings, IDbFactory dbFactory)
        {
            _configurationSettings = configurationSettings;
            _dbFactory = dbFactory;
        }

        public void UpdateZipCodes()
        {
            try
            {
                XmlDocument xmlDocument = RetrieveZipCodes();
                PersistZipCodes(xmlDocument);
                LogSuccess();
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        private XmlDocument RetrieveZipCodes()
        {
            var xmlDocument = new XmlDocument();
            // The source has no header row, so the five column names are assigned in order. Each
            // row becomes a ZipCode element with one child element per column under the ZipCodes
            // root.
            var fileReader = new XmlCsvReader(_configurationSettings.PostenEpabUrl, xmlDocument.NameTable);
            fileReader.FirstRowHasColumnNames = false;
            fileReader.ColumnNames = new string[] { "ZipCode", "City", "KommuneNummer", "KommuneNavn", "Type" };
            fileReader.RootName = "ZipCodes";
            fileReader.RowName = "ZipCode";
            xmlDocument.Load(fileReader);
            // The declaration is placed before the root after loading; it affects only how the
            // document would be serialized.
            xmlDocument.InsertBefore(xmlDocument.CreateXmlDeclaration("1.0", "ISO-8859-1", "yes"), xmlDocument.FirstChild);
            return xmlDocument;
        }

        private void PersistZipCodes(XmlDocument xmlDocument)
        {
            XmlNodeList nodes = xmlDocument.SelectNodes("ZipCodes/ZipCode");
            // An empty result returns before any rows are removed, so the existing table stays as
            // it was.
            if (nodes == null || nodes.Count == 0)
            {
                Log.ErrorFormat("ZipCodeService failed. No zip codes returned from Bring.");
                return;
            }

            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // Removals and additions stay pending until the single SaveChanges call below, so
                // nothing reaches the database before then.
                foreach (global::eDocument.Model.ZipCode zipCode in context.ZipCodes)
                {
                    context.ZipCodes.Remove(zipCode);
                }

                foreach (XmlElement node in nodes)
                {
                    var zipCodeEntity = new global::eDocument.Model.ZipCode();
                    // Missing child elements are stored as empty strings through GetElementValue.
                    zipCodeEntity.Postnr = GetElementValue(node, "ZipCode");
                    zipCodeEntity.City = ChangeCase(GetElementValue(node, "City"));
                    zipCodeEntity.KommuneNummer = GetElementValue(node, "KommuneNummer");
                    zipCodeEntity.KommuneNavn = GetElementValue(node, "KommuneNavn");
                    zipCodeEntity.Type = GetElementValue(node, "Type");
                    context.ZipCodes.Add(zipCodeEntity);
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// The first pass splits on spaces. Two listed words are lowercased whole, longer words
        /// keep their first character and lowercase the rest, and single characters stay as they
        /// are. The second pass runs only if a hyphen is present: in each hyphen part longer than
        /// one character, the first character is uppercased and the rest lowercased. For example,
        /// "MØLNLYCKE-KÅHÖG" becomes "Mølnlycke-kåhög" after the first pass and "Mølnlycke-Kåhög"
        /// after the second. An empty name comes back as an empty string.
        /// </summary>
        private string ChangeCase(string city)
        {
            //Change names to: Malmö
            var sb = new StringBuilder();
            string[] splitCityName = city.Split(' ');
            foreach (string item in splitCityName)
            {
                var itemToUse = item;

                //Check for single character cities.
                if (item.ToUpper() == "I" || item.ToUpper() == "P?")
                    itemToUse = item.ToLower();
                else if (item.Length > 1)
                {
                    itemToUse = item.ToLower();
                    itemToUse = item.Substring(0, 1) + itemToUse.Substring(1, itemToUse.Length - 1);
                }
                else
                {
                    //Single characters are kept as they are (e.g. 'E 6').
                }
                sb.Append(itemToUse);
                sb.Append(" ");
            }
            //Remove last space, if existing.
            sb.Remove(sb.Length - 1, 1);

            string value = sb.ToString();
            //Change names to: Mölnlycke-Kåhög or Mölnlycke Kåhög
            var result = new StringBuilder();
            //add support for hyphens
            splitCityName = value.Split('-');
            // Because the second pass lowercases a whole part, a word after a space in the same
            // part loses its capital: "NEDRE-ØVRE BY" ends as "Nedre-Øvre by".
            if (splitCityName.Length > 1)
            {
                foreach (string item in splitCityName)
                {
                    var itemToUse = item;
                    if (item.Length > 1)
                    {
                        itemToUse = item.ToLower();
                        itemToUse = item.Substring(0, 1).ToUpper() + itemToUse.Substring(1, itemToUse.Length - 1);
                    }
                    else
                    {
                    }
                    result.Append(itemToUse);
                    result.Append("-");
                }
                //Remove last hyphen.
                result.Remove(result.Length - 1, 1);
                return result.ToString();
            }
            else
            {
                return sb.ToString();
            }
        }

        private string GetElementValue(XmlElement xmlElement, string elementName)
        {
            // The relative XPath selects a direct child element by name; when it is missing, an
            // empty string is returned instead of null.
            XmlNode node = xmlElement.SelectSingleNode(elementName);
            if (node != null)
            {
                return node.InnerText;
            }
            return "";
        }

        private void LogSuccess()
        {
            Log.Info("ZipCodeService successfully updated the ZipCode table.");
        }

        private void LogError(Exception ex)
        {
            // The exception is logged with its message and stack trace instead of being rethrown.
            Log.Error("ZipCodeService failed to update the ZipCode table: " + ex.Message, ex);
        }

    }
}
