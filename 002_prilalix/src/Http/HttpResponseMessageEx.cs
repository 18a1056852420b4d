/*
 * Extension methods that turn an HttpClient response into a readable, decompressed stream and then
 * into a string. ReadStreamAsync completes its task through a TaskCompletionSource inside
 * continuations, and its result can be passed to ReadAsync, which decodes UTF-8 in fixed-size
 * chunks.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using prilalix.Common.Utilities;

namespace prilalix.Http
{
    internal static class HttpResponseMessageEx
    {
        private const string content_encoding = "Content-Encoding";
        private const int buffer_size = 4 * 1024;

        /// <summary>
        /// A null response, missing content or null content stream yields a null result rather than
        /// a fault. Only the first Content-Encoding value is used. Unencoded bodies are copied into
        /// a rewound MemoryStream, so that result supports both seeking and Length.
        /// </summary>
        public static Task<Stream> ReadStreamAsync(this HttpResponseMessage res)
        {
            var tcs = new TaskCompletionSource<Stream>();
            if (res == null || res.Content == null)
            {
                tcs.TrySetResult(null);
                return tcs.Task;
            }
            TaskUtil.ContinueWithStandard(res.Content.ReadAsStreamAsync(), task =>
            {
                var input_stream = task.Result;
                if (input_stream == null)
                {
                    tcs.TrySetResult(null);
                    return;
                }
                var content_encodings = res.Content.Headers == null ? null : res.Content.Headers.ContentEncoding;
                if (content_encodings != null && content_encodings.Count > 0)
                {
                    var content_encoding = content_encodings.ElementAt(0);
                    TaskUtil.ContinueWithStandard(HttpUtils.DecompressionAsync(input_stream, content_encoding),
                        (t) =>
                        {
                            if (t.IsFaulted)
                            {
                                tcs.TrySetException(t.Exception.InnerExceptions);
                                return;
                            }
                            var output_stream = t.Result;
                            tcs.TrySetResult(output_stream);
                        });
                }
                else
                {
                    var output_stream = new MemoryStream();
                    input_stream.CopyTo(output_stream);
                    output_stream.Seek(0, SeekOrigin.Begin);
                    tcs.TrySetResult(output_stream);
                }
            });
            return tcs.Task;
        }

        public async static Task<string> ReadAsync(this Stream stream)
        {
            if (stream == null)
            {
                return null;
            }
            // The stream's Length sizes the builder, so the stream must be able to report its
            // Length.
            var sb = new StringBuilder((int)stream.Length);
            var buffer = new byte[buffer_size];
            // A single Decoder carries partial multi-byte sequences from one read to the next, so
            // a character split across two 4096-byte chunks still decodes correctly. The chars
            // array is sized for the worst case of one full chunk.
            var decoder = Encoding.UTF8.GetDecoder();
            var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer_size)];
            int count = 0;
            while ((count = await stream.ReadAsync(buffer, 0, buffer_size).ConfigureAwait(false)) > 0)
            {
                int char_count = decoder.GetChars(buffer, 0, count, chars, 0);
                sb.Append(chars, 0, char_count);
            }
            return sb.ToString();
        }

    }
}
