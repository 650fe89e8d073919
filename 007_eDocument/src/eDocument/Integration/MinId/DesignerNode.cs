/*
 * Wraps a core eDocument object in a designer tree node that shows the given text and lets the
 * designer get the wrapped object back through CoreObject.
 */
namespace eDocument.Integration.MinId
{
	/// <summary>
	/// Extensions to DN.Selector to make it easier to work with in the designer.
	/// </summary>
	public class DesignerNode : Crownwood.DotNetMagic.Controls.Node
	{
		private eDocument.Core.IeDocumentCoreObject coreObject;
		public eDocument.Core.IeDocumentCoreObject CoreObject
		{
			get { return this.coreObject; }
		}

		public DesignerNode(eDocument.Core.IeDocumentCoreObject coreObject, string text) : base(text)
		{
			this.coreObject = coreObject;
		}
	}
}
