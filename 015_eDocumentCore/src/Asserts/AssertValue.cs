/*
 * Provides NUnit checks on field values read from a model, optionally within a container. Each
 * method builds its message first, naming the field and, when one is given, the container's Id. It
 * then asserts on the field's own reading: GetValue for typed inputs, GetStringValue for a plain
 * Field, and IsEmpty for the emptiness checks.
 */
using NUnit.Framework;
using eDocument.Controls;

using eDocument.Core.Model;

using System.Web;
using System.Text;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.Asserts {
	public static class AssertValue {

		public static void AreEqual<T>(T expected, IInputOfType<T> input, ICoreModel model, IFieldIdentificator containerIdentificator) {
			var message = new StringBuilder();
			message.AppendFormat("Field {0} didn't have expected value", input);
			if(containerIdentificator != null)
				message.AppendFormat(" inside container {0}", containerIdentificator.Id);
			message.Append(".");
			Assert.AreEqual(expected, input.GetValue(model, containerIdentificator), message.ToString());
		}
		/// <summary>
		/// Compares against the field's string form, so any Field can be checked without knowing
		/// its value type.
		/// </summary>
		public static void AreEqual(string expected, Field input, ICoreModel model, IFieldIdentificator containerIdentificator) {
			var message = new StringBuilder();
			message.AppendFormat("Field {0} didn't have expected value", input);
			if(containerIdentificator != null)
				message.AppendFormat(" inside container {0}", containerIdentificator.Id);
			message.Append(".");
			Assert.AreEqual(expected, input.GetStringValue(model, containerIdentificator), message.ToString());
		}

		public static void IsEmpty<T>(IInputOfType<T> input, ICoreModel model, IFieldIdentificator containerIdentificator) {
			var message = new StringBuilder();
			message.AppendFormat("Field {0} was expected to be empty", input);
			if(containerIdentificator != null)
				message.AppendFormat(" inside container {0}", containerIdentificator.Id);
			// The current value is read while the message is built, before IsEmpty is asserted, so
			// GetValue runs even when the check passes.
			message.AppendFormat(", but had value '{0}'.", input.GetValue(model, containerIdentificator));
			Assert.IsTrue(input.IsEmpty(model, containerIdentificator), message.ToString());
		}

		public static void IsNotEmpty<T>(IInputOfType<T> input, ICoreModel model, IFieldIdentificator containerIdentificator) {
			var message = new StringBuilder();
			message.AppendFormat("Field {0} was expected to have a value", input);
			if(containerIdentificator != null)
				message.AppendFormat(" inside container {0}", containerIdentificator.Id);
			message.Append(", but had no value.");
			Assert.IsFalse(input.IsEmpty(model, containerIdentificator), message.ToString());
		}
	}
}
