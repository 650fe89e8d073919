/*
 * Value assertions for form fields read from a model, optionally within a container. Each method
 * first builds its failure message, naming the field and, when a container is given, its
 * OuterGuid. It then asserts on the field's value or on its IsEmpty result. Typed inputs are read
 * through GetValue and plain Fields through GetStringValue.
 */
using System.Text;
using eDocument.Controls;
using eDocument.Core.Model;
using NUnit.Framework;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.Asserts
{
    public static class AssertValue
    {
        public static void AreEqual<T>(T expected, IInputOfType<T> input, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.AppendFormat("Field {0} didn't have expected value", input);

            if (containerIdentificator != null)
                messageBuilder.AppendFormat(" inside container {0}", containerIdentificator.OuterGuid);
            
            messageBuilder.Append(".");
            // The expected value is passed first so that NUnit reports it as expected and the
            // value read from the model as actual.
            Assert.AreEqual(expected, input.GetValue(model, containerIdentificator), messageBuilder.ToString());
        }

        /// <summary>
        /// Overload for untyped Fields, compared by the string form that GetStringValue returns.
        /// </summary>
        public static void AreEqual(string expected, Field input, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.AppendFormat("Field {0} didn't have expected value", input);

            if (containerIdentificator != null)
                messageBuilder.AppendFormat(" inside container {0}", containerIdentificator.OuterGuid);

            messageBuilder.Append(".");
            Assert.AreEqual(expected, input.GetStringValue(model, containerIdentificator), messageBuilder.ToString());
        }

        public static void IsEmpty<T>(IInputOfType<T> input, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.AppendFormat("Field {0} was expected to be empty", input);

            if (containerIdentificator != null)
                messageBuilder.AppendFormat(" inside container {0}", containerIdentificator.OuterGuid);

            // The current value is read and formatted into the message before the emptiness check,
            // so GetValue runs even when the assertion passes.
            messageBuilder.AppendFormat(", but had value '{0}'.", input.GetValue(model, containerIdentificator));
            Assert.IsTrue(input.IsEmpty(model, containerIdentificator), messageBuilder.ToString());
        }

        public static void IsNotEmpty<T>(IInputOfType<T> input, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.AppendFormat("Field {0} was expected to have a value", input);

            if (containerIdentificator != null)
                messageBuilder.AppendFormat(" inside container {0}", containerIdentificator.OuterGuid);

            // No value is shown in this message, since a failure means the field reads as empty.
            messageBuilder.Append(", but had no value.");
            Assert.IsFalse(input.IsEmpty(model, containerIdentificator), messageBuilder.ToString());
        }
    }
}
