using System.IO;
using DeepSeekTranslationProvider2022.Model;
using DeepSeekTranslationProvider2022.Processer;
using MemoQ.MTInterfaces;
using Xunit;

namespace DeepSeekMTPlugin.Tests
{
    // The session's jobs, through the director, engine and session against the DeepSeek API stand-in.
    public class TranslationJobs
    {
        private readonly DeepSeekServerNode server;

        public TranslationJobs()
        {
            Host.Reset();
            // Saved after the reset, so each test starts with one usable server node.
            server = Host.SaveServer();
        }

        [Fact]
        public void OneSentenceMode_TranslatesEachLineInOrder_TagsComeBackInKeepFormat_PlainInPlainText()
        {
            string[] lines = { "Hello <b>world</b>", "line<br/>two &amp; more", "three" };
            Assert.Equal(new[] { "HELLO <b>WORLD</b>", "LINE<br/>TWO &amp; MORE", "THREE" }, Host.Translate(Host.Settings(server), lines));
            // With SendPlainText the tags are dropped, so "line<br/>two" becomes "LINETWO", while
            // the "&amp;" entity is kept.
            Assert.Equal(new[] { "HELLO WORLD", "LINETWO &amp; MORE", "THREE" }, Host.Translate(Host.Settings(server, o => o.SendPlainText = true), lines));
        }

        [Theory]
        [InlineData(TranslationMode.MultiSentenceSequential)]
        [InlineData(TranslationMode.MultiSentenceParralel)]
        public void MultiSentenceModes_CombineTheLinesAndSplitTheAnswerBack(TranslationMode mode)
        {
            // ContextSize 2 with three lines: each mode must still return the answers in line
            // order.
            var settings = Host.Settings(server, o => { o.TranslationMode = mode; o.ContextSize = 2; });
            Assert.Equal(new[] { "ONE <b>A</b>", "TWO", "THREE" }, Host.Translate(settings, "one <b>a</b>", "two", "three"));
        }

        [Fact]
        public void MultiSentenceMode_AsksAgainForTheSegmentThatTheAnswerMissed()
        {
            using (var api = new ScriptedApi(user => (200, FirstAnswerMissesSegmentOne(user))))
            {
                var settings = Host.Settings(Host.SaveServer(port: api.Port), o => o.TranslationMode = TranslationMode.MultiSentenceSequential);
                Assert.Equal(new[] { "ONE", "TWO" }, Host.Translate(settings, "one", "two"));
                // The first request carries both markers and gets back only segment 0. A second
                // request asks again for segment 1.
                Assert.Equal(2, api.Requests);
            }
        }

        private static string FirstAnswerMissesSegmentOne(string user) => user.Contains("␞1␞") && user.Contains("␞0␞") ? "␞0␞ONE␇" : user.ToUpperInvariant();

        [Fact]
        public void ExtractTermOnlyMode_WritesTheTermsWithTheirFrequencies_AndReturnsNoTranslation()
        {
            var settings = Host.Settings(server, o => o.TranslationMode = TranslationMode.ExtractTermOnly);
            // ExtractTermOnly returns no translation for any line. After this run, Hello and World
            // are in the file with frequency 1 each.
            Assert.Equal(new string[] { null, null }, Host.Translate(settings, "Hello <b>World</b>\tHallo Welt", "hello again"));
            Assert.Equal(new[] { "Hello\tHELLO\t1", "World\tWORLD\t1" }, File.ReadAllLines(Host.ExtractedTermFile));
            Host.Translate(settings, "Hello there");
            // A later run containing "Hello" raises its frequency from 1 to 2.
            Assert.Equal("Hello\tHELLO\t2", File.ReadAllLines(Host.ExtractedTermFile)[0]);
        }

        [Fact]
        public void UserTermFile_MatchingTermsGoIntoThePrompt()
        {
            // The three lines use tab, comma and equals separators, and the "#" line is skipped.
            File.WriteAllText("user-terms.txt", "# my terms\nHello\t你好\nworld,世界\nBerlin=柏林\n");
            var settings = Host.Settings(server, o => { o.UseTerm = true; o.TermFile = Path.GetFullPath("user-terms.txt"); });
            Assert.Equal(new[] { "你好 <b>世界</b> IN 柏林", "NOTHING" }, Host.Translate(settings, "Hello <b>world</b> in Berlin", "nothing"));
        }

        [Fact]
        public void RealTimeExtraction_KeepsTheAnswersTerms_AndReuseSendsExtractedTermsBack()
        {
            Assert.Equal(new[] { "GOOD MORNING VIENNA" }, Host.Translate(Host.Settings(server, o => o.ExtractTerm = true), "Good morning Vienna"));
            // A term taken from a live answer is stored with frequency 0.
            Assert.Contains("Vienna\tVIENNA\t0", File.ReadAllLines(Host.ExtractedTermFile));

            // The in-memory terms are cleared and the file is rewritten, so the next run uses only
            // the Vienna entry given here.
            TermProcesser.ClearTerms();
            File.WriteAllText(Host.ExtractedTermFile, "Vienna\t维也纳\t1\n");
            Assert.Equal(new[] { "EVENING IN 维也纳" }, Host.Translate(Host.Settings(server, o => o.UseExtractedTerm = true), "evening in Vienna"));
        }

        [Fact]
        public void CacheTM_AnswersASecondRunWithoutARequest_AndReturnsStoredPairs()
        {
            var settings = Host.Settings(server, o => o.EnableFileCacheTM = true);
            Assert.Equal(new[] { "CACHE <b>ME</b>" }, Host.Translate(settings, "cache <b>me</b>"));
            int requests = Host.Api.CompletionRequests;
            Assert.Equal(new[] { "CACHE <b>ME</b>" }, Host.Translate(settings, "cache <b>me</b>"));
            // No completion request may be added by the second, cached run.
            Assert.Equal(requests, Host.Api.CompletionRequests);

            Host.Store(settings, "stored <b>source</b>", "my <b>own</b> target");
            // A pair stored through Host.Store wins over a new translation for the same source.
            Assert.Equal(new[] { "my <b>own</b> target" }, Host.Translate(settings, "stored <b>source</b>"));
        }

        [Fact]
        public void WrongKeyOrUnreachableEndpoint_GiveNoResult_NothingIsCached_AndTheOtherSegmentsGoOn()
        {
            var wrongKey = Host.SaveServer(apiKey: "sk-wrong");
            Assert.Equal(new string[] { null }, Host.Translate(Host.Settings(wrongKey, o => o.EnableFileCacheTM = true), "hello"));
            int requests = Host.Api.CompletionRequests;
            Assert.Equal(new string[] { null }, Host.Translate(Host.Settings(wrongKey, o => o.TranslationMode = TranslationMode.MultiSentenceSequential), "hello"));
            // In multi-sentence mode the refused request costs three completion requests, and the
            // segment is still left null.
            Assert.Equal(requests + 3, Host.Api.CompletionRequests);

            var unreachable = Host.SaveServer(port: Host.FreePort());
            Assert.Equal(new string[] { null }, Host.Translate(Host.Settings(unreachable, o => o.EnableFileCacheTM = true), "hello"));
            // Succeeding after the failed cached runs shows that those failures stored nothing.
            Assert.Equal(new[] { "HELLO" }, Host.Translate(Host.Settings(Host.SaveServer(), o => o.EnableFileCacheTM = true), "hello"));

            // Any request containing "one" gets a 400, and any other gets a JSON answer for
            // segment 1 with one term.
            using (var api = new ScriptedApi(user => user.Contains("one") ? (400, "") : (200, "{\"Translation\": \"␞1␞TWO␇\", \"Terms\": [\"two: TWO\"]}")))
            {
                var settings = Host.Settings(Host.SaveServer(port: api.Port), o => { o.TranslationMode = TranslationMode.MultiSentenceSequential; o.ContextSize = 1; o.ExtractTerm = true; });
                Assert.Equal(new[] { null, "TWO" }, Host.Translate(settings, "one", "two"));
                // Only the successful answer's term is saved, with frequency 0.
                Assert.Equal(new[] { "two\tTWO\t0" }, File.ReadAllLines(Host.ExtractedTermFile));
            }
        }

        [Fact]
        public void MissingServerNode_EndsInMTException()
        {
            // A default node that was never saved through Host.SaveServer ends the job in
            // MTException.
            Assert.Throws<MTException>(() => Host.Translate(Host.Settings(new DeepSeekServerNode()), "hello"));
        }
    }
}
