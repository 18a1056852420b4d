/*
 * Holds a response's status code, reason phrase, success flag and body stream, and owns that
 * stream: disposing the object disposes ContentStream and clears the property. IsSuccessStatusCode
 * is set on its own and is not derived from StatusCode.
 */
using System;
using System.Net;
using System.IO;

namespace prilalix.Http
{
    public class HttpCustomResponse : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true. The finalizer passes false, so it
        /// never touches ContentStream, which may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed_)
            {
                return;
            }
            if (disposing)
            {
                // 释放 managed 资源  
                if (this.ContentStream != null)
                {
                    this.ContentStream.Dispose();
                }
                this.ContentStream = null;
            }
        }

        ~HttpCustomResponse()
        {
            Dispose(false);
        }

        #endregion

        public HttpCustomResponse()
        { }

        public HttpCustomResponse(HttpStatusCode statusCode)
        {
            this.StatusCode = statusCode;
        }

        public Stream ContentStream { get; set; }

        public bool IsSuccessStatusCode { get; set; }

        public string ReasonPhrase { get; set; }

        public HttpStatusCode StatusCode { get; set; }

        private bool disposed_ = false;
    }
}
