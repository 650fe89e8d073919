using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace eDocument.Designer.Service
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://docservice.example/")]
	public class GetAllDevicesRequest : Request
	{
	}
}
