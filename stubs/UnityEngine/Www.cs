// Stand-in for the Unity engine's WWW download: http(s) through HttpClient on a Task, file:// read at once through System.IO.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// A coroutine that yields it waits until isDone.
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<string> download;

        public WWW(string url)
        {
            this.url = url;
            download = Task.Run(() => Download(url));
            if (url.StartsWith("file://"))
            {
                // A local file is read at once, so it is ready by the next frame.
                download.ContinueWith(_ => { }).Wait();
            }
        }

        public string url { get; }
        public bool isDone => download.IsCompleted;
        public string text => download.IsCompletedSuccessfully ? download.Result : "";

        /// Null while running or on success; a non-empty message on failure.
        public string error
        {
            get
            {
                if (!download.IsCompleted || download.IsCompletedSuccessfully)
                {
                    return null;
                }
                Exception e = download.Exception.GetBaseException();
                return string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message;
            }
        }

        static async Task<string> Download(string url)
        {
            var uri = new Uri(url);
            if (uri.IsFile)
            {
                return await File.ReadAllTextAsync(uri.LocalPath);
            }
            using (HttpResponseMessage response = await client.GetAsync(uri))
            {
                return await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync();
            }
        }
    }
}
