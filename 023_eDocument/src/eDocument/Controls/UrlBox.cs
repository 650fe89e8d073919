/*
 * Text box whose content must parse as a URI of the chosen UriKind. The base checks run first.
 * Then, in Strict or Elmer validation mode, a non-empty value is tried with Uri.TryCreate and gets
 * the incorrect-format message when it fails to parse.
 */
namespace eDocument.Controls
{
    using eDocument.Core.JsonSerializer;
    using eDocument.DOM;
    using System;

    [Serializable]
    public class UrlBox : DeepStrictTextBox
    {
        internal const UriKind DefaultUriKind = UriKind.Absolute;
        public override string JsonValidationType => "url";
        public override string InputType => "url";

        private UriKind? _uriKind;

        [JsonSerializable("uriKind", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public UriKind UriKind
        {
            get
            {
                // The constructor assigns Absolute, so a newly built UrlBox reports Absolute
                // rather than this fallback.
                if (!_uriKind.HasValue)
                    return UriKind.RelativeOrAbsolute;

                return _uriKind.Value;
            }
            set => _uriKind = value;
        }

        public UrlBox()
        {
            MaxLength = 255;
            UriKind = UriKind.Absolute;
        }

        public override Field Clone()
        {
            var field = new UrlBox();
            CopyTo(field);
            return field;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            var urlBox = (UrlBox) to;
            urlBox.UriKind = UriKind;
        }

        protected override string GetValidationExpression()
        {
            return null;
        }

        /// <summary>
        /// Validates content as a valid URI
        /// </summary>
        public override ValidateResult Validate(IValidateRequest request)
        {

            ValidateResult result = base.Validate(request);

            // A failure from the base checks is returned unchanged, so the URI check adds no
            // second error.
            if (!result.IsValid) return result;

            if (request.ValidationMode == ValidationMode.Strict ||
                request.ValidationMode == ValidationMode.Elmer)
            {
                if (!IsEmpty(request.Model, request.ContainerIdentificator))
                {
                    // With Absolute, a value that carries a scheme passes while a bare path like
                    // "/docs/a" fails; with RelativeOrAbsolute both pass.
                    result.IsValid = Uri.TryCreate(GetStringValue(request.Model, request.ContainerIdentificator), UriKind, out _);

                    if (!result.IsValid)
                    {
                        result.ErrorMessage = MessageIncorrectInputFormat;
                        result.ErrorResource = GetErrorResource("MessageIncorrectInputFormat", request.HasResources);
                    }
                }
            }

            return result;

        }
    }
}
