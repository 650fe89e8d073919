/*
 * Gives each operation-model code from -1 to 3 both a display label and a zero-based index, and
 * the two methods share that same set of codes.
 */
namespace eDocument.Server.Administrator.Util
{
    public class OperationModelTranslator
    {
        public static string Translate(int code)
        {
            // Returned for any code outside -1 to 3.
            var retVal = "[Ukjent]";
            if (code == -1) retVal = "Udefinert";
            else if (code == 0) retVal = "A - Full ASP hosting";
            else if (code == 1) retVal = "A + B - Full ASP hosting og lokal viewer";
            else if (code == 2) retVal = "B - Lokal viewer";
            else if (code == 3) retVal = "C - Full lokal installasjon";

            return retVal;
        }

        /// <summary>
        /// Shifts each known code up by one, so -1 becomes index 0 and 3 becomes index 4. Unknown
        /// codes give -1.
        /// </summary>
        public static int GetIndex(int code)
        {
            var retVal = -1;
            if (code == -1) retVal = 0;
            else if (code == 0) retVal = 1;
            else if (code == 1) retVal = 2;
            else if (code == 2) retVal = 3;
            else if (code == 3) retVal = 4;

            return retVal;
        }
    }
}
