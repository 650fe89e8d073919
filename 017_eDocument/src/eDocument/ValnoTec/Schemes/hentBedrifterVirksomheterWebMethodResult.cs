/*
 * Reads the XML response of the hentBedrifterVirksomheter web method and exposes it as a list of
 * businesses that is read one entry at a time. DeserializeXml parses the response string and
 * stores the object tree in the base class, and the private GrunnData property casts it back on
 * every read. Callers set CurrentIndex to choose an entry from 0 to Length - 1, then call GetValue
 * with an Informations value. Every private helper reads the entry at that same index, so
 * CurrentIndex is state shared by all lookups. A lookup returns null when the index is out of
 * range or the result is not a success.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using eDocument.ValnoTec.Data;
using eDocument.ValnoTec.Schemes.hentBedrifterVirksomheter;

namespace eDocument.ValnoTec.Schemes {
	/// <summary>
	/// Resultat for webmetoden hentBedrifterVirksomheter.
	/// </summary>
	[Serializable]
	public sealed class HentBedrifterVirksomheterWebMethodResult : WebMethodResult, IWebMethodMultivalueResult  {
		#region Fields (3) 

			/// <summary>
			/// Cursor into the bedriftVirksomhet array that GetValue and all the private helpers
			/// read; it starts at 0.
			/// </summary>
			private int currentIndex; 
		#region Private 

			/// <summary>
			/// Casts the base class's stored result back to this schema's root type. A null stored
			/// result gives null here, and Length then reports zero entries.
			/// </summary>
			private grunndata GrunnData { 
				get { return (grunndata)XmlDeserializedResult; }
			} 
			 
		#endregion Private 
		#endregion Fields 

		#region Properties (2) 

			/// <summary>
			/// Hent ut gjeldende index.
			/// Starter med 0.
			/// </summary>
			public int CurrentIndex {
				get { return currentIndex; }
				// Any int is accepted, including negatives or values at or past Length. The range
				// is checked only when GetValue reads.
				set { currentIndex = value; }
			}

			/// <summary>
			/// Hent ut lengden på antall verdier.
			/// </summary>
			public int Length {
				get { 
					int returnValue = 0;
					// Each level of the chain is checked, so a response without melding or without
					// any bedriftVirksomhet elements gives 0 instead of throwing.
					if (GrunnData != null && GrunnData.melding != null && GrunnData.melding.bedriftVirksomhet != null) {
						returnValue = GrunnData.melding.bedriftVirksomhet.Length;
					}
					return returnValue; 
				}
			} 
			 
		#endregion Properties 
		#region Constructors (1) 

			/// <summary>
      /// Creates an empty result.
			/// </summary>
			public HentBedrifterVirksomheterWebMethodResult() {
			}
			 
		#endregion Constructors 
		#region Methods (2) 

		#region Protected 

			/// <summary>
			/// Overridden method from WebMethodResult.
			/// </summary>
			/// <param name="xml">Respons som XML-streng.</param>
			protected override void DeserializeXml(string xml) {
				StringReader reader = new StringReader(xml);
				// The serializer is built for the hentBedrifterVirksomheter root type. XML whose
				// root does not match that mapping, or malformed XML, makes Deserialize throw
				// InvalidOperationException.
				XmlSerializer serializer = new XmlSerializer(typeof (hentBedrifterVirksomheter.grunndata));
				hentBedrifterVirksomheter.grunndata grunndata = (hentBedrifterVirksomheter.grunndata) serializer.Deserialize(reader);
				// Stores the tree in the base class, where GrunnData reads it back. Length and
				// GetValue find no data until this has run.
				SetXmlDeserializedResult(grunndata);
			}
			 
		#endregion Protected 
		#region Public 

			/// <summary>
			/// Metode for å hente ut informasjon som kommunikasjonsstatus, feilmelding ol..
			/// </summary>
			/// <param name="information">Informasjonen som skal hentes ut.</param>
			/// <returns>Verdien eller null hvis ikke finnes.</returns>
			public override string GetValue(Informations information) {
				string value = null;

				// The range check comes first. With Length 3, indexes 0, 1 and 2 pass, while -1 or
				// 3 return null without touching the array. This is what lets every branch below
				// index bedriftVirksomhet directly.
				if (CurrentIndex >= 0 && CurrentIndex < Length) {
					// Even when entries are present, a result that the base class does not flag as
					// a success gives null for every field.
					if (IsSuccess) {
						if (information == Informations.BedriftVirksomhetVirksomhetsnavn) {
							value = GetVirksomhetsNavn();
						} else if (information == Informations.BedriftVirksomhetOrganisasjonsnummer) {
							value = GetVirksomhetsOrganisasjonsnummer();
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseAdresse1) {
							// Each location address branch first checks that beliggenhetsAdresse
							// exists, so a missing element gives null. A present element with a
							// missing child field gives that field's null.
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.adresse1;
							}
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseAdresse2) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.adresse2;
							}
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseAdresse3) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.adresse3;
							}
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseKommuneNavn) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.kommune;
							}
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseKommuneNummer) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.kommunenummer;
							}
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseLandNavn) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.land;
							}
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadresseLandKode) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.landkode;
							}
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadressePostnummer) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.postnr;
							}
						} else if (information == Informations.BedriftVirksomhetBeliggenhetsadressePoststed) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].beliggenhetsAdresse.poststed;
							}
						} else if (information == Informations.BedriftVirksomhetPostadresseAdresse1) {
							// The postal address branches match the location address ones field
							// for field but read postAdresse, which can be absent even when
							// beliggenhetsAdresse is present.
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.adresse1;
							}
						} else if (information == Informations.BedriftVirksomhetPostadresseAdresse2) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.adresse2;
							}
						} else if (information == Informations.BedriftVirksomhetPostadresseAdresse3) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.adresse3;
							}
						} else if (information == Informations.BedriftVirksomhetPostadresseKommuneNavn) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.kommune;
							}
						} else if (information == Informations.BedriftVirksomhetPostadresseKommuneNummer) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.kommunenummer;
							}
						} else if (information == Informations.BedriftVirksomhetPostadresseLandNavn) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.land;
							}
						} else if (information == Informations.BedriftVirksomhetPostadresseLandKode) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.landkode;
							}
						} else if (information == Informations.BedriftVirksomhetPostadressePostnummer) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.postnr;
							}
						} else if (information == Informations.BedriftVirksomhetPostadressePoststed) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].postAdresse.poststed;
							}
						} else if (information == Informations.BedriftVirksomhetNæringskodeEn) {
							// The first code and all codes are handled by separate helpers, which
							// differ on empty input: GetNaringskodeEn returns null,
							// GetNaringskodeAlle returns an empty string.
							value = GetNaringskodeEn();
						} else if (information == Informations.BedriftVirksomhetNæringskodeAlle) {
							value = GetNaringskodeAlle();
						} else if (information == Informations.BedriftVirksomhetOrganisasjonsform) {
							// The organisation form and its description both come from the same
							// organisasjonsform element and both give null when it is absent.
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].organisasjonsform != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].organisasjonsform.orgform;
							}
						} else if (information == Informations.BedriftVirksomhetOrganisasjonsformBeskrivelse) {
							if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].organisasjonsform != null) {
								value = GrunnData.melding.bedriftVirksomhet[CurrentIndex].organisasjonsform.orgformBeskrivelse;
							}
						}
					}
				}
				// Any Informations value that no branch above handles also falls through to null.
				return value;
			}
			 
		#endregion Public 
		#region Private 

			/// <summary>
			/// Joins the non-empty parts navn1 to navn5 in that order, with one space between them.
			/// Null and empty parts are skipped, so there are no double spaces.
			/// </summary>
			private string GetVirksomhetsNavn() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder(5);
				hentBedrifterVirksomheter.grunndataMeldingBedriftVirksomhetVirksomhetsNavn virksomhetsNavn = GrunnData.melding.bedriftVirksomhet[CurrentIndex].virksomhetsNavn;
				if (virksomhetsNavn.navn1 != null && virksomhetsNavn.navn1.Length > 0) {
					sb.Append(virksomhetsNavn.navn1);
					sb.Append(" ");
				}
				if (virksomhetsNavn.navn2 != null && virksomhetsNavn.navn2.Length > 0) {
					sb.Append(virksomhetsNavn.navn2);
					sb.Append(" ");
				}
				if (virksomhetsNavn.navn3 != null && virksomhetsNavn.navn3.Length > 0) {
					sb.Append(virksomhetsNavn.navn3);
					sb.Append(" ");
				}
				if (virksomhetsNavn.navn4 != null && virksomhetsNavn.navn4.Length > 0) {
					sb.Append(virksomhetsNavn.navn4);
					sb.Append(" ");
				}
				if (virksomhetsNavn.navn5 != null && virksomhetsNavn.navn5.Length > 0) {
					sb.Append(virksomhetsNavn.navn5);
					sb.Append(" ");
				}
				if (sb.Length > 0) {
					// Removes the trailing space left after the last part. For example, navn1
					// "Foo", navn2 null and navn3 "AS" build "Foo AS " and return "Foo AS". The
					// length check stops an all-empty name from removing a character that is not
					// there.
					sb.Remove(sb.Length - 1, 1); // fjern den siste
				}

				return sb.ToString();
			}

			/// <summary>
			/// Returns the text content of the organisasjonsnummer element as a string.
			/// </summary>
			private string GetVirksomhetsOrganisasjonsnummer() {
				string returnValue = null;
				returnValue = GrunnData.melding.bedriftVirksomhet[CurrentIndex].organisasjonsnummer.Value;
				return returnValue;
			}

			private string GetNaringskodeEn() {
				string returnValue = null;
				// The conditions short-circuit from left to right, so each later access is reached
				// only when the earlier parts exist. An empty nacekode array or a null first
				// element gives null.
				if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].nacekoder != null && GrunnData.melding.bedriftVirksomhet[CurrentIndex].nacekoder.nacekode != null && GrunnData.melding.bedriftVirksomhet[CurrentIndex].nacekoder.nacekode.Length > 0 && GrunnData.melding.bedriftVirksomhet[CurrentIndex].nacekoder.nacekode[0] != null) {
					returnValue = GrunnData.melding.bedriftVirksomhet[CurrentIndex].nacekoder.nacekode[0].kode;
				}
				return returnValue;
			}

			private string GetNaringskodeAlle() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				// Unlike GetNaringskodeEn, a missing nacekoder element or nacekode array gives an
				// empty string here, not null.
				if (GrunnData.melding.bedriftVirksomhet[CurrentIndex].nacekoder == null || GrunnData.melding.bedriftVirksomhet[CurrentIndex].nacekoder.nacekode == null) {
					return sb.ToString();
				}
				// Codes are joined in array order, and each one is followed by a comma and a
				// space.
				foreach (hentBedrifterVirksomheter.grunndataMeldingBedriftVirksomhetNacekoderNacekode nacekode in GrunnData.melding.bedriftVirksomhet[CurrentIndex].nacekoder.nacekode) {
					sb.Append(nacekode.kode);
					sb.Append(", ");
				}
				if (sb.Length > 0) {
					// Removes the final separator. Codes "01.110" and "47.190" build "01.110,
					// 47.190, ", and removing the last two characters gives "01.110, 47.190". An
					// empty array leaves the builder empty, so the check skips the removal.
					sb.Remove(sb.Length - 2, 2); // fjern den siste
				}
				return sb.ToString();
			}
			 
		#endregion Private 
		#endregion Methods 
	}
}
