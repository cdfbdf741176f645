/*
 * Load builds the outgoing form for the recipient and, when no form token is given, reads the form
 * page at requestUrl for its hidden form_build_id and form_token before publishing the form
 * through Message. The Send command posts every field of that form to the same requestUrl, so Load
 * has to run first. It then shows either the text of the page's messages block or, when the page
 * has none, the HTTP status.
 */
using HtmlAgilityPack;
using DORBEZO.Object;
using DORBEZO.Tools;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DORBEZO.ViewModel
{
    public class PrivateMessageWriterViewModel : BaseViewModel
    {
        private PrivateMessageOut message;
        /// <summary>
        /// The form being written; the page binds its recipient, subject and body.
        /// </summary>
        public PrivateMessageOut Message
        {
            get { return message; }
            set
            {
                message = value;
                OnPropertyChanged("Message");
            }
        }

        private string requestUrl;

        /// <summary>
        /// A reply comes with the thread's form token; a new message reads its form page at
        /// requestUrl for the form build id and token.
        /// </summary>
        public async Task Load(string requestUrl, string userName, string token, string formID)
        {
            this.requestUrl = requestUrl;
            var item = new PrivateMessageOut() { recipient = userName, form_token = token, form_id = formID, op = "Отправить сообщение" };

            try
            {
                // A reply already carries the thread's form token, so only a new message needs
                // this extra request; in the reply case form_build_id stays null and SendMessage
                // posts it as an empty string.
                if (string.IsNullOrEmpty(token))
                {
                    var response = await new Requester(requestUrl).Get();
                    HtmlDocument document = new HtmlDocument();
                    document.LoadHtml(response.Html);

                    // SelectSingleNode gives null when the page lacks such an input, so
                    // GetAttributeValue then throws a NullReferenceException; the catch below
                    // shows it, and the token fields keep whatever Load was given.
                    item.form_build_id = document.DocumentNode.SelectSingleNode("//input[@name=\"form_build_id\"]").GetAttributeValue("value", "");
                    item.form_token = document.DocumentNode.SelectSingleNode("//input[@name=\"form_token\"]").GetAttributeValue("value", "");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }

            // This runs after the try, so the page gets a form to bind even when reading the form
            // page failed.
            Message = item;
        }

        private async Task SendMessage()
        {
            try
            {
                var data = new Collection<KeyValuePair<string, string>>();
                data.Add(new KeyValuePair<string, string>("recipient", Message.recipient ?? ""));
                data.Add(new KeyValuePair<string, string>("subject", Message.subject ?? ""));
                data.Add(new KeyValuePair<string, string>("body", Message.body ?? ""));
                data.Add(new KeyValuePair<string, string>("form_build_id", Message.form_build_id ?? ""));
                data.Add(new KeyValuePair<string, string>("form_token", Message.form_token ?? ""));
                data.Add(new KeyValuePair<string, string>("form_id", Message.form_id ?? ""));
                data.Add(new KeyValuePair<string, string>("op", Message.op ?? ""));

                var response = await new Requester(requestUrl).Post(data);

                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(response.Html);
                // This matches a div whose class contains "messages", which holds the site's
                // status or error text. DeEntitize turns entities such as &quot; back into
                // characters before the text is shown.
                var answer = document.DocumentNode.SelectSingleNode("//div[contains(@class, \"messages\")]");
                MessageBox.Show(answer != null ? HtmlEntity.DeEntitize(answer.InnerText).Trim() : response.StatusCode.ToString());
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Each read of Send creates a new command. Its lambda is async void, so Execute returns at
        /// the first await while the post runs, and any error reaches the user only through
        /// SendMessage's own MessageBox.
        /// </summary>
        public ICommand Send { get { return new ActionCommand(async () => await SendMessage()); } }
    }
}
