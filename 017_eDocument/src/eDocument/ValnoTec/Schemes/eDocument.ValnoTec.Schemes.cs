/*
 * Wraps the XML text returned by a web service call. LoadXml parses the text and reads the
 * hovedStatus element to decide whether the call succeeded. On success it hands the text to the
 * subclass's DeserializeXml; otherwise it fills an ErrorMessage from the status nodes. Subclasses
 * supply the parsing and the value lookup, and store their parsed object through
 * SetXmlDeserializedResult.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using eDocument.ValnoTec.Data;

namespace eDocument.ValnoTec.Schemes
{
	#region WebMethodResult
	[Serializable]
	public abstract class WebMethodResult : IWebMethodResult
	{
		#region fields
		private object xmlDeserializedResult;

		/// <summary>
		/// Not serialized, so a deserialized copy has no document and reports IsSuccess as false.
		/// </summary>
		[NonSerialized]
		private System.Xml.XmlDocument xmlResult = null;

		private ErrorMessage errorMessage = null;
		#endregion

		#region constructors
		public WebMethodResult()
		{}
		#endregion

		#region properties
		public object XmlDeserializedResult
		{
			get { return this.xmlDeserializedResult; }
		}

		public System.Xml.XmlDocument XmlResult
		{
			get { return this.xmlResult; }
		}

		/// <summary>
		/// True only when the first hovedStatus node anywhere in the document has text exactly "0".
		/// A missing document, a missing node, or text such as " 0" all give false.
		/// </summary>
		public bool IsSuccess
		{
			get 
			{
				bool isSuccess = false;
				
				if (this.xmlResult != null)
				{
					XmlNode hovedStatusNode = this.xmlResult.SelectSingleNode("//hovedStatus");
					
					if (hovedStatusNode != null)
					{
						string hovedStatus = hovedStatusNode.InnerText;
						
						if (hovedStatus == "0")
						{
							isSuccess = true;
						}
					}
				}
				return isSuccess;
			}
		}

		public ErrorMessage ErrorMessage
		{
			get { return this.errorMessage; }
			set { this.errorMessage = value; }
		}
		#endregion

		#region methods
		public void LoadXml(string xml)
		{
			try
			{
				// The document is replaced before parsing, so a parse failure leaves an empty
				// document behind. The resolver is cleared so that loading does not fetch external
				// resources.
				this.xmlResult = new XmlDocument();
				this.xmlResult.XmlResolver = null;
				this.xmlResult.LoadXml(xml);

				if (this.IsSuccess)
				{
					this.DeserializeXml(xml);
				}
				else
				{
					this.BuildErrorMessage();
				}
			}
			catch (Exception ex)
			{
				// Any failure, including one inside a subclass's DeserializeXml, surfaces as a
				// plain Exception that carries only the inner message.
				throw new Exception("An error occured in eDocument.ValnoTec.Schemes.LoadXml(string): " + ex.Message);
			}
		}

		public abstract string GetValue(Informations information);
		protected abstract void DeserializeXml(string xml);

		protected void SetXmlDeserializedResult(object xmlDeserializedResult)
		{
			this.xmlDeserializedResult = xmlDeserializedResult;
		}

		private void BuildErrorMessage()
		{
			this.errorMessage = new ErrorMessage();

			XmlNode singleNode = null;
			
			singleNode = this.xmlResult.SelectSingleNode("//hovedStatus");

			if (singleNode != null)
			{
				this.errorMessage.HovedStatus = singleNode.InnerText;
			}

			singleNode = this.xmlResult.SelectSingleNode("//underStatusMelding/@kode");

			if (singleNode != null)
			{
				this.errorMessage.UnderStatusKode = singleNode.InnerText;
			}

			singleNode = this.xmlResult.SelectSingleNode("//underStatusMelding");

			if (singleNode != null)
			{
				this.errorMessage.UnderStatusMelding = singleNode.InnerText;
			}
		}
		#endregion
	}
	#endregion
}
