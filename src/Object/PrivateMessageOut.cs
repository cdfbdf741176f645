/*
 * Holds a private message's recipient, subject and body, together with form_build_id, form_token,
 * form_id and op strings, all under lower-case names.
 */
using System;

namespace DORBEZO.Object
{
    public class PrivateMessageOut
    {
        public string recipient { get; set; }
        public string subject { get; set; }
        public string body { get; set; }
        public string form_build_id { get; set; }
        public string form_token { get; set; }
        public string form_id { get; set; }
        public string op { get; set; }
    }
}
