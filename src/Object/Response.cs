/*
 * Bundles an HTTP response's HTML body, its cookies and its status code as public fields.
 */
using System.Net;

namespace DORBEZO.Object
{
    public class Response
    {
        public string Html;
        public CookieCollection Cookies;
        public HttpStatusCode StatusCode;       
    }
}
