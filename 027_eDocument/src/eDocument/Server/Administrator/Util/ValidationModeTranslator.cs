/*
 * Translates validation-mode codes -1 to 3 into labels, and into index positions whose order
 * differs from the order of the codes.
 */
namespace eDocument.Server.Administrator.Util
{
    public class ValidationModeTranslator
    {
        private ValidationModeTranslator()
        {
        }

        public static string Translate(int code)
        {
            var retVal = "[Unknown]";
            if (code == -1) { retVal = "Undefined"; }
            else if (code == 0) { retVal = "Strict"; }
            else if (code == 1) { retVal = "Elmer"; }
            else if (code == 2) { retVal = "None"; }
            else if (code == 3) { retVal = "Mandatory"; }

            return retVal;
        }

        /// <summary>
        /// Positions do not follow the codes. Code 0 (Strict) maps to 3 and code 2 (None) maps to
        /// 4, so index order runs Undefined, Elmer, Mandatory, Strict, None. Unknown codes give -1.
        /// </summary>
        public static int GetIndex(int code)
        {
            var retVal = -1;

            if (code == -1) { retVal = 0; }
            else if (code == 0) { retVal = 3; }
            else if (code == 1) { retVal = 1; }
            else if (code == 2) { retVal = 4; }
            else if (code == 3) { retVal = 2; }

            return retVal;
        }
    }
}
