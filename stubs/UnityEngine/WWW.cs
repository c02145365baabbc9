// Stand-in for Unity's WWW: a real HTTP request through HttpClient. A GET with the url alone, a POST
// with a body and headers. error is empty on success and "<status> <reason>" on an HTTP error.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private readonly Task task;

        public string text { get; private set; }
        public string error { get; private set; }

        public WWW(string url)
        {
            task = Send(new HttpRequestMessage(HttpMethod.Get, url));
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Content = new ByteArrayContent(postData);
            foreach (KeyValuePair<string, string> header in headers)
            {
                if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                    request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            task = Send(request);
        }

        private async Task Send(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                {
                    text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    error = response.IsSuccessStatusCode ? string.Empty
                        : string.Format("{0} {1}", (int)response.StatusCode, response.ReasonPhrase);
                }
            }
            catch (Exception e)
            {
                text = string.Empty;
                error = e.GetBaseException().Message;
            }
        }

        /// <summary>
        /// The loop waits here for the answer, so a request ends within the frame that waits on it.
        /// </summary>
        internal bool Wait()
        {
            task.Wait();
            return true;
        }

        public void Dispose()
        {
        }
    }
}
