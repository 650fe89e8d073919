/*
 * Internal data type categories, separating single and multiple choice controls from their items.
 */
namespace eDocument.Core.ResponseGen.Xft
{
    internal enum eDocumentDataType
    {
        String,
        Number,
        Date,
        ChoiceItem,
        SingleChoiceControl,
        MultipleChoiceControl,
        Undefined,
    }
}
