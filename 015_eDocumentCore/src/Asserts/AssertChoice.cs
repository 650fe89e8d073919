/*
 * Provides NUnit checks on whether a FieldOption is selected in a model, optionally within a
 * container. Each method first builds its failure message and then asserts the value that the
 * option's own IsSelected returns for that model and container.
 */
using NUnit.Framework;
using eDocument.Controls;

using eDocument.Core.Model;
using System.Text;

namespace eDocument.Core.Asserts {
	public static class AssertChoice {

		public static void IsSelected(FieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator) {
			var message = new StringBuilder();

			message.AppendFormat("Option {0} was expected to be selected", option.Name);
			// A null container is passed on to IsSelected as it is; it only changes the message,
			// which then leaves out the container part.
			if(containerIdentificator != null)
				message.AppendFormat(" inside container {0}", containerIdentificator.Id);
			message.Append(", but was not selected.");

			Assert.IsTrue(option.IsSelected(model, containerIdentificator), message.ToString());
		}

		public static void IsNotSelected(FieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator) {
			var message = new StringBuilder();

			message.AppendFormat("Option {0} was not expected to be selected", option.Name);
			if(containerIdentificator != null)
				message.AppendFormat(" inside container {0}", containerIdentificator.Id);
			message.Append(", but was.");

			Assert.IsFalse(option.IsSelected(model, containerIdentificator), message.ToString());
		}
	}
}
