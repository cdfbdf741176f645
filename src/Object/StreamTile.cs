/*
 * Stream list entry. When one is picked, ClientPage puts its escaped Title in the query and
 * appends ChannelUri to the site address.
 */
using System;
using Microsoft.Phone.Controls;

using System.Windows;
using System.Windows.Media.Imaging;
using DORBEZO.ViewModel;

namespace DORBEZO.Object
{
	public class StreamTile
    {
        public string Title { get; set; }
        public BitmapImage Picture { get; set; }
        public string Description { get; set; }
        public string Rating { get; set; }
        public string ChannelUri { get; set; }
    }
}
