/*
 * Turns a role-lookup XML reply into the hentRoller grunndata tree and answers questions about it.
 * DeserializeXml parses the string and stores the root through SetXmlDeserializedResult. The
 * GrunnData property casts that stored value back, so DeserializeXml must run before GetValue
 * reads anything. GetValue answers only RevisorNavn, and only when IsSuccess holds; any other
 * request or failure returns null.
 */
using System;
using eDocument.ValnoTec.Data;
using eDocument.ValnoTec.Schemes.hentRoller;
using System.IO;
using System.Xml.Serialization;
using log4net;

namespace eDocument.ValnoTec.Schemes
{
    [Serializable]
    public class HentRollerWebMethodResult : WebMethodResult
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(HentRollerWebMethodResult));

        /// <summary>
        /// Casts whatever SetXmlDeserializedResult stored, so it only works after a hentRoller
        /// reply has been deserialized.
        /// </summary>
        private grunndata GrunnData
        {
            get { return (grunndata)XmlDeserializedResult; }
        }

        public HentRollerWebMethodResult()
        {
        }

        protected override void DeserializeXml(string xml)
        {
            var reader = new StringReader(xml);
            var serializer = new XmlSerializer(typeof(grunndata));
            var receipt = (grunndata)serializer.Deserialize(reader);
            SetXmlDeserializedResult(receipt);
        }

        public override string GetValue(Informations information)
        {
            string informationValue = null;

            if (IsSuccess)
            {
                try
                {
                    if (information == Informations.RevisorNavn)
                    {
                        informationValue = GetRevisorNavn();
                    }
                }
                catch (System.Exception ex)
                {
                    // A missing melding or any other error while walking the tree is logged as a
                    // warning, and null is returned.
                    log.Warn(ex.Message, ex);
                }
            }

            return informationValue;
        }

        private string GetRevisorNavn()
        {
            if (GrunnData.melding.revisor != null && GrunnData.melding.revisor.Length > 0)
            {
                foreach (var samendring in GrunnData.melding.revisor)
                {
                    foreach (var rolle in samendring.rolle)
                    {
                        // Within one rolle, enhet wins. When the enhet array exists, person is
                        // never looked at, even if every navn1 is empty, and the loop moves on to
                        // the next rolle.
                        if (rolle.enhet != null)
                        {
                            foreach (var enhet in rolle.enhet)
                            {
                                if (!String.IsNullOrEmpty(enhet.navn1))
                                {
                                    return enhet.navn1;
                                }
                            }
                        }
                        else if (rolle.person != null)
                        {
                            foreach (var navn in rolle.person)
                            {
                                // Returns the first person at once as first name, a space, then
                                // surname. A null part formats as empty, so fornavn "A" with a
                                // null slektsnavn gives "A ".
                                return String.Format("{0} {1}", navn.fornavn, navn.slektsnavn);
                            }
                        }
                    }
                }
            }

            return null;
        }
    }
}
