/*
 * Maps a mail priority code to its label in the order 0 Normal, 1 Low, 2 High, and reports any
 * other code as "[Unknown]".
 */
namespace eDocument.Server.Administrator.Util
{
    public class MailPriorityTranslator
    {
        private MailPriorityTranslator()
        {
        }

        public static string Translate(int code)
        {
            var retVal = "[Unknown]";
            if (code == 0) { retVal = "Normal"; }
            else if (code == 1) { retVal = "Low"; }
            else if (code == 2) { retVal = "High"; }

            return retVal;
        }
    }
}
