/*
 * Maps process-mode codes 0 to 2 to labels and exposes an index for each code.
 */
namespace eDocument.Server.Administrator.Util
{
    public class ProcessModeTranslator
    {
        public ProcessModeTranslator()
        {
        }

        public static string Translate(int code)
        {
            var retVal = "[Ukjent]";
            if (code == 0) { retVal = "Isteden for"; }
            else if (code == 1) { retVal = "Før"; }
            else if (code == 2) { retVal = "Etter"; }

            return retVal;
        }

        /// <summary>
        /// The index is the code itself, with no range check, so 5 returns 5 and -1 returns -1.
        /// </summary>
        public static int GetIndex(int code)
        {
            return code;
        }
    }
}
