/*
 * Fetches register data for one organisation number from the ValnoTec web service and turns each
 * XML reply into the matching Schemes grunndata object tree. Every public Hent method follows the
 * same path. It creates a fresh ErFrService proxy, calls the remote method with username, password
 * and orgNo, and loads the returned string into an XmlDocument. It then checks hovedStatus through
 * IsSuccess and throws the exception from BuildException on failure; otherwise it deserializes the
 * same raw string with XmlSerializer. No state is shared between calls, so the methods can be
 * called in any order, and each logs any error under its own name and rethrows it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using eDocument.ValnoTec.Schemes;
using log4net;
using eDocument.ValnoTec.no.valnotec.ws;

namespace eDocument.ValnoTec
{
    public class Service
    {
        /// <summary>
        /// The logger is named after EnhetsregisteretService's full type name, not this class, so
        /// entries from these methods appear under that name.
        /// </summary>
        [NonSerialized]
        private static ILog log = LogManager.GetLogger(typeof(EnhetsregisteretService).FullName);

        /// <summary>
        /// Reachable only through the obsolete Secure property. No method here reads it, so its
        /// value never changes how a request is sent.
        /// </summary>
        [Obsolete("The un-encrypted solution is removed from Enhetsregisteret (http://www.valnotec.no/samordning/grunndata/endringslogg.html). Setting this value has no effect, as the communication will always be encrypted anyway.")]
        private bool secure;

        /// <summary>
        /// The Obsolete attribute has its error flag set to true, so any code that reads or writes
        /// this property fails to compile.
        /// </summary>
        [Obsolete("The un-encrypted solution is removed from Enhetsregisteret (http://www.valnotec.no/samordning/grunndata/endringslogg.html). Setting this value has no effect, as the communication will always be encrypted anyway.", true)]
        public bool Secure
        {
            get { return secure; }
            set { secure = value; }
        }

        /// <summary>
        /// Also a compile error to call, which leaves the parameterless constructor as the only
        /// usable one.
        /// </summary>
        [Obsolete("The un-encrypted solution is removed from Enhetsregisteret (http://www.valnotec.no/samordning/grunndata/endringslogg.html). Setting this value has no effect, as the communication will always be encrypted anyway. Use the default constructor instead.", true)]
        public Service(bool secure)
        {
        }

        public Service()
        {
        }

        /// <summary>
        /// Returns the deserialized reply, or throws when hovedStatus is not "0". The XML is parsed
        /// twice: once into an XmlDocument for the status check, and once by XmlSerializer from the
        /// original string. The status must be known before the object tree is built.
        /// </summary>
        public Schemes.hentBasisData.grunndata HentBasisData(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                string xml = webservice.hentBasisdata(username, password, orgNo);
                var xmlDocument = new XmlDocument();
                // With a null XmlResolver, LoadXml does not fetch external DTDs or entities that
                // the reply refers to, so parsing uses only the returned string.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                // A status other than "0" becomes the exception built from the reply's status
                // elements, which the catch below logs and rethrows.
                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                // The only serializer in this class given a default namespace argument
                // ("hentBasisData"). The other fetches pass the type alone.
                var serializer = new XmlSerializer(typeof(Schemes.hentBasisData.grunndata), "hentBasisData");
                var result = (Schemes.hentBasisData.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                // Every failure passes through here: proxy or network errors, malformed XML, a
                // missing status node, the status exception itself and deserialization errors. The
                // bare throw keeps the original stack trace.
                log.Error("Error in HentBasisData(): " + ex.Message, ex);
                throw;
            }
        }

        public Schemes.hentBasisDataMini.grunndata HentBasisDataMini(string username, string password, string orgNo)
        {
            // Passes throwException as true, so this overload throws on a non-zero status like the
            // other fetches.
            return HentBasisDataMini(username, password, orgNo, true);
        }

        /// <summary>
        /// With throwException false, a non-zero hovedStatus returns null instead of throwing.
        /// Transport, parse and deserialization errors are still logged and rethrown either way.
        /// </summary>
        public Schemes.hentBasisDataMini.grunndata HentBasisDataMini(string username, string password, string orgNo, bool throwException)
        {
            try
            {
                // Starts as null, so a failed status with throwException false falls through to
                // return null.
                Schemes.hentBasisDataMini.grunndata result = null;
                var webservice = GetGrunndataWebService();
                string xml = webservice.hentBasisdataMini(username, password, orgNo);
                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    if (throwException)
                    {
                        throw BuildException(xmlDocument);
                    }
                }
                else
                {
                    var reader = new StringReader(xml);
                    var serializer = new XmlSerializer(typeof(Schemes.hentBasisDataMini.grunndata));
                    result = (Schemes.hentBasisDataMini.grunndata)serializer.Deserialize(reader);
                }
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentBasisDataMini(): " + ex.Message, ex);
                throw;
            }
        }

        public Schemes.hentRoller.grunndata HentRoller(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                // The reply arrives as a raw XML string and is typed as hentRoller grunndata, the
                // same type HentRollerWebMethodResult deserializes.
                string xml = webservice.hentRoller(username, password, orgNo);
                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;

                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                var serializer = new XmlSerializer(typeof(Schemes.hentRoller.grunndata));
                var result = (Schemes.hentRoller.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentRoller(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Same fetch, check and deserialize path as HentRoller. The result's melding holds the
        /// prokura and signatur lists.
        /// </summary>
        public Schemes.hentProkuraSignatur.grunndata HentProkuraSignatur(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                string xml = webservice.hentProkuraSignatur(username, password, orgNo);
                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;

                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                var serializer = new XmlSerializer(typeof(Schemes.hentProkuraSignatur.grunndata));
                var result = (Schemes.hentProkuraSignatur.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentProkuraSignatur(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Same path, with the reply typed as hentKontaktData grunndata.
        /// </summary>
        public Schemes.hentKontaktData.grunndata HentKontaktData(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                var xml = webservice.hentKontaktdata(username, password, orgNo);

                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                var serializer = new XmlSerializer(typeof(Schemes.hentKontaktData.grunndata));
                var result = (Schemes.hentKontaktData.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentKontaktData(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Same path. The result's melding carries the saerligeOpplysninger status entries with
        /// their text lines.
        /// </summary>
        public Schemes.hentSaerligeOpplysninger.grunndata HentSaerligeOpplysninger(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                string xml = webservice.hentSaerligeOpplysninger(username, password, orgNo);

                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                var serializer = new XmlSerializer(typeof(Schemes.hentSaerligeOpplysninger.grunndata));
                var result = (Schemes.hentSaerligeOpplysninger.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentSaerligeOpplysninger(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Same path, with the reply typed as hentOpplTilknRegister grunndata.
        /// </summary>
        public Schemes.hentOpplTilknRegister.grunndata HentOpplTilknRegister(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                string xml = webservice.hentOpplTilknRegister(username, password, orgNo);

                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                var serializer = new XmlSerializer(typeof(Schemes.hentOpplTilknRegister.grunndata));
                var result = (Schemes.hentOpplTilknRegister.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentOpplTilknRegister(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Same path, with the reply typed as hentKonsern grunndata.
        /// </summary>
        public Schemes.hentKonsern.grunndata HentKonsern(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                string xml = webservice.hentKonsern(username, password, orgNo);

                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                var serializer = new XmlSerializer(typeof(Schemes.hentKonsern.grunndata));
                var result = (Schemes.hentKonsern.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentKonsern(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Same path, with the reply typed as hentBedrifterVirksomheter grunndata.
        /// </summary>
        public Schemes.hentBedrifterVirksomheter.grunndata HentBedrifterVirksomheter(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                string xml = webservice.hentBedrifterVirksomheter(username, password, orgNo);

                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                var serializer = new XmlSerializer(typeof(Schemes.hentBedrifterVirksomheter.grunndata));
                var result = (Schemes.hentBedrifterVirksomheter.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentBedrifterVirksomheter(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Same path, with the reply typed as hentEnBedriftVirksomhet grunndata.
        /// </summary>
        public Schemes.hentEnBedriftVirksomhet.grunndata HentEnBedriftVirksomhet(string username, string password, string orgNo)
        {
            try
            {
                var webservice = GetGrunndataWebService();
                string xml = webservice.hentEnBedriftVirksomhet(username, password, orgNo);

                var xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                if (!IsSuccess(xmlDocument))
                {
                    throw BuildException(xmlDocument);
                }

                var reader = new StringReader(xml);
                var serializer = new XmlSerializer(typeof(Schemes.hentEnBedriftVirksomhet.grunndata));
                var result = (Schemes.hentEnBedriftVirksomhet.grunndata)serializer.Deserialize(reader);
                return result;
            }
            catch (System.Exception ex)
            {
                log.Error("Error in HentEnBedriftVirksomhet(): " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a new proxy on every call, so nothing is cached or reused between calls.
        /// </summary>
        private ErFrService GetGrunndataWebService()
        {
            return new ErFrService();
        }

        private bool IsSuccess(XmlDocument xmlDocument)
        {
            // The // XPath takes the first hovedStatus element anywhere in the reply. If there is
            // none, SelectSingleNode returns null, and reading InnerText throws a
            // NullReferenceException that the calling method logs and rethrows.
            var hovedstatus = xmlDocument.SelectSingleNode("//hovedStatus").InnerText;

            // This is an exact string match on the element text. <hovedStatus>0</hovedStatus> is
            // success, while "1", "00" or "0" with surrounding whitespace is not.
            if (hovedstatus == "0")
            {
                return true;
            }

            return false;
        }

        private Exception BuildException(XmlDocument xmlDocument)
        {
            // Each lookup takes the first match in document order. @kode reads the attribute of
            // the first underStatusMelding, and the next line reads its text. Any missing node
            // throws a NullReferenceException here instead of producing the status exception.
            var hovedstatus = xmlDocument.SelectSingleNode("//hovedStatus").InnerText;
            var underStatusKode = xmlDocument.SelectSingleNode("//underStatusMelding/@kode").InnerText;
            var underStatusMelding = xmlDocument.SelectSingleNode("//underStatusMelding").InnerText;
            var orgNr = xmlDocument.SelectSingleNode("//orgnr").InnerText;

            // Exception here resolves to the project's own type in this namespace, since
            // System.Exception has no HovedStatus property. The catch blocks name
            // System.Exception, so they catch it along with everything else. Example:
            // underStatusMelding "Not found" for orgnr 123 gives a message ending in "Not found
            // (orgnr = 123)".
            var ex = new Exception("An error was returned from the ValnoTec Web Service: " + underStatusMelding + " (orgnr = " + orgNr + ")");
            ex.HovedStatus = hovedstatus;
            ex.UnderStatusKode = underStatusKode;
            ex.UnderStatusMelding = underStatusMelding;
            ex.OrgNr = orgNr;

            return ex;
        }
    }
}
