// Stand-in for the DeepSeek chat-completions API, which cannot be reached here, and for the plug-in maker's
// activation server, which always refuses here. It listens on 127.0.0.1 and computes every reply from the request:
// POST /chat/completions answers 401 unless the bearer key is the one it was started with; otherwise the reply is
// the user text with each `source=target` pair that the system prompt lists replaced by its target and the other
// Latin letters outside <…> tags and &…; entities upper-cased; with response_format json_object it answers
// {"Translation": reply, "Terms": ["Word: WORD", …]}; a term-extraction request ("原文" / "译文") gets one
// `Word: WORD` line for each capitalised word of the 原文 part. POST /activate always refuses, with a reason.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeepSeekApi
{
    public class ApiServer : IDisposable
    {
        private static readonly Regex Markup = new Regex(@"\G(<[^<>]*>|&#?\w+;)");
        private static readonly Regex CapitalisedWord = new Regex(@"\b[A-Z][A-Za-z]*\b");
        private readonly HttpListener listener = new HttpListener();
        private readonly string apiKey;
        private int completionRequests;

        public ApiServer(int port, string apiKey)
        {
            this.apiKey = apiKey;
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int CompletionRequests => completionRequests;

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            int status = 200;
            string reply;
            if (context.Request.Url.AbsolutePath == "/chat/completions")
            {
                Interlocked.Increment(ref completionRequests);
                if (context.Request.Headers["Authorization"] != "Bearer " + apiKey)
                {
                    status = 401;
                    reply = "{\"error\":{\"message\":\"Authentication Fails, your api key is invalid\"}}";
                }
                else
                {
                    reply = Complete(JObject.Parse(body));
                }
            }
            else if (context.Request.Url.AbsolutePath == "/activate")
            {
                status = 403;
                reply = "注册码无效：此激活服务器替身不签发任何许可。";
            }
            else
            {
                status = 404;
                reply = "Not found";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string Complete(JObject request)
        {
            string system = (string)request["messages"][0]["content"];
            string user = (string)request["messages"][1]["content"];
            string content;
            if (user.Contains("原文") && user.Contains("译文"))
            {
                string source = user.Substring(0, user.IndexOf("译文", StringComparison.Ordinal));
                content = string.Join("\n", TermLines(source));
            }
            else if ((string)request["response_format"]?["type"] == "json_object")
            {
                content = JsonConvert.SerializeObject(new { Translation = Translate(user, Terms(system)), Terms = TermLines(user) });
            }
            else
            {
                content = Translate(user, Terms(system));
            }
            return JsonConvert.SerializeObject(new
            {
                id = Guid.NewGuid().ToString(),
                @object = "chat.completion",
                model = (string)request["model"],
                choices = new[] { new { index = 0, message = new { role = "assistant", content } } }
            });
        }

        // The `source=target;` pairs that follow a "…术语:" heading in the system prompt, longest first.
        private static List<KeyValuePair<string, string>> Terms(string systemPrompt)
        {
            return systemPrompt.Split('\n')
                .Where(line => line.Contains("术语:"))
                .SelectMany(line => line.Substring(line.IndexOf("术语:", StringComparison.Ordinal) + 3).Split(';'))
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2 && pair[0].Trim().Length > 0)
                .Select(pair => new KeyValuePair<string, string>(pair[0].Trim(), pair[1].Trim()))
                .OrderByDescending(term => term.Key.Length)
                .ToList();
        }

        private static string Translate(string text, List<KeyValuePair<string, string>> terms)
        {
            var reply = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                Match markup = Markup.Match(text, i);
                if (markup.Success)
                {
                    reply.Append(markup.Value);
                    i += markup.Length;
                    continue;
                }
                var term = terms.FirstOrDefault(t => string.CompareOrdinal(text, i, t.Key, 0, t.Key.Length) == 0);
                if (term.Key != null)
                {
                    reply.Append(term.Value);
                    i += term.Key.Length;
                    continue;
                }
                reply.Append(text[i] >= 'a' && text[i] <= 'z' ? char.ToUpperInvariant(text[i]) : text[i]);
                i++;
            }
            return reply.ToString();
        }

        private static List<string> TermLines(string text)
        {
            return CapitalisedWord.Matches(Regex.Replace(text, @"<[^<>]*>", " "))
                .Cast<Match>()
                .Select(word => word.Value)
                .Distinct()
                .Select(word => word + ": " + word.ToUpperInvariant())
                .ToList();
        }
    }
}
