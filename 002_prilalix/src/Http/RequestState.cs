/*
 * Holds an HTTP request, its response and both of their streams together in one mutable object.
 */
using System.Net;
using System.IO;

namespace prilalix.Http
{
    public class RequestState
    {
        public HttpWebRequest Request;
        public HttpWebResponse Response;
        public Stream RequestStream;
        public Stream ResponseStream;
    }
}
