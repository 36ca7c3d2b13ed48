// Stands in for the game engine's runtime API (UnityEngine): WWW downloads, over file:// and loopback http:// only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        static readonly List<Task> pending = new List<Task>();

        readonly Task<byte[]> download;
        string errorText;
        Texture2D textureValue;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            download = Fetch(url, postData, headers);
            lock (pending) pending.Add(download);
        }

        // The player treats file and loopback transfers as instant: each frame first lets the
        // ones under way finish (up to a few seconds of real time), so runs do not depend on timing.
        internal static void FinishPending()
        {
            Task[] tasks;
            lock (pending)
            {
                tasks = pending.ToArray();
                pending.Clear();
            }
            try { Task.WaitAll(tasks, 10000); }
            catch (AggregateException) { }
        }

        public string url { get; private set; }
        public bool isDone { get { return download.IsCompleted; } }
        /// <summary>
        /// In this stub progress and uploadProgress jump from 0 to 1 with no values between, while
        /// Unity reports the fraction transferred so far.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public float uploadProgress { get { return isDone ? 1f : 0f; } }
        public Dictionary<string, string> responseHeaders { get; private set; } = new Dictionary<string, string>();

        public byte[] bytes
        {
            get
            {
                try { return download.Result ?? new byte[0]; }
                catch (AggregateException) { return new byte[0]; }
            }
        }

        public string text { get { return DecodeText(bytes); } }

        public string error
        {
            get
            {
                if (!isDone) return null;
                if (download.IsFaulted) return download.Exception.InnerException.Message;
                return errorText;
            }
        }

        public Texture2D texture
        {
            get
            {
                if (textureValue == null)
                {
                    textureValue = new Texture2D(2, 2);
                    textureValue.LoadImage(bytes);
                }
                return textureValue;
            }
        }

        /// <summary>
        /// This stub always returns a new, empty bundle whatever was downloaded, while Unity builds
        /// the bundle from the downloaded data.
        /// </summary>
        public AssetBundle assetBundle { get { return new AssetBundle(); } }

        public void LoadImageIntoTexture(Texture2D texture) { texture.LoadImage(bytes); }

        /// <summary>
        /// This stub's Dispose does nothing, while Unity's Dispose aborts a download that is still
        /// under way and frees its data.
        /// </summary>
        public void Dispose() { }

        async Task<byte[]> Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                errorText = "Malformed URL: " + url;
                return null;
            }
            if (uri.IsFile)
            {
                if (File.Exists(uri.LocalPath)) return await Task.Run(() => File.ReadAllBytes(uri.LocalPath));
                errorText = "Couldn't open file " + uri.LocalPath;
                return null;
            }
            if (!uri.IsLoopback)
            {
                errorText = "Cannot resolve destination host (only loopback addresses are reached)";
                return null;
            }
            HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri);
            if (postData != null) request.Content = new ByteArrayContent(postData);
            if (headers != null)
                foreach (KeyValuePair<string, string> header in headers)
                    if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value) && request.Content != null)
                        request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
            using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
            {
                foreach (KeyValuePair<string, IEnumerable<string>> header in response.Headers) responseHeaders[header.Key.ToUpperInvariant()] = string.Join(",", header.Value);
                foreach (KeyValuePair<string, IEnumerable<string>> header in response.Content.Headers) responseHeaders[header.Key.ToUpperInvariant()] = string.Join(",", header.Value);
                byte[] body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode) errorText = (int)response.StatusCode + " " + response.ReasonPhrase;
                return body;
            }
        }

        internal static string DecodeText(byte[] data)
        {
            if (data == null) return "";
            int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(data, skip, data.Length - skip);
        }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }

        public byte[] data
        {
            get
            {
                List<string> parts = new List<string>();
                foreach (KeyValuePair<string, string> pair in fields) parts.Add(WWW.EscapeURL(pair.Key) + "=" + WWW.EscapeURL(pair.Value));
                return Encoding.UTF8.GetBytes(string.Join("&", parts));
            }
        }

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    public sealed class AssetBundle : Object
    {
        public Object mainAsset { get { return null; } }
        public Object Load(string name) { return Resources.Load(name); }
        public Object Load(string name, Type type) { return Resources.Load(name, type); }
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
