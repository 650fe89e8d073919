/*
 * Plain data holder pairing message text and additional information with a MessageType.
 */
namespace eDocument.Core.ResponseGen.Xft
{
    public class Message
    {
        public string Text;
        public string AdditionalInformation;
        public MessageType Type;
    }
}
