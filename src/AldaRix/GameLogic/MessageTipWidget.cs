/*
 * Holds only an enum naming two message data kinds: text, or image with text.
 */
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class MessageTipWidget
    {
        public enum MessageDataType
        {
            textMessage,
            imageTextMessage
        }
        
    }
}
