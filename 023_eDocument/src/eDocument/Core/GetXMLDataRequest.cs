/*
 * Holds the settings and state for one XML export request: the model, whether parent names and
 * file binaries go into the XML, the action context and the element being written. The XML
 * document is set only from inside this assembly, and CreateElement builds its nodes from it, so
 * CreateElement works only after that is done.
 */
using System;
using System.Xml;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Core
{
	public class GetXMLDataRequest
	{
		public ICoreModel Model { get; set; }
		IFieldIdentificator containerIdentificator;
		
		private XmlDocument _xmlDocument;
		private bool _includeParentName;
		private bool _includeFileDataBinaryInXml;
		
		public IFieldIdentificator ContainerIdentificator{
			get{return containerIdentificator;}
			internal set{containerIdentificator = value;}
		}
		internal XmlDocument XmlDocument{
			get{return _xmlDocument;}
			set{_xmlDocument = value;}
		}
		public bool IncludeParentName{
			get{return _includeParentName;}
			set{_includeParentName = value;}
		}
		public bool IncludeFileDataBinaryInXml{
			get{return _includeFileDataBinaryInXml;}
			set{_includeFileDataBinaryInXml = value;}
		}
		public IActionContext ActionContext { get; set; }
		public XmlElement CurrentElement { get; set; }
		
		/// <summary>
		/// An element of the document being exported, for a field outside this assembly to fill.
		/// </summary>
		public XmlElement CreateElement(string name)
		{
			return XmlDocument.CreateElement(name);
		}

		public GetXMLDataRequest()
		{
		}
		/// <summary>
		/// The parameterless constructor leaves Model unset; this one rejects null.
		/// </summary>
		public GetXMLDataRequest(ICoreModel model){
			if (model == null){
				throw new ArgumentNullException("model");
			}
			Model = model;
		}
	}
}
