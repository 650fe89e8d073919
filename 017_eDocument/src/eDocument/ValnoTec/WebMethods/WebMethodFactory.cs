/*
 * Turns a requested company detail into a ready-made registry call object in two steps: the static
 * GetWebMethodType maps each Informations value to one of five WebMethodTypes, and GetWebMethod
 * builds the matching call class. The only state the factory keeps is the service connection from
 * its constructor, and every call object it creates receives that same connection. The usual path
 * is GetWebMethod(Informations), which runs the mapping and then the builder. Callers can also run
 * the mapping alone first to group details by call type. An unmapped detail is reported as an
 * UnsupportedWebMethodException from the builder, never as a null result.
 */
using eDocument.ValnoTec.Data;


namespace eDocument.ValnoTec.WebMethods
{
    /// <summary>
    /// Turns a requested company detail into the registry call that supplies it. Each call object
    /// is created new on every request, so state such as IsInvoked is never shared between
    /// requests.
    /// </summary>
    public class WebMethodFactory
    {
        /// <summary>
        /// Assigned only in the constructor and never reassigned here, so every call object built
        /// by one factory instance is bound to the same connection.
        /// </summary>
        private EnhetsregisteretService enhetsregisteretService;

        /// <summary>
        /// Every call this factory creates gets this same service connection. A null is stored as
        /// given, and the created calls receive it unchanged.
        /// </summary>
        public WebMethodFactory(EnhetsregisteretService enhetsregisteretService)
        {
            this.enhetsregisteretService = enhetsregisteretService;
        }

        /// <summary>
        /// This runs in two steps, mapping the detail to a call type and then building that call.
        /// An Informations value with no mapping becomes Undefined, so the second step throws
        /// UnsupportedWebMethodException instead of returning null.
        /// </summary>
        public IWebMethod GetWebMethod(Informations information)
        {
            // Worked example: ForetakKontaktEpostadresse (25) maps to HentKontaktDataWebMethod
            // (1), and the next line builds a HentKontaktDataWebMethod. A cast value such as
            // (Informations)99 matches no branch, maps to Undefined (-1), and the next line
            // throws.
            WebMethodTypes webMethodType = GetWebMethodType(information);
            // Each request builds a fresh object even for details served by the same call.
            // ForetakNavn and ForetakStiftelsesdato, for example, give two separate
            // HentBasisDataWebMethod objects, and each must be invoked on its own unless the
            // caller groups the details first.
            return GetWebMethod(webMethodType);
        }

        
        /// <summary>
        /// The branches cover all five defined call types. Undefined, or any cast integer outside
        /// the enum, leaves webMethod null and ends in the exception below.
        /// </summary>
        public IWebMethod GetWebMethod(WebMethodTypes webMethodType)
        {
            // Null is the "no branch matched" marker, tested after the chain below.
            IWebMethod webMethod = null;

            // Comparison is by enum value in an if/else chain. A new WebMethodTypes member needs a
            // branch here as well as mappings in GetWebMethodType, or it reaches the exception.
            if (webMethodType == WebMethodTypes.HentBasisDataWebMethod)
            {
                // This call type serves the most details: the 25 Foretak values from ForetakNavn
                // (0) through ForetakReklameKode (24).
                webMethod = new HentBasisDataWebMethod(enhetsregisteretService);
            }
            else if (webMethodType == WebMethodTypes.HentKontaktDataWebMethod)
            {
                // Serves the five ForetakKontakt details, values 25 through 29.
                webMethod = new HentKontaktDataWebMethod(enhetsregisteretService);
            }
            else if (webMethodType == WebMethodTypes.HentRoller)
            {
                // The only detail mapped to this call type is RevisorNavn (57).
                webMethod = new HentRollerWebMethod(enhetsregisteretService);
            }
            else if (webMethodType == WebMethodTypes.HentOpplysningerTilknyttedeRegister)
            {
                // This class name has no WebMethod suffix, unlike its siblings, and is used as it
                // stands.
                webMethod = new HentOpplysningerTilknyttedeRegister(enhetsregisteretService);
            }
            else if (webMethodType == WebMethodTypes.HentBedrifterVirksomheter)
            {
                // Serves the 24 BedriftVirksomhet details, values 32 through 55.
                webMethod = new HentBedrifterVirksomheterWebMethod(enhetsregisteretService);
            }

            // This check keeps the method from ever returning null, so callers need no null test
            // on the result.
            if (webMethod == null)
                throw new UnsupportedWebMethodException("An error occured in belbeVex.ValnoTec.WebMethods.WebMethodFactory.GetWebMethod(WebMethodTypes): The WebMethodType " + webMethodType.ToString() + " is not supported.");

            // Reached only after one of the five branches assigned a new instance, so the returned
            // object is never null.
            return webMethod;
        }

        /// <summary>
        /// This is static and needs no service connection, so callers can group requested details
        /// by call type before creating any call. That way several details served by one call can
        /// share a single invocation. Unmapped values, including Undefined and any cast integer,
        /// return Undefined rather than throwing.
        /// </summary>
        public static WebMethodTypes GetWebMethodType(Informations information)
        {
            /* hentBasisData */

            WebMethodTypes webMethodType = WebMethodTypes.Undefined;

            // The branch order has no effect, because each Informations value appears in exactly
            // one branch. A new detail needs its own branch here, or it maps to Undefined and
            // fails later in GetWebMethod.
            if (information == Informations.ForetakNavn)
            {
                // ForetakNavn is value 0, which is also the value of an uninitialised Informations
                // field, so a field left at its default is mapped here as a real detail rather
                // than to Undefined.
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakDagligLederNavn)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakPostadresseAdresse)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakPostadressePostnummer)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakPostadressePoststed)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakPostadresseKommuneNavn)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakPostadresseKommuneNummer)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakPostadresseLandNavn)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakPostadresseLandKode)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakForretningsadresseAdresse)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakForretningsadressePoststed)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakForretningsadressePostnummer)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakForretningsadresseKommuneNavn)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakForretningsadresseKommuneNummer)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakForretningsadresseLandNavn)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakForretningsadresseLandKode)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakStiftelsesdato)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakVedtektsfestetFormaal)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakFormaalVirksomhetArtBransje)
            {
                // ForetakReklameKode and ForetakReklameTekst are listed here in the opposite order
                // from their enum values 24 and 23. This is harmless, because matching is by
                // value.
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakOrganisasjonsform)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakOrganisasjonsformBeskrivelse)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakMaalformKode)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakMaalformTekst)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakReklameKode)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }
            else if (information == Informations.ForetakReklameTekst)
            {
                webMethodType = WebMethodTypes.HentBasisDataWebMethod;
            }

            /* hentKontaktData */
            else if (information == Informations.ForetakKontaktEpostadresse)
            {
                // Start of the HentKontaktDataWebMethod group. Its branches cover all five values
                // from 25 through 29, with no Foretak details left between the groups.
                webMethodType = WebMethodTypes.HentKontaktDataWebMethod;
            }
            else if (information == Informations.ForetakKontaktHjemmesideadresse)
            {
                webMethodType = WebMethodTypes.HentKontaktDataWebMethod;
            }
            else if (information == Informations.ForetakKontaktMobiltelefonnummer)
            {
                webMethodType = WebMethodTypes.HentKontaktDataWebMethod;
            }
            else if (information == Informations.ForetakKontaktTelefonnummer)
            {
                // Telefonnummer (29) is tested before Telefaksnummer (28), the reverse of the enum
                // order. Each branch sets the same call type, so the result does not change.
                webMethodType = WebMethodTypes.HentKontaktDataWebMethod;
            }
            else if (information == Informations.ForetakKontaktTelefaksnummer)
            {
                webMethodType = WebMethodTypes.HentKontaktDataWebMethod;
            }

            /* hentBedrifterVirksomheter */
            else if (information == Informations.BedriftVirksomhetOrganisasjonsnummer)
            {
                // The BedriftVirksomhet branches follow a different order from the enum, which
                // starts its Bedrift values with the Beliggenhetsadresse block at 32. Since each
                // value appears once and all set the same type, the order does not matter.
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadresseAdresse1)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadresseAdresse2)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadresseAdresse3)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadresseKommuneNavn)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadresseKommuneNummer)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadresseLandKode)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadresseLandNavn)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadressePostnummer)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetPostadressePoststed)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetVirksomhetsnavn)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseAdresse1)
            {
                // The Beliggenhetsadresse and Postadresse blocks each have Adresse1 to Adresse3
                // plus KommuneNavn, KommuneNummer, LandNavn, LandKode, Postnummer and Poststed,
                // nine values per block. Both blocks are mapped here in full.
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseAdresse2)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseAdresse3)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseKommuneNavn)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseKommuneNummer)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseLandKode)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseLandNavn)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadressePostnummer)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetBeliggenhetsadressePoststed)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetNæringskodeAlle)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetNæringskodeEn)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetOrganisasjonsform)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }
            else if (information == Informations.BedriftVirksomhetOrganisasjonsformBeskrivelse)
            {
                webMethodType = WebMethodTypes.HentBedrifterVirksomheter;
            }

            /* hentOpplysningerTilknyttedeRegister */
            else if (information == Informations.ForetakNæringskodeEn)
            {
                // This group joins ForetakNæringskodeEn (30) and ForetakNæringskodeAlle (31) with
                // AntallAnsatte (56), which are not adjacent in the enum. All three set
                // HentOpplysningerTilknyttedeRegister, so asking for any of them builds that call.
                webMethodType = WebMethodTypes.HentOpplysningerTilknyttedeRegister;
            }
            else if (information == Informations.ForetakNæringskodeAlle)
            {
                webMethodType = WebMethodTypes.HentOpplysningerTilknyttedeRegister;
            }
            else if (information == Informations.AntallAnsatte)
            {
                webMethodType = WebMethodTypes.HentOpplysningerTilknyttedeRegister;
            }

            /* hentRoller */
            else if (information == Informations.RevisorNavn)
            {
                // Last mapped value. Counting the groups gives 25 + 5 + 24 + 3 + 1 = 58, which is
                // every defined value from 0 through 57. Only Undefined (-1) or an integer cast
                // outside that range falls through to the default.
                webMethodType = WebMethodTypes.HentRoller;
            }

            // Returns Undefined when no branch matched.
            return webMethodType;
        }
    }
}
