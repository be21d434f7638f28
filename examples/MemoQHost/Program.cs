// Plays memoQ's part for the DeepSeek MT plug-in, as memoQ loads and calls it, and no more:
//   MemoQHost.exe options              opens the configuration dialog and keeps the settings it returns
//   MemoQHost.exe translate SRC TRG    translates the segments read from standard input, one a line
//                                      (tags as <b>, </b>, <br/>; an optional TAB and a reference target)
//   MemoQHost.exe store SRC TRG        stores the `source TAB target` lines read from standard input
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeepSeekMTPlugin;
using MemoQ.Addins.Common.DataStructures;
using MemoQ.Addins.Common.Utils;
using MemoQ.MTInterfaces;
using Newtonsoft.Json;

namespace MemoQHost
{
    public static class Program
    {
        // memoQ keeps the plug-in's settings; here they stay in the working folder
        private const string SettingsFile = "memoQ-plugin-settings.json";

        /// <summary>
        /// The options command shows a Windows Forms dialog, which needs a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            var director = new DeepSeekMTPluginDirector();
            // Initialize gets null here, and Environment is assigned only after it.
            director.Initialize(null);
            director.Environment = new HostEnvironment();
            // Without a settings file, settings stays null and is passed as is to every director
            // and engine call below.
            PluginSettings settings = File.Exists(SettingsFile) ? JsonConvert.DeserializeObject<PluginSettings>(File.ReadAllText(SettingsFile)) : null;
            string command = args.Length > 0 ? args[0] : "";
            // Languages are read only when both are given. `translate fra` has two arguments, so
            // it falls back to eng and zho.
            string src = args.Length > 2 ? args[1] : "eng";
            string trg = args.Length > 2 ? args[2] : "zho";

            // Identity and icon sizes print on every run, outside the try, before even the usage
            // message.
            Console.WriteLine($"PluginID: {director.PluginID}");
            Console.WriteLine($"FriendlyName: {director.FriendlyName}");
            Console.WriteLine($"CopyrightText: {director.CopyrightText}");
            Console.WriteLine($"DisplayIcon: {director.DisplayIcon.Width}x{director.DisplayIcon.Height}");
            // This engine only serves to read the small icon and is disposed at once. Translate
            // and store build their own.
            using (IEngine2 engine = CreateEngine(director, settings, src, trg))
            {
                Console.WriteLine($"SmallIcon: {engine.SmallIcon.Width}x{engine.SmallIcon.Height}");
            }

            // Exit codes are 0 on success, 1 for an MTException or an unsupported pair, and 2 for
            // an unknown command. The finally calls Cleanup on each of these paths.
            try
            {
                switch (command)
                {
                    case "options":
                        // Whatever EditOptions returns is serialised over the file, so the next
                        // run starts from it.
                        settings = director.EditOptions(null, settings);
                        File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(settings));
                        Console.WriteLine("settings saved to " + SettingsFile);
                        return 0;
                    case "translate":
                        // All of standard input is read before translating starts.
                        return Translate(director, settings, src, trg, ReadLines());
                    case "store":
                        return Store(director, settings, src, trg, ReadLines());
                    default:
                        Console.WriteLine("usage: MemoQHost.exe options | translate SRC TRG | store SRC TRG");
                        return 2;
                }
            }
            catch (MTException ex)
            {
                Console.WriteLine("MTException: " + ex.Message);
                return 1;
            }
            finally
            {
                director.Cleanup();
            }
        }

        private static int Translate(DeepSeekMTPluginDirector director, PluginSettings settings, string src, string trg, List<string[]> lines)
        {
            // The pair is checked against the current settings before any engine is built, and a
            // refusal returns 1.
            if (!director.IsLanguagePairSupported(new LanguagePairSupportedParams { SourceLangCode = src, TargetLangCode = trg, PluginSettings = settings }))
            {
                Console.WriteLine($"{src} -> {trg} is not supported: confirm the options first");
                return 1;
            }
            // Sources and targets stay aligned by index, and a line without a TAB gets a null
            // reference target. For example, `Hello` and `Hi\tHallo` give targets null and Hallo.
            Segment[] sources = lines.Select(line => ToSegment(line[0])).ToArray();
            Segment[] targets = lines.Select(line => line.Length > 1 ? ToSegment(line[1]) : null).ToArray();
            using (IEngine2 engine = CreateEngine(director, settings, src, trg))
            using (ISession session = engine.CreateLookupSession())
            {
                // The middle array holds only nulls, one per source. The printed index i is the
                // i-th non-empty input line, since ReadLines drops empty ones.
                TranslationResult[] results = session.TranslateCorrectSegment(sources, new Segment[sources.Length], targets);
                for (int i = 0; i < results.Length; i++)
                {
                    // A null result, or one without a translation, prints `(no result)`. Otherwise
                    // the translation is turned back into the tag text form.
                    Console.WriteLine(results[i]?.Translation == null
                        ? $"{i}: (no result)"
                        : $"{i}: {SegmentXMLConverter.ConvertSegment2Xml(results[i].Translation, true, false)}");
                }
            }
            return 0;
        }

        private static int Store(DeepSeekMTPluginDirector director, PluginSettings settings, string src, string trg, List<string[]> lines)
        {
            // Lines without a TAB are dropped here. The printed count is the length of the array
            // that StoreTranslation returns.
            TranslationUnit[] units = lines.Where(line => line.Length > 1).Select(line => new TranslationUnit(ToSegment(line[0]), ToSegment(line[1]))).ToArray();
            using (IEngine2 engine = CreateEngine(director, settings, src, trg))
            using (ISessionForStoringTranslations session = engine.CreateStoreTranslationSession())
            {
                Console.WriteLine($"stored: {session.StoreTranslation(units).Length}");
            }
            return 0;
        }

        /// <summary>
        /// Each call builds a new engine for the pair and settings, and the caller owns and
        /// disposes it.
        /// </summary>
        private static IEngine2 CreateEngine(DeepSeekMTPluginDirector director, PluginSettings settings, string src, string trg)
        {
            return director.CreateEngine(new CreateEngineParams { SourceLangCode = src, TargetLangCode = trg, PluginSettings = settings });
        }

        private static Segment ToSegment(string xml)
        {
            return SegmentXMLConverter.ConvertXML2Segment(xml, new InlineTag[0]);
        }

        private static List<string[]> ReadLines()
        {
            // Reads to end of input, skipping empty lines and splitting each line on every TAB.
            // `a\tb\tc` gives three fields, and callers use only the first two.
            var lines = new List<string[]>();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Length > 0)
                {
                    lines.Add(line.Split('\t'));
                }
            }
            return lines;
        }

        /// <summary>
        /// Answers the availability callback by printing a line to the console.
        /// </summary>
        private class HostEnvironment : IEnvironment
        {
            public void PluginAvailabilityChanged()
            {
                Console.WriteLine("memoQ: plug-in availability changed");
            }
        }
    }
}
