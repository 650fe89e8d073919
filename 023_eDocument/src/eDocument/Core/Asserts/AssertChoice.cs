/*
 * Asserts whether a FieldOption is selected in a model, optionally inside a container. Each method
 * builds its failure text first, adding the container's OuterGuid only when a container is given,
 * and then asserts on option.IsSelected.
 */
using System.Text;
using eDocument.Controls;
using eDocument.Core.Model;
using NUnit.Framework;

namespace eDocument.Core.Asserts
{
    public static class AssertChoice
    {
        public static void IsSelected(FieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.AppendFormat("Option {0} was expected to be selected", option.Name);

            // A null container is allowed: it only drops this clause from the message, and the
            // null is still passed on to IsSelected.
            if (containerIdentificator != null)
                messageBuilder.AppendFormat(" inside container {0}", containerIdentificator.OuterGuid);
            
            // The message is finished before the assertion runs, so it is built even when the
            // check passes.
            messageBuilder.Append(", but was not selected.");
            Assert.IsTrue(option.IsSelected(model, containerIdentificator), messageBuilder.ToString());
        }

        public static void IsNotSelected(FieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.AppendFormat("Option {0} was not expected to be selected", option.Name);

            if (containerIdentificator != null)
                messageBuilder.AppendFormat(" inside container {0}", containerIdentificator.OuterGuid);

            messageBuilder.Append(", but was.");
            Assert.IsFalse(option.IsSelected(model, containerIdentificator), messageBuilder.ToString());
        }
    }
}
