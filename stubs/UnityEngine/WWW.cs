// Stand-in for Unity's WWW: a real HTTP GET; a coroutine yielding it resumes when it is done.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task task;

        public string url { get; }
        public string text { get; private set; } = "";
        public byte[] bytes { get; private set; } = new byte[0];
        public string error { get; private set; }

        public bool isDone
        {
            get { return task.IsCompleted; }
        }

        public float progress
        {
            // Progress jumps from 0 to 1 here; Unity reports partial download progress.
            get { return isDone ? 1f : 0f; }
        }

        public WWW(string url)
        {
            this.url = url;
            task = Fetch();
        }

        async Task Fetch()
        {
            try
            {
                using (var resp = await client.GetAsync(url).ConfigureAwait(false))
                {
                    bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    text = System.Text.Encoding.UTF8.GetString(bytes);
                    if (!resp.IsSuccessStatusCode)
                        error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }

        /// <summary>
        /// Does nothing here, unlike Unity, which stops a running download.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
