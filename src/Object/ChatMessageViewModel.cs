/*
 * A chat message that also carries a DataTemplate, exposed through the property dt.
 */
using System.Windows;
using System.Windows.Controls;
using HtmlAgilityPack;
using DORBEZO.Network;
using DORBEZO.ViewModel;

namespace DORBEZO.Object
{
	public class ChatMessageViewModel : ChatMessage
    {
    	public DataTemplate dt { get; set; }
    }
}
