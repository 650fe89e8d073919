using eDocument.Controls;

namespace eDocument.Integration.Feide
{
    /// <summary>
    /// The Feide prefill, by the name the designer's JSON conversion (003's
    /// ConvertBinaryToJsonHandler) accepts and the form's JSON writer (priroRo) lists. No designer
    /// of this program places one, so a form never holds it; nothing calls a member of its own.
    /// </summary>
    public class FeidePrefill : Field
    {
        public override Field Clone()
        {
            return (Field)MemberwiseClone();
        }
    }
}
