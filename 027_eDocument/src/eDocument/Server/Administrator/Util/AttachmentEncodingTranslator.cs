/*
 * Maps an attachment-encoding code to a display name: 0 is "Base64", 1 is "UUEncode", and any
 * other value gives "[Unknown]".
 */
namespace eDocument.Server.Administrator.Util
{
    public class AttachmentEncodingTranslator
    {
        public AttachmentEncodingTranslator()
        {
        }

        public static string Translate(int code)
        {
            var retVal = "[Unknown]";
            if (code == 0) { retVal = "Base64"; }
            else if (code == 1) { retVal = "UUEncode"; }

            return retVal;
        }
    }
}
