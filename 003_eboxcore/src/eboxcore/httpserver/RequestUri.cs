using System;

namespace eboxcore.httpserver
{
    public class RequestUri
    {
        public string Uri { get; set; }
        public RequestUri(string uri)
        {
            Uri = uri;
        }

    }
}
