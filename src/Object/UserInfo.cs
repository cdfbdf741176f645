/*
 * User account record held as plain properties: ids, name, creation time, moderator, admin and
 * root flags kept as strings, role ids, an integer rights value, a token and an error field.
 */
using System.Collections.Generic;

namespace DORBEZO.Object
{
    public class UserInfo
    {
        public string uid { get; set; }
        public string name { get; set; }
        public string created { get; set; }
        public string rid { get; set; }
        /// <summary>
        /// The three ban fields are typed object, so they can hold a value of any type, including
        /// null.
        /// </summary>
        public object banExpirationTime { get; set; }
        public object banTime { get; set; }
        public object ban { get; set; }
        public string isModerator { get; set; }
        public string isAdmin { get; set; }
        public string isRoot { get; set; }
        public List<int> roleIds { get; set; }
        public string error { get; set; }
        public string type { get; set; }
        public int rights { get; set; }
        public string token { get; set; }
    }
}
