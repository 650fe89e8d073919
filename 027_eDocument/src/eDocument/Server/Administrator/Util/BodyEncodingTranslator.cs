/*
 * Turns a body-encoding integer code into a display name, covering codes 0 through 5.
 */
namespace eDocument.Server.Administrator.Util
{
    public class BodyEncodingTranslator
    {
        public BodyEncodingTranslator()
        {
        }

        public static string Translate(int code)
        {
            // Any code outside 0 to 5, negatives included, falls through every branch and returns
            // this placeholder.
            var retVal = "[Unknown]";
            if (code == 0) { retVal = "Default"; }
            else if (code == 1) { retVal = "ASCII"; }
            else if (code == 2) { retVal = "BigEndianUnicode"; }
            else if (code == 3) { retVal = "Unicode"; }
            else if (code == 4) { retVal = "UTF7"; }
            else if (code == 5) { retVal = "UTF8"; }

            return retVal;
        }
    }
}
