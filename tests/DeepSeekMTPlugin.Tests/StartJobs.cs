/*
 * Checks what the director reports before any translation: its ID, friendly name and icon sizes,
 * and which language pairs it accepts with given settings.
 */
using DeepSeekTranslationProvider2022.Model;
using MemoQ.MTInterfaces;
using Xunit;

namespace DeepSeekMTPlugin.Tests
{
    // What memoQ reads from the plug-in when it loads it.
    public class StartJobs
    {
        // Host sets the working folder first: the director's logger fixes the log file's path there
        public StartJobs()
        {
            Host.Reset();
        }

        [Fact]
        public void Director_GivesThePluginDataAndIcons()
        {
            var director = new DeepSeekMTPluginDirector();
            Assert.Equal("DeepSeek MT Provider", director.PluginID);
            Assert.Equal("DeepSeek 机器翻译记忆库插件", director.FriendlyName);
            // The director's display icon is 32 pixels wide, and the engine's small icon is 16.
            Assert.Equal(32, director.DisplayIcon.Width);
            using (IEngine2 engine = Host.CreateEngine(null))
            {
                Assert.Equal(16, engine.SmallIcon.Width);
            }
        }

        [Fact]
        public void LanguagePair_IsSupportedOnceTheOptionsAreReady_EvenBeforeAnyEngine()
        {
            // The source language is always "eng"; only the target and the settings vary.
            LanguagePairSupportedParams Pair(string target, PluginSettings settings) =>
                new LanguagePairSupportedParams { SourceLangCode = "eng", TargetLangCode = target, PluginSettings = settings };
            PluginSettings ready = Host.Settings(new DeepSeekServerNode());
            Assert.True(new DeepSeekMTPluginDirector().IsLanguagePairSupported(Pair("zho", ready)));
            // An empty target code or null settings are refused even when everything else is
            // ready.
            Assert.False(new DeepSeekMTPluginDirector().IsLanguagePairSupported(Pair("", ready)));
            Assert.False(new DeepSeekMTPluginDirector().IsLanguagePairSupported(Pair("zho", null)));
        }
    }
}
