using eDocument.DOM;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;

namespace eDocument.Controls
{
    /// <summary>
    /// Input control for organisation numbers. Accepts this format: 123456789. Only digits are accepted.
    /// </summary>
    [System.Serializable]
    public class OrganisationalNumberBox : DeepStrictTextBox
    {
        /// <summary>
        /// Anchored at both ends, so the whole value must be exactly nine digits. "123456789"
        /// passes, while "12345678" and "123 456 789" fail.
        /// </summary>
        private const string RegEx = @"^\d{9}$";

        public override string JsonValidationType => "orgno";
        public override string InputType => "number";

        /// <summary>
        /// Accepts any number of digits, including none. The length is enforced by MaxLength and
        /// the validation expression.
        /// </summary>
        public string InputPattern => "[0-9]*";

        /// <summary>
        ///     Initializes a new instance of the OrganisationalNumberBox class.
        /// </summary>
        public OrganisationalNumberBox()
        {
            // MaxLength 9 matches the nine digits the validation expression requires.
            this.MaxLength = 9;
            this.WidthField = 8;
        }

        /// <summary>
        ///     Initializes a new instance of the OrganisationalNumberBox class.
        /// </summary>
        /// <param name="parent">The parent Section of this Field (optional).</param>
        public OrganisationalNumberBox(Section parent) : base(parent)
        {
            MaxLength = 9;
            WidthField = 8;
        }

        #region Public methods

        /// <summary>
        /// A new box is built with the parameterless constructor, then CopyTo copies this box's
        /// settings onto it.
        /// </summary>
        public override Field Clone()
        {
            OrganisationalNumberBox to = new OrganisationalNumberBox();
            CopyTo(to);
            return to;
        }

        /// <summary>Function to get the regex used for validation of the field</summary>
        /// <returns>Returns the regular expression for this validator</returns>
        protected override string GetValidationExpression()
        {
            return RegEx;
        }

        #endregion
    }
}
