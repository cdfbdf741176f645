/*
 * Wrapper that holds a chat's messages as one settable list.
 */
using System.Collections.Generic;

namespace DORBEZO.Object
{
    public class Chat
    {
        public List<ChatMessage> messages { get; set; }
    }
}
