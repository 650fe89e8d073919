/*
 * Turns an XML reply into a hentOpplTilknRegister.grunndata graph and answers single-value queries
 * about it. DeserializeXml parses the string and stores the graph through
 * SetXmlDeserializedResult, and GrunnData casts that stored object back, so parsing must come
 * before any lookup. GetValue sends each supported Informations value to a getter that reads
 * melding. Each getter rethrows failures as an Exception that names the getter and keeps the inner
 * exception.
 */
using System;
using System.IO;
using System.Web;
using System.Xml.Serialization;

using eDocument.ValnoTec.Data;
using eDocument.ValnoTec.Schemes.hentOpplTilknRegister;

namespace eDocument.ValnoTec.Schemes {
	using Exception = System.Exception;

	/// <summary>
	/// Summary description for HentOpplTilknRegisterWebMethodResult
	/// </summary>
	[Serializable]
	public class HentOpplTilknRegisterWebMethodResult : WebMethodResult {

		#region Private properties...

		private grunndata GrunnData {
			get { return (grunndata)XmlDeserializedResult; }
		}
		#endregion // Private properties...

		#region Constructors, destructors, operators...

		public HentOpplTilknRegisterWebMethodResult() : base() { }
		#endregion // Constructors, destructors, operators...

		#region Public membfers...
		protected override void DeserializeXml(string xml) {
			StringReader	strReader	= new StringReader(xml);
			// The second argument is the default XML namespace handed to the serializer.
			XmlSerializer	ser			= new XmlSerializer(typeof(grunndata),
				"hentOpplTilknRegister");
			grunndata	grunnData		= (grunndata)ser.Deserialize(strReader);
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
				// Other Informations values leave value null. There is no catch here, so a wrapped
				// getter exception reaches the caller.
				if (information == Informations.ForetakNæringskodeEn)
					value = GetNaringskodeEn();
				else if (information == Informations.ForetakNæringskodeAlle)
					value = GetNaringskodeAlle();
				else if (information == Informations.AntallAnsatte)
					value = GetAntallAnsatte().ToString();
			}
			return value;
		}

		private int GetAntallAnsatte() {
			try {
				// A missing ansatte element gives 0, so GetValue returns "0" and a zero count
				// looks the same as an absent one.
				int	value	= 0;
				if (GrunnData.melding.ansatte != null) {
					value = GrunnData.melding.ansatte.antall;
				}
				return value;
			}
			catch (Exception ex) {
				throw new Exception("Error in eDocument.ValnoTec.Schemes.HentOpplTilknRegisterWebMethodResult.GetAntallAnsatte(): " + ex.Message, ex);
			}
		}

		private string GetNaringskodeEn() {
			try {
				string	value	= string.Empty;
				if (GrunnData.melding.nacekoder != null) {
					foreach (grunndataMeldingNacekoderNacekode naceKode in 
						GrunnData.melding.nacekoder.nacekode) {
						// Takes the first array item, which is the first in document order;
						// rekkefolge is not consulted. The break stops the loop after it.
						value = naceKode.kode;
						break;
					}
				}
				return value;
			}
			catch (Exception ex) {
				throw new Exception("Error in eDocument.ValnoTec.Schemes.HentOpplTilknRegisterWebMethodResult.GetNaringskodeEn(): " + ex.Message, ex);
			}
		}

		private string GetNaringskodeAlle() {
			try {
				string	value	= string.Empty;
				if (GrunnData.melding.nacekoder != null) {
					foreach (grunndataMeldingNacekoderNacekode naceKode in 
						GrunnData.melding.nacekoder.nacekode) {
						// Every code gets a trailing separator: kode values A and B give "A, B, ",
						// and the Substring below drops the final two characters to give "A, B".
						// With no codes, value stays empty and the cut is skipped.
						value += naceKode.kode + ", ";
					}
					if (value != string.Empty)
						value = value.Substring(0, (value.Length - 2));
				}
				return value;
			}
			catch (Exception ex) {
				throw new Exception("Error in eDocument.ValnoTec.Schemes.HentOpplTilknRegisterWebMethodResult.GetNaringskodeAlle(): " + ex.Message, ex);
			}
		}
		#endregion // Public members...
	}
}
