using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DeepSeekApi;
using DeepSeekTranslationProvider2022.Forms;
using DeepSeekTranslationProvider2022.License;
using DeepSeekTranslationProvider2022.Model;
using DeepSeekTranslationProvider2022.Processer;
using MemoQ.Addins.Common.DataStructures;
using MemoQ.Addins.Common.Utils;
using MemoQ.MTInterfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeepSeekMTPlugin.Tests
{
    // What memoQ and the machine give the plug-in in the tests: a fresh working folder with the C:\ links,
    // the DeepSeek API stand-in, and memoQ's calls into the director.
    internal static class Host
    {
        public const string ApiKey = "sk-test";
        public const string ExtractedTermFile = @"C:\DeepSeekTranslationProvider\ExtractedTerms.txt";
        public static readonly int Port;
        public static readonly ApiServer Api;

        static Host()
        {
            // Deleting and recreating the folder means no file from an earlier run survives.
            // Relative paths such as the tests' "dialog-terms.txt" resolve inside it.
            string work = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "work");
            if (Directory.Exists(work))
            {
                Directory.Delete(work, true);
            }
            Directory.CreateDirectory(work);
            Environment.CurrentDirectory = work;
            var links = new ProcessStartInfo("bash", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "c-drive.sh") + "\"") { UseShellExecute = false };
            // WaitForExit ensures the script has finished before anything below, or any test,
            // touches the C:\ paths.
            Process.Start(links).WaitForExit();
            Port = FreePort();
            Api = new ApiServer(Port, ApiKey);
            Environment.SetEnvironmentVariable("DEEPSEEK_ACTIVATION_URL", $"http://127.0.0.1:{Port}/activate");
        }

        // Removes what a test left: the C:\DeepSeekTranslationProvider files, the cache TM and the staged terms.
        // The trial's first-use date stays, as on a real machine.
        public static void Reset()
        {
            // File.Delete raises no error for a file that is already gone, so this works after a
            // test that made none of them.
            foreach (string file in new[] { "servers.json", "memoQ_settings.json", "ExtractedTerms.txt", "logs.txt" })
            {
                File.Delete(@"C:\DeepSeekTranslationProvider\" + file);
            }
            if (Directory.Exists("C:/DeepSeekTranslationProvider/memoQ_CacheTM"))
            {
                Directory.Delete("C:/DeepSeekTranslationProvider/memoQ_CacheTM", true);
            }
            TermProcesser.ClearTerms();
        }

        /// <summary>
        /// Binding to port 0 lets the system pick an unused port. Stopping the listener releases it
        /// so the caller can bind it.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string Endpoint(int port) => $"http://127.0.0.1:{port}/chat/completions";

        public static DeepSeekServerNode SaveServer(string apiKey = ApiKey, int port = 0)
        {
            var node = new DeepSeekServerNode { Name = "stand-in", APIEndpoint = Endpoint(port == 0 ? Port : port), APIKey = apiKey, ConcurrentLimit = 4, MaxRetries = 2, BaseDelayMs = 10, MaxDelayMs = 20 };
            ServerNodeList.Save(new BindingList<DeepSeekServerNode> { node });
            return node;
        }

        // The settings that the dialog returns on OK, with the given changes.
        public static PluginSettings Settings(DeepSeekServerNode server, Action<GeneralOptions> change = null)
        {
            // FixedPrompt is copied from the defaults of a new DeepSeekPluginSettings. The change
            // runs after these defaults and before serializing, so a test can override any field.
            var general = new GeneralOptions
            {
                ServerNodeId = server.Id,
                FixedPrompt = new DeepSeekPluginSettings().FixedPrompt,
                TranslationMode = TranslationMode.OneSentenceParralel,
                ContextSize = 25,
                ExtractedTermFile = ExtractedTermFile,
                Ready = true
            };
            change?.Invoke(general);
            return new DeepSeekMTOptions(general, new SecureOptions()).GetSerializedSettings();
        }

        /// <summary>
        /// With no known tags passed in, every tag becomes a new InlineTag. For example,
        /// "a&lt;b&gt;c&lt;/b&gt;" gives the text a, an opening b, the text c, and a closing b.
        /// </summary>
        public static Segment Segment(string xml) => SegmentXMLConverter.ConvertXML2Segment(xml, new InlineTag[0]);

        // memoQ's lookup: one line a segment, an optional TAB and reference target; results as XML, null for none.
        public static string[] Translate(PluginSettings settings, params string[] lines)
        {
            using (IEngine2 engine = CreateEngine(settings))
            using (ISession session = engine.CreateLookupSession())
            {
                // "hello\t你好" gives source "hello" and reference target "你好". A line without a TAB
                // gives a null target. The TM sources are passed as an array of nulls of the same
                // length.
                Segment[] sources = lines.Select(line => Segment(line.Split('\t')[0])).ToArray();
                Segment[] targets = lines.Select(line => line.Contains("\t") ? Segment(line.Split('\t')[1]) : null).ToArray();
                // A null result or a result with no Translation stays null. Any other result is
                // written back as XML, so tags show as elements.
                return session.TranslateCorrectSegment(sources, new Segment[lines.Length], targets)
                    .Select(result => result?.Translation == null ? null : SegmentXMLConverter.ConvertSegment2Xml(result.Translation, true, false))
                    .ToArray();
            }
        }

        public static void Store(PluginSettings settings, string source, string target)
        {
            // Each call builds and disposes its own engine and session, storing a single unit.
            using (IEngine2 engine = CreateEngine(settings))
            using (ISessionForStoringTranslations session = engine.CreateStoreTranslationSession())
            {
                session.StoreTranslation(new TranslationUnit(Segment(source), Segment(target)));
            }
        }

        public static IEngine2 CreateEngine(PluginSettings settings)
        {
            // Every engine here is created for the eng to zho pair.
            return new DeepSeekMTPluginDirector().CreateEngine(new CreateEngineParams { SourceLangCode = "eng", TargetLangCode = "zho", PluginSettings = settings });
        }

        // EditOptions as memoQ calls it; the steps start with the licence check's registration form.
        public static PluginSettings OpenOptions(PluginSettings settings, params Func<Form, Action>[] steps)
        {
            // PluginAvailabilityChanged in Memoq does nothing. The result of EditOptions is
            // captured through the closure, because Ui.Drive runs the call.
            var director = new DeepSeekMTPluginDirector { Environment = new Memoq() };
            PluginSettings returned = null;
            Ui.Drive(() => returned = director.EditOptions(null, settings), steps);
            return returned;
        }

        // EditOptions in trial: the registration form is cancelled, then the steps act on the dialog.
        public static PluginSettings EditOptions(PluginSettings settings, params Func<Form, Action>[] steps)
        {
            // The cancel step is put in front of the caller's steps, so those steps begin with the
            // configuration dialog.
            return OpenOptions(settings, new[] { Ui.On<RegistrationForm>(form => Ui.Click(form, "Btn_Cancel")) }.Concat(steps).ToArray());
        }

        private class Memoq : IEnvironment
        {
            public void PluginAvailabilityChanged()
            {
            }
        }
    }

    // A chat-completions endpoint whose answers the test scripts, for the replies that the stand-in never gives.
    internal sealed class ScriptedApi : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Field initializers run before the constructor body, so Port is chosen before the prefix
        /// uses it.
        /// </summary>
        public readonly int Port = Host.FreePort();
        public int Requests;

        public ScriptedApi(Func<string, (int status, string content)> answer)
        {
            listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            listener.Start();
            // As a background thread it does not keep the test process alive. Once Dispose closes
            // the listener, GetContext throws and the thread returns.
            new Thread(() =>
            {
                while (listener.IsListening)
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
                    // The count is raised atomically because the test reads it from another
                    // thread.
                    Interlocked.Increment(ref Requests);
                    // Only the content of the second entry in messages reaches the script.
                    string user = (string)JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd())["messages"][1]["content"];
                    var (status, content) = answer(user);
                    // Whatever status the script gives, the body always has the chat-completions
                    // shape, with the content under choices[0].message.content.
                    byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { choices = new[] { new { message = new { content } } } }));
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Close();
    }
}
