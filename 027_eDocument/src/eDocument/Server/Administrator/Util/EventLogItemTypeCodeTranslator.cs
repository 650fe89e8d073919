/*
 * Converts an event-log item type code from -1 to 2 into a label through a static method, and the
 * private constructor prevents instances.
 */
namespace eDocument.Server.Administrator.Util
{
    public class EventLogItemTypeCodeTranslator
    {
        private EventLogItemTypeCodeTranslator()
        {
        }

        public static string Translate(int code)
        {
            // Unlike the other translators, an unmatched code returns an empty string rather than
            // a placeholder.
            var retVal = "";
            if (code == -1) { retVal = "Undefined"; }
            else if (code == 0) { retVal = "Inforamtion"; }
            else if (code == 1) { retVal = "Warning"; }
            else if (code == 2) { retVal = "Error"; }

            return retVal;
        }
    }
}
