/*
 * Parses response XML into the hentBasisDataMini grunndata classes. DeserializeXml stores the
 * parsed object through SetXmlDeserializedResult, and GrunnData casts it back for lookups.
 */
using eDocument.ValnoTec.Schemes;
using eDocument.ValnoTec.Schemes.hentBasisDataMini;
using System.IO;
using System.Xml.Serialization;


namespace eDocument.ValnoTec.Schemes
{
	[System.Serializable]
	public class HentBasisDataMiniWebMethodResult : WebMethodResult
	{
		/// <summary>
		/// The new modifier hides the base member of this name; the cast relies on DeserializeXml
		/// having stored a hentBasisDataMini grunndata.
		/// </summary>
		new private grunndata GrunnData
		{
			get { return (grunndata) this.XmlDeserializedResult; }
    }


		public HentBasisDataMiniWebMethodResult()
			: base()
		{
		}
		
    protected override void DeserializeXml(string xml)
    {
      StringReader stringReader = new StringReader(xml);
      XmlSerializer xmlSerializer = new  XmlSerializer(typeof(grunndata));
      grunndata myGrunnData = (grunndata) xmlSerializer.Deserialize(stringReader);
      this.SetXmlDeserializedResult(myGrunnData);
    }

    public override string GetValue(Data.Informations information)
    {
      string value = null;
      // Lookups run only when IsSuccess is true; any exception thrown inside is swallowed and null
      // is returned.
      if (IsSuccess)
      {
        try
        {
          switch (information)
          {
          }
        }
        catch { }
      }
      return value;
    }

  }
}
