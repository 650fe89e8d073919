/*
 * Turns an XML reply into a grunndata object and answers lookups of single company details as
 * strings. DeserializeXml parses the reply and stores the object through the base class's
 * SetXmlDeserializedResult, and the GrunnData property casts it back from XmlDeserializedResult
 * for every getter. GetValue is the only public entry point. It checks IsSuccess, dispatches on
 * the Informations value to one private getter, and returns that getter's string. It returns null
 * when the result is not a success, when no branch matches, or when a getter throws; a thrown
 * exception is also logged as a warning. Post-address getters fall back to the business address
 * when no post address element exists.
 */
#region Using Directives

using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using log4net;

using eDocument.ValnoTec.Data;
using eDocument.ValnoTec.Schemes.hentBasisData;

#endregion

namespace eDocument.ValnoTec.Schemes
{
  [Serializable]
  public class HentBasisDataWebMethodResult : WebMethodResult
  {
    /// <summary>
    /// Used only to record the exceptions swallowed in GetValue, so failed lookups appear in the
    /// log rather than reaching the caller.
    /// </summary>
    private static readonly ILog log = LogManager.GetLogger(typeof(HentBasisDataWebMethodResult));

    /// <summary>
    /// Casts whatever the base class stored; if nothing was stored the cast yields null, and each
    /// getter's read of melding then throws NullReferenceException, which GetValue catches and
    /// turns into a null result.
    /// </summary>
    private grunndata GrunnData
    {
      get
      {
        return (grunndata) XmlDeserializedResult;
      } // get
    } // GrunnData

    public HentBasisDataWebMethodResult()
    {
    } // HentBasisDataWebMethodResult

    protected override void DeserializeXml(String xml)
    {
      // The whole reply string is read from memory; XmlSerializer.Deserialize throws
      // InvalidOperationException on XML it cannot map to grunndata, and nothing in this method
      // catches it, so the caller sees that failure.
      StringReader stringReader = new StringReader(xml);
      // The second argument sets the default XML namespace for the serializer, so the reply's
      // elements are matched against the hentBasisData namespace.
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(grunndata), "hentBasisData");
      grunndata grunndata = (grunndata) xmlSerializer.Deserialize(stringReader);
      // Must run before any getter, since GrunnData reads back exactly this object.
      SetXmlDeserializedResult(grunndata);
    } // DeserializeXml

    public override String GetValue(Informations information)
    {
      // Stays null for a non-success result, for an Informations value with no branch below, and
      // when the selected getter throws before assigning.
      String value = null;

      // IsSuccess comes from the base class; when it is false no part of the deserialized data is
      // touched.
      if (IsSuccess)
      {
        try
        {
          // Each branch maps one Informations value to one getter; adding a new Informations value
          // needs a new branch here or it silently returns null.
          if (information == Informations.ForetakNavn)
          {
            value = GetForetakNavn();
          }
          else if (information == Informations.ForetakDagligLederNavn)
          {
            value = GetForetakDagligLederNavn();
          }
          else if (information == Informations.ForetakForretningsadresseAdresse)
          {
            value = GetForetakForretningsadresseAdresse();
          }
          else if (information == Informations.ForetakForretningsadressePostnummer)
          {
            value = GetForetakForretningsadressePostnummer();
          }
          else if (information == Informations.ForetakForretningsadressePoststed)
          {
            value = GetForetakForretningsadressePoststed();
          }
          else if (information == Informations.ForetakForretningsadresseKommuneNavn)
          {
            value = GetForetakForretningsadresseKommuneNavn();
          }
          else if (information == Informations.ForetakForretningsadresseKommuneNummer)
          {
            value = GetForetakForretningsadresseKommuneNummer();
          }
          else if (information == Informations.ForetakForretningsadresseLandNavn)
          {
            value = GetForetakForretningsadresseLandNavn();
          }
          else if (information == Informations.ForetakForretningsadresseLandKode)
          {
            value = GetForetakForretningsadresseLandKode();
          }
          else if (information == Informations.ForetakPostadresseAdresse)
          {
            value = GetForetakPostadresseAdresse();
          }
          else if (information == Informations.ForetakPostadressePostnummer)
          {
            value = GetForetakPostadressePostnummer();
          }
          else if (information == Informations.ForetakPostadressePoststed)
          {
            value = GetForetakPostadressePoststed();
          }
          else if (information == Informations.ForetakPostadresseKommuneNavn)
          {
            value = GetForetakPostadresseKommuneNavn();
          }
          else if (information == Informations.ForetakPostadresseKommuneNummer)
          {
            value = GetForetakPostadresseKommuneNummer();
          }
          else if (information == Informations.ForetakPostadresseLandNavn)
          {
            value = GetForetakPostadresseLandNavn();
          }
          else if (information == Informations.ForetakPostadresseLandKode)
          {
            value = GetForetakPostadresseLandKode();
          }
          else if (information == Informations.ForetakStiftelsesdato)
          {
            value = GetForetakStiftelsesdato();
          }
          else if (information == Informations.ForetakVedtektsfestetFormaal)
          {
            value = GetForetakVedtektsfestetFormaal();
          }
          else if (information == Informations.ForetakFormaalVirksomhetArtBransje)
          {
            value = GetForetakFormaalVirksomhetArtBransje();
          }
          else if (information == Informations.ForetakOrganisasjonsform)
          {
            value = GetForetakOrganisasjonsform();
          }
          else if (information == Informations.ForetakOrganisasjonsformBeskrivelse)
          {
            value = GetForetakOrganisasjonsformBeskrivelse();
          }
          else if (information == Informations.ForetakMaalformKode)
          {
            value = GetForetakMaalformKode();
          }
          else if (information == Informations.ForetakMaalformTekst)
          {
            value = GetForetakMaalformTekst();
          }
          else if (information == Informations.ForetakReklameKode)
          {
            value = GetForetakReklameKode();
          }
          else if (information == Informations.ForetakReklameTekst)
          {
            value = GetForetakReklameTekst();
          }
        }
        catch (Exception exception)
        {
          // Catches every exception type, including a missing melding, a failed cast or an empty
          // person array in the manager lookup, and only logs the message with its exception.
          log.Warn(exception.Message, exception);
        } // catch
      } // if

      return value;
    } // GetValue

    /// <summary>
    /// Joins the non-empty name parts navn1 to navn5 with single spaces, skipping null or empty
    /// parts so no double spaces occur. Example: navn1 "Alpha", navn2 null, navn3 "Beta" gives
    /// "Alpha Beta ", then the trailing space is trimmed to "Alpha Beta". Unlike the other getters
    /// it returns "" rather than null when the navn element is missing or every part is empty.
    /// </summary>
    private String GetForetakNavn()
    {
      // The capacity of 5 is only the initial buffer size; StringBuilder grows as parts are
      // appended.
      StringBuilder navn = new StringBuilder(5);

      if (GrunnData.melding.navn != null)
      {
        if (GrunnData.melding.navn.navn1 != null && GrunnData.melding.navn.navn1.Length > 0)
        {
          navn.Append(GrunnData.melding.navn.navn1);
          navn.Append(" ");
        } // if

        if (GrunnData.melding.navn.navn2 != null && GrunnData.melding.navn.navn2.Length > 0)
        {
          navn.Append(GrunnData.melding.navn.navn2);
          navn.Append(" ");
        } // if

        if (GrunnData.melding.navn.navn3 != null && GrunnData.melding.navn.navn3.Length > 0)
        {
          navn.Append(GrunnData.melding.navn.navn3);
          navn.Append(" ");
        } // if

        if (GrunnData.melding.navn.navn4 != null && GrunnData.melding.navn.navn4.Length > 0)
        {
          navn.Append(GrunnData.melding.navn.navn4);
          navn.Append(" ");
        } // if

        if (GrunnData.melding.navn.navn5 != null && GrunnData.melding.navn.navn5.Length > 0)
        {
          navn.Append(GrunnData.melding.navn.navn5);
          navn.Append(" ");
        } // if
      } // if

      // The guard keeps Remove from being called with index -1 on an empty builder, which would
      // throw ArgumentOutOfRangeException.
      if (navn.Length > 0)
      {
        // Drops the one trailing space left after the last appended part.
        navn.Remove(navn.Length - 1, 1);
      } // if

      return navn.ToString();
    } // GetForetakNavn

    /// <summary>
    /// Returns only adresse1 of the business address, or null when the forretningsAdresse element
    /// was absent.
    /// </summary>
    private String GetForetakForretningsadresseAdresse()
    {
      String adresse = null;

      if (GrunnData.melding.forretningsAdresse != null)
      {
        adresse = GrunnData.melding.forretningsAdresse.adresse1;
      } // if

      return adresse;
    } // GetForetakForretningsadresseAdresse

    private String GetForetakForretningsadressePostnummer()
    {
      String postnummer = null;

      if (GrunnData.melding.forretningsAdresse != null)
      {
        postnummer = GrunnData.melding.forretningsAdresse.postnr;
      } // if

      return postnummer;
    } // GetForetakForretningsadressePostnummer

    private String GetForetakForretningsadressePoststed()
    {
      String poststed = null;

      if (GrunnData.melding.forretningsAdresse != null)
      {
        poststed = GrunnData.melding.forretningsAdresse.poststed;
      } // if

      return poststed;
    } // GetForetakForretningsadressePoststed

    private String GetForetakForretningsadresseKommuneNavn()
    {
      String kommune = null;

      if (GrunnData.melding.forretningsAdresse != null)
      {
        kommune = GrunnData.melding.forretningsAdresse.kommune;
      } // if

      return kommune;
    } // GetForetakForretningsadresseKommuneNavn

    /// <summary>
    /// The municipality number is passed through as the reply's text, not parsed as a number, so
    /// leading zeros survive.
    /// </summary>
    private String GetForetakForretningsadresseKommuneNummer()
    {
      String kommuneNummer = null;

      if (GrunnData.melding.forretningsAdresse != null)
      {
        kommuneNummer = GrunnData.melding.forretningsAdresse.kommunenummer;
      } // if

      return kommuneNummer;
    } // GetForetakForretningsadresseKommuneNummer

    private String GetForetakForretningsadresseLandNavn()
    {
      String land = null;

      if (GrunnData.melding.forretningsAdresse != null)
      {
        land = GrunnData.melding.forretningsAdresse.land;
      } // if

      return land;
    } // GetForetakForretningsadresseLandNavn

    private String GetForetakForretningsadresseLandKode()
    {
      String landKode = null;

      if (GrunnData.melding.forretningsAdresse != null)
      {
        landKode = GrunnData.melding.forretningsAdresse.landkode;
      } // if

      return landKode;
    } // GetForetakForretningsadresseLandKode

    /// <summary>
    /// The post address is preferred, and the business address is used only when the post address
    /// element is null as a whole. A present post address with an empty or null field does not fall
    /// back, so the result can be null even when the business address has that field.
    /// </summary>
    private String GetForetakPostadresseAdresse()
    {
      String adresse = null;

      if (GrunnData.melding.postAdresse != null)
      {
        adresse = GrunnData.melding.postAdresse.adresse1;
      }
      else if (GrunnData.melding.forretningsAdresse != null)
      {
        adresse = GrunnData.melding.forretningsAdresse.adresse1;
      } // if

      return adresse;
    } // GetForetakPostadresseAdresse

    private String GetForetakPostadressePostnummer()
    {
      String postnummer = null;

      if (GrunnData.melding.postAdresse != null)
      {
        postnummer = GrunnData.melding.postAdresse.postnr;
      }
      else if (GrunnData.melding.forretningsAdresse != null)
      {
        postnummer = GrunnData.melding.forretningsAdresse.postnr;
      } // if

      return postnummer;
    } // GetForetakPostadressePostnummer

    private String GetForetakPostadressePoststed()
    {
      String poststed = null;

      if (GrunnData.melding.postAdresse != null)
      {
        poststed = GrunnData.melding.postAdresse.poststed;
      }
      else if (GrunnData.melding.forretningsAdresse != null)
      {
        poststed = GrunnData.melding.forretningsAdresse.poststed;
      } // if

      return poststed;
    } // GetForetakPostadressePoststed

    private String GetForetakPostadresseKommuneNavn()
    {
      String kommune = null;

      if (GrunnData.melding.postAdresse != null)
      {
        kommune = GrunnData.melding.postAdresse.kommune;
      }
      else if (GrunnData.melding.forretningsAdresse != null)
      {
        kommune = GrunnData.melding.forretningsAdresse.kommune;
      } // if

      return kommune;
    } // GetForetakPostadresseKommuneNavn

    private String GetForetakPostadresseKommuneNummer()
    {
      String kommuneNummer = null;

      if (GrunnData.melding.postAdresse != null)
      {
        kommuneNummer = GrunnData.melding.postAdresse.kommunenummer;
      }
      else if (GrunnData.melding.forretningsAdresse != null)
      {
        kommuneNummer = GrunnData.melding.forretningsAdresse.kommunenummer;
      } // if

      return kommuneNummer;
    } // GetForetakPostadresseKommuneNummer

    private String GetForetakPostadresseLandNavn()
    {
      String landNavn = null;

      if (GrunnData.melding.postAdresse != null)
      {
        landNavn = GrunnData.melding.postAdresse.land;
      }
      else if (GrunnData.melding.forretningsAdresse != null)
      {
        landNavn = GrunnData.melding.forretningsAdresse.land;
      } // if

      return landNavn;
    } // GetForetakPostadresseLandNavn

    /// <summary>
    /// Follows the same preference as the other post-address getters, taking landkode from the
    /// business address only when no post address element exists.
    /// </summary>
    private String GetForetakPostadresseLandKode()
    {
      String landKode = null;

      if (GrunnData.melding.postAdresse != null)
      {
        landKode = GrunnData.melding.postAdresse.landkode;
      }
      else if (GrunnData.melding.forretningsAdresse != null)
      {
        landKode = GrunnData.melding.forretningsAdresse.landkode;
      } // if

      return landKode;
    } // GetForetakPostadresseLandKode

    /// <summary>
    /// Walks contact persons in document order and takes the first role whose rolletype is "DAGL",
    /// using only that role's first person. The name is fornavn, a space, mellomnavn plus a space
    /// when present, then slektsnavn. For example, "A", null and "C" give "A C", and "A", "B" and
    /// "C" give "A B C". The method returns null when no such role exists.
    /// </summary>
    private String GetForetakDagligLederNavn()
    {
      String navn = null;

      if (GrunnData.melding.kontaktperson != null && GrunnData.melding.kontaktperson.Length > 0)
      {
        bool foundDagLeder = false;

        foreach (grunndataMeldingSamendring kontaktperson in GrunnData.melding.kontaktperson)
        {
          foreach (grunndataMeldingSamendringRolle rolle in kontaktperson.rolle)
          {
            if (rolle.rolletype == "DAGL")
            {
              // Indexing [0] throws when the role carries no person; GetValue catches that and
              // returns null.
              grunndataMeldingSamendringRollePerson person = rolle.person[0];

              navn = person.fornavn +
                " " + (person.mellomnavn == null ? "" : person.mellomnavn + " ") +
                person.slektsnavn;

              foundDagLeder = true;
              // This break leaves only the inner role loop; the flag checked below then stops the
              // outer loop, so later DAGL roles cannot overwrite the first match.
              break;
            } // if
          } // foreach

          if (foundDagLeder)
          {
            break;
          } // if
        } // foreach
      } // if

      return navn;
    } // GetForetakDagligLederNavn

    /// <summary>
    /// Returns null when the founding date is absent. Otherwise Value unwraps the nullable and its
    /// parameterless ToString supplies the text, so the format is not fixed here.
    /// </summary>
    private String GetForetakStiftelsesdato()
    {
      String stiftelsesdato = null;

      if (GrunnData.melding.stiftelsesdato != null)
      {
        stiftelsesdato = GrunnData.melding.stiftelsesdato.Value.ToString();
      } // if

      return stiftelsesdato;
    } // GetForetakStiftelsesdato

    /// <summary>
    /// Only formaal is null-checked. If formaal exists but its vedtektsfestetFormaal element does
    /// not, reading .Value throws, and GetValue reports null.
    /// </summary>
    private String GetForetakVedtektsfestetFormaal()
    {
      String vedtektsfestetFormaal = null;

      if (GrunnData.melding.formaal != null)
      {
        vedtektsfestetFormaal = GrunnData.melding.formaal.vedtektsfestetFormaal.Value;
      } // if

      return vedtektsfestetFormaal;
    } // GetForetakVedtektsfestetFormaal

    /// <summary>
    /// Has the same shape as the statutory-purpose getter. Only formaal is checked, and a missing
    /// virksomhetArtBransje element ends in the exception path of GetValue.
    /// </summary>
    private String GetForetakFormaalVirksomhetArtBransje()
    {
      String formaalVirksomhetArtBransje = null;

      if (GrunnData.melding.formaal != null)
      {
        formaalVirksomhetArtBransje = GrunnData.melding.formaal.virksomhetArtBransje.Value;
      } // if

      return formaalVirksomhetArtBransje;
    } // GetForetakFormaalVirksomhetArtBransje

    /// <summary>
    /// Returns the organisation form code, or null when the organisasjonsform element is absent.
    /// The description is read separately by the next getter.
    /// </summary>
    private String GetForetakOrganisasjonsform()
    {
      String organisasjonsform = null;

      if (GrunnData.melding.organisasjonsform != null)
      {
        organisasjonsform = GrunnData.melding.organisasjonsform.orgform;
      } // if

      return organisasjonsform;
    } // GetForetakOrganisasjonsform

    private String GetForetakOrganisasjonsformBeskrivelse()
    {
      String organisasjonsformBeskrivelse = null;

      if (GrunnData.melding.organisasjonsform != null)
      {
        organisasjonsformBeskrivelse = GrunnData.melding.organisasjonsform.orgformBeskrivelse;
      } // if

      return organisasjonsformBeskrivelse;
    } // GetForetakOrganisasjonsformBeskrivelse

    /// <summary>
    /// The language-form code and text come from the same maalform element, so both are null
    /// together when it is missing.
    /// </summary>
    private String GetForetakMaalformKode()
    {
      String maalformKode = null;

      if (GrunnData.melding.maalform != null)
      {
        maalformKode = GrunnData.melding.maalform.maalformKode;
      } // if

      return maalformKode;
    } // GetForetakMaalformKode

    private String GetForetakMaalformTekst()
    {
      String maalformTekst = null;

      if (GrunnData.melding.maalform != null)
      {
        maalformTekst = GrunnData.melding.maalform.maalformTekst;
      } // if

      return maalformTekst;
    } // GetForetakMaalformTekst

    /// <summary>
    /// Returns the reklame text, or null without the reklame element; its code counterpart below
    /// follows the same rule.
    /// </summary>
    private String GetForetakReklameTekst()
    {
      String reklameTekst = null;

      if (GrunnData.melding.reklame != null)
      {
        reklameTekst = GrunnData.melding.reklame.reklameTekst;
      } // if

      return reklameTekst;
    } // GetForetakReklameTekst

    /// <summary>
    /// Like the text getter above, it reads the same reklame element and returns null when that
    /// element is missing.
    /// </summary>
    private String GetForetakReklameKode()
    {
      String reklameKode = null;

      if (GrunnData.melding.reklame != null)
      {
        reklameKode = GrunnData.melding.reklame.reklameKode;
      } // if

      return reklameKode;
    } // GetForetakReklameKode
  } // HentBasisDataWebMethodResult
} // belbeVex.ValnoTec.Schemes
