/*
 * Converts a body-format code to a label: 0 gives "Text", 1 gives "Html", and anything else gives
 * "[Unknown]".
 */
namespace eDocument.Server.Administrator.Util
{
    public class BodyFormatTranslator
    {
        public BodyFormatTranslator()
        {
        }

        public static string Translate(int code)
        {
            var retVal = "[Unknown]";
            if (code == 0) { retVal = "Text"; }
            else if (code == 1) { retVal = "Html"; }

            return retVal;
        }
    }
}
