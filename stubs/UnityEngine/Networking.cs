// Stands in for the Unity engine's web requests: real HTTP through HttpClient.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public byte[] data { get; internal set; } = new byte[0];
        public string text => Encoding.UTF8.GetString(data);
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        readonly UnityWebRequest request;
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { this.request = request; }
        public override bool isDone => request.isDone;
    }

    public class UnityWebRequest : IDisposable
    {
        /// <summary>
        /// A 30 s limit: a slower request ends as a network error, while Unity's default timeout of
        /// 0 sets no limit.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        static readonly List<Task> inFlight = new List<Task>();

        readonly string url;
        readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
        Task task;

        UnityWebRequest(string url) { this.url = url; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

        /// <summary>The requests sent and not yet answered.</summary>
        internal static Task[] Pending()
        {
            inFlight.RemoveAll(t => t.IsCompleted);
            return inFlight.ToArray();
        }

        /// <summary>
        /// Stored but never read by Send.
        /// </summary>
        public bool chunkedTransfer { get; set; }
        public long responseCode { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError => responseCode >= 400;
        public bool isDone => task != null && task.IsCompleted;
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public void SetRequestHeader(string name, string value) => headers.Add(new KeyValuePair<string, string>(name, value));

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            task = Send();
            inFlight.Add(task);
            return new UnityWebRequestAsyncOperation(this);
        }

        async Task Send()
        {
            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Get, url);
                foreach (var h in headers) request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                using HttpResponseMessage response = await client.SendAsync(request);
                responseCode = (long)response.StatusCode;
                downloadHandler.data = await response.Content.ReadAsByteArrayAsync();
            }
            catch (Exception)
            {
                isNetworkError = true;
            }
        }

        /// <summary>
        /// Empty here; Unity's Dispose frees the request's native resources.
        /// </summary>
        public void Dispose() { }
    }
}
