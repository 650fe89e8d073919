/*
 * Two choices, Caption and Name; Caption is the zero default.
 */
namespace eDocument.Controls
{
        public enum ChoiceControlValue
        {
            Caption, Name
        }
}
