/*
 * Generic counterpart of Response: it carries a typed item with cookies, but no status code.
 */
using System.Net;

namespace DORBEZO.Object
{
    public class Response<T>
    {
        public T Item;
        public CookieCollection Cookies;
    }
}
