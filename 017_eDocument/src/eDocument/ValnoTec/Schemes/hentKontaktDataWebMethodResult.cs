/*
 * Turns a contact-data XML reply into a hentKontaktData.grunndata graph and returns single contact
 * values from it. DeserializeXml parses the graph and stores it through SetXmlDeserializedResult,
 * and GetValue later reads it back through the GrunnData cast, so parsing must come first.
 * GetValue maps each supported Informations value to a getter, which returns that channel's Value
 * or an empty string when the element is missing.
 */
using System;
using System.IO;
using System.Web;
using System.Xml.Serialization;

using eDocument.ValnoTec.Data;
using eDocument.ValnoTec.Schemes.hentKontaktData;

namespace eDocument.ValnoTec.Schemes {
	/// <summary>
	/// Summary description for HentKontaktDataWebMethodResult
	/// </summary>
	[Serializable]
	public class HentKontaktDataWebMethodResult : WebMethodResult {

		#region Private properties...

		private grunndata GrunnData {
			get { return (grunndata)XmlDeserializedResult; }
		}
		#endregion // Private properties...

		#region Constructors, destructors, operators...

		public HentKontaktDataWebMethodResult() : base() { }
		#endregion // Constructors, destructors, operators...

		#region Public membfers...
		protected override void DeserializeXml(string xml) {
			StringReader	strReader	= new StringReader(xml);
			// Deserialize throws on malformed XML or on a root other than grunndata, and
			// DeserializeXml has no catch, so that exception reaches the caller.
			XmlSerializer	ser			= new XmlSerializer(typeof(grunndata));
			grunndata		grunnData	= (grunndata)ser.Deserialize(strReader);
			SetXmlDeserializedResult(grunnData);
		}

		/// <summary>
		/// Returns value for requested information type.
		/// </summary>
		/// <param name="information">Information type.</param>
		/// <returns>A value or null.</returns>
		public override string GetValue(Informations information) {
			string	value	= null;
			if (IsSuccess) {
				// Any exception here, including a null melding or a failed GrunnData cast, is
				// swallowed and leaves value null. So null means failure, an unsuccessful result
				// or an unhandled Informations value, while an empty string means the element was
				// absent.
				try {
					if (information == Informations.ForetakKontaktEpostadresse)
						value = GetForetakKontaktEPostadresse();
					else if (information == Informations.ForetakKontaktHjemmesideadresse)
						value = GetForetakKontaktHjemmesideadresse();
					else if (information == Informations.ForetakKontaktMobiltelefonnummer)
						value = GetForetakKontaktMobiltelefonnummer();
					else if (information == Informations.ForetakKontaktTelefonnummer)
						value = GetForetakKontaktTelefonnummer();
					else if (information == Informations.ForetakKontaktTelefaksnummer)
						value = GetForetakKontaktTelefaksnummer();
				}
				catch {
					//	Just consume exception.
				}
			}
			return value;
		}

		private string GetForetakKontaktEPostadresse() {
			string	value	= string.Empty;
			// All five getters follow the same pattern: only the element is null-checked, and its
			// Value is returned as deserialized.
			if (GrunnData.melding.epostadresse != null)
				value = GrunnData.melding.epostadresse.Value;
			return value;
		}

		private string GetForetakKontaktHjemmesideadresse() {
			string	value	= string.Empty;
			if (GrunnData.melding.hjemmesideadresse != null)
				value = GrunnData.melding.hjemmesideadresse.Value;
			return value;
		}

		private string GetForetakKontaktMobiltelefonnummer() {
			string	value	= string.Empty;
			if (GrunnData.melding.mobiltelefonnummer != null)
				value = GrunnData.melding.mobiltelefonnummer.Value;
			return value;
		}

		private string GetForetakKontaktTelefonnummer() {
			string	value	= string.Empty;
			if (GrunnData.melding.telefonnummer != null)
				value = GrunnData.melding.telefonnummer.Value;
			return value;
		}

		private string GetForetakKontaktTelefaksnummer() {
			string	value	= string.Empty;
			if (GrunnData.melding.telefaksnummer != null)
				value = GrunnData.melding.telefaksnummer.Value;
			return value;
		}
		#endregion // Public members...
	}
}
