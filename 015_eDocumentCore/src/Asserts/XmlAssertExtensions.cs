/*
 * Extension methods that begin an XPath assertion on an XmlDocument through Fluent.Assert.Using,
 * or continue one from an existing XmlAsserter.
 */
using System.Xml;
using NUnit.Framework;
using static eDocument.Core.Fluent.Assert;

namespace eDocument.Core.Asserts {
	
	public static class XmlAssertExtensions {

		public static XmlAsserter.XPathAsserter Assert(this XmlDocument xml, string xpath) {
			return Fluent.Assert.Using(xml).That(xpath);
		}
	
		public static XmlAsserter.XPathAsserter Assert(this XmlAsserter xmlAsserter, string xpath) {
			return xmlAsserter.That(xpath);
		}

	}
}
