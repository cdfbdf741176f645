/*
 * One chat message held as plain auto-properties: the sender's name, the text, its date and
 * channel, and role ids, all on top of BaseViewModel.
 */
using System.Collections.Generic;
using System.Windows;
using DORBEZO.ViewModel;

namespace DORBEZO.Object
{
    public class ChatMessage : BaseViewModel
    {
        public string id { get; set; }
        public string uid { get; set; }
        public string name { get; set; }
        public string message { get; set; }
        public string date { get; set; }
        public string channelId { get; set; }
        public List<int> roleIds { get; set; }
        public string role { get; set; }
    }    
}
