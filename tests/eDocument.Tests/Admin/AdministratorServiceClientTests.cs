/*
 * Checks the administrator's web reference against a local listener, AdminApi. The listener
 * records the last request's path, SOAPAction and body, and answers with whatever its Answer
 * delegate returns. Each test sets Answer, calls the web reference, then checks both what the
 * client parsed and what it sent. A new AdminApi is made for each test and disposed after it, and
 * the shared collection keeps these tests from running in parallel with the collection's others.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Xunit;
using ServerDataSet = eDocument.Server.Model.eDocumentDataSet;

namespace eDocument.Tests.Admin
{
	[Collection("AdminApi")]
	public class AdministratorServiceClientTests : IDisposable
	{
		private readonly AdminApi _api = new AdminApi();

		public void Dispose()
		{
			_api.Dispose();
		}

		/// <summary>A result DataSet as the service's ASMX writes it: the server's own typed DataSet.</summary>
		private static string DataSetResult(string operation, ServerDataSet ds)
		{
			// The XmlRootAttribute replaces the DataSet's own root name with the operation's name
			// plus 'Result', in the service's namespace, as a SOAP result element is named.
			var serializer = new XmlSerializer(typeof(ServerDataSet), new XmlRootAttribute(operation + "Result") { Namespace = "http://belbevex.example/" });
			var writer = new StringWriter();
			// Leaving out the XML declaration lets the text sit inside the SOAP body.
			using (var xml = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
				serializer.Serialize(xml, ds);
			return writer.ToString();
		}

		/// <summary>The administrator's web reference, pointed at the listener as ServiceLocator points it at the API.</summary>
		private static AdministratorService Service()
		{
			return new AdministratorService { Url = AdminApi.Url + "Services/AdministratorService.asmx" };
		}

		[Fact]
		public void Sends_the_operation_the_server_declares_under_its_namespace_and_reads_its_result()
		{
			var versionId = Guid.NewGuid();
			// The schema is sent as escaped text, so the client must unescape it to
			// '<xs:schema/>'.
			_api.Answer = (request, body) => (200, "text/xml; charset=utf-8",
				AdminApi.SoapResponse("GetEDocumentTemplateVersionXsd", "<GetEDocumentTemplateVersionXsdResult>&lt;xs:schema/&gt;</GetEDocumentTemplateVersionXsdResult>"));

			string xsd = Service().GetEDocumentTemplateVersionXsd(versionId);

			Assert.Equal("<xs:schema/>", xsd);
			Assert.Equal("/Services/AdministratorService.asmx", _api.LastPath);
			// The SOAPAction header keeps its quotes around the namespace plus the operation name.
			Assert.Equal("\"http://belbevex.example/GetEDocumentTemplateVersionXsd\"", _api.LastSoapAction);
			var request = new XmlDocument();
			request.LoadXml(_api.LastBody);
			var ns = new XmlNamespaceManager(request.NameTable);
			ns.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
			ns.AddNamespace("a", "http://belbevex.example/");
			// The Guid must travel as an element named for the parameter, inside the operation
			// element in the service's namespace.
			Assert.Equal(versionId.ToString(), request.SelectSingleNode("/s:Envelope/s:Body/a:GetEDocumentTemplateVersionXsd/a:eDocumentTemplateVersionID", ns)?.InnerText);
		}

		[Fact]
		public void Reads_the_services_own_dataset_into_the_web_references_dataset()
		{
			var templateId = Guid.NewGuid();
			// The DataSet is built with the server's typed DataSet, while the client returns its
			// web reference's own eDocumentDataSet, so this checks that the two schemas line up.
			var sent = new ServerDataSet();
			var row = sent.eDocumentTemplateVersion.NeweDocumentTemplateVersionRow();
			row.eDocumentTemplateVersionID = Guid.NewGuid();
			row.eDocumentTemplateID = templateId;
			row.Version = 3;
			sent.eDocumentTemplateVersion.AddeDocumentTemplateVersionRow(row);
			_api.Answer = (request, body) => (200, "text/xml; charset=utf-8",
				AdminApi.SoapResponse("GetLatestEDocumentTemplateVersion", DataSetResult("GetLatestEDocumentTemplateVersion", sent)));

			eDocumentDataSet received = Service().GetLatestEDocumentTemplateVersion(templateId);

			Assert.Equal(1, received.eDocumentTemplateVersion.Count);
			Assert.Equal(row.eDocumentTemplateVersionID, received.eDocumentTemplateVersion[0].eDocumentTemplateVersionID);
			// The version is compared as 3d, a double, to match the type the web reference's row
			// exposes for Version.
			Assert.Equal(3d, received.eDocumentTemplateVersion[0].Version);
			// The request must carry the template id as an eDocumentTemplateID element.
			Assert.Contains("<eDocumentTemplateID>" + templateId + "</eDocumentTemplateID>", _api.LastBody);
		}
	}
}
