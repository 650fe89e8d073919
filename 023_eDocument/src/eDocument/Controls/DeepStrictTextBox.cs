/*
 * Abstract strict text box that adds a localizable, designer-serialized message for failed deep
 * validation, plus public meta key names "error" and "errorKey". CopyTo carries the message over
 * after the base copy.
 */
using System;
using System.ComponentModel;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.DOM;
using eDocument.Core.Util;
using Localizable = eDocument.Core.Resources.LocalizableAttribute;

namespace eDocument.Controls
{
    [Serializable]
    public abstract class DeepStrictTextBox : StrictTextBox
    {
        public const string MetaKeyError = "error";
        public const string MetaKeyErrorKey = "errorKey";

        private string messageDeepValidationFailed;

        [Localizable("Validation.DeepValidationFailed")]
        [JsonSerializable("messageDeepValidationFailed", JsonSerializeContext.Mode.Designer)]
        public string MessageDeepValidationFailed
        {
            get { return messageDeepValidationFailed; }
            set { messageDeepValidationFailed = value; }
        }

        #region CopyTo

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            // Throws InvalidCastException when the target is not a DeepStrictTextBox. Copies the
            // raw field, so a null message stays null.
            DeepStrictTextBox f = (DeepStrictTextBox)to;

            f.messageDeepValidationFailed = messageDeepValidationFailed;
        }
        #endregion

        /// <summary>
        /// Passes the parent section to the base constructor; the parameterless form leaves that to
        /// the base defaults.
        /// </summary>
        public DeepStrictTextBox(Section parent):base(parent)
        {
        }

        public DeepStrictTextBox()
        {
        }
    }
}
