using DORBEZO.Object;
using DORBEZO.Tools;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace DORBEZO.Network
{
    /// <summary>
    /// Client of the chat server at chat.dorbezo.ru. Its requests go through Requester, so the
    /// site's cookies tell the chat who the user is.
    /// </summary>
    public class ChatClient
    {
        private const string Host = "http://chat.dorbezo.ru";

        /// <summary>
        /// The signed-in user as the chat knows them, with the token that writing needs. Page is
        /// the address of the page the chat is shown on.
        /// </summary>
        public async Task<Response<UserInfo>> GetUserInfo(string page)
        {
            var response = await new Requester(Host + "/gate.php?task=GetUserInfo&ref=" + System.Uri.EscapeDataString(page)).Get();
            return new Response<UserInfo>() { Item = JsonConvert.DeserializeObject<UserInfo>(response.Html), Cookies = response.Cookies };
        }

        /// <summary>
        /// The channel's latest messages, as the chat server keeps them.
        /// </summary>
        public async Task<Response<Chat>> GetChat(string channelId)
        {
            var response = await new Requester(Host + "/memfs/channel-" + channelId + ".json").Get();
            return new Response<Chat>() { Item = JsonConvert.DeserializeObject<Chat>(response.Html), Cookies = response.Cookies };
        }

        /// <summary>
        /// Writes a message to the channel; gives the chat's error, or null when it was taken.
        /// </summary>
        public async Task<string> WriteMessage(string channelId, string message, string token)
        {
            var data = new Collection<KeyValuePair<string, string>>();
            data.Add(new KeyValuePair<string, string>("task", "WriteMessage"));
            data.Add(new KeyValuePair<string, string>("channel_id", channelId));
            data.Add(new KeyValuePair<string, string>("message", message));
            data.Add(new KeyValuePair<string, string>("token", token));

            var response = await new Requester(Host + "/gate.php").Post(data);
            return JObject.Parse(response.Html).Value<string>("error");
        }
    }
}
