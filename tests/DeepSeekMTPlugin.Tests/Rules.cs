/*
 * Tests the helpers behind the translation jobs one at a time: splitting a combined answer into
 * segments, reading the model's JSON answer, loading and saving term files, and the client's
 * retries and think-tag stripping. TermProcesser is called statically, so each term test first
 * loads the file it writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DeepSeekTranslationProvider2022.Model;
using DeepSeekTranslationProvider2022.Processer;
using MemoQ.MTInterfaces;
using Xunit;

namespace DeepSeekMTPlugin.Tests
{
    // The rules that the translation jobs rest on.
    public class Rules
    {
        public Rules()
        {
            Host.Reset();
        }

        [Fact]
        public void SegmentMerger_SplitsByNumberInAnyOrder_LeavingAMissingSegmentUntranslated()
        {
            var segments = new[] { "a", "b", "c" }.Select((text, i) => new PreparedSegment(i, new TranslationUnit(Host.Segment(text), null), true)).ToList();
            // Trace: "␞2␞ C ␇" gives segment 2 the trimmed "C" and "␞0␞A␇" gives segment 0 "A".
            // The "Sure: " prefix and "no number␇" match no segment, so segment 1 stays empty and
            // is marked as not translated.
            new SegmentMerger().SplitTranslationForSegments(segments, "Sure: ␞2␞ C ␇␞0␞A␇no number␇");
            Assert.Equal(new[] { "A", "", "C" }, segments.Select(s => s.PlainTranslation));
            Assert.Equal(new[] { true, false, true }, segments.Select(s => s.SuccessfullyTranslated));
        }

        /// <summary>
        /// "A: B" and "C=D" both count as pairs, "no pair" is dropped, and Terms given as a single
        /// string still yields one term.
        /// </summary>
        [Theory]
        [InlineData("```json\n{\"Translation\": \"T\", \"Terms\": [\"A: B\", \"C=D\"]}\n```", 2)]
        [InlineData("{\"Translation\": \"T\", \"Terms\": [\"A: B\", \"no pair\"]}", 1)]
        [InlineData("{\"Translation\": \"T\", \"Terms\": \"A: B\"}", 1)]
        public void MarkdownJsonPhaser_ReadsFencedOrBareJson_WithArrayOrStringTerms(string answer, int terms)
        {
            ReturnedTranslationAndTerm result = MarkdownJsonPhaser.Parse(answer);
            Assert.Equal("T", result.Translation);
            Assert.Equal(terms, result.Terms.Count);
            // A term's ToString joins source and target with a comma.
            Assert.Equal("A,B", result.Terms[0].ToString());
        }

        [Fact]
        public void TermProcesser_LoadsTabCommaAndEqualsLines_SkippingCommentsAndDuplicates_AgainAfterClearing()
        {
            string file = Path.GetFullPath("load-terms.txt");
            // Trace: the "#" line is skipped, alpha keeps its frequency 5, and beta and gamma get
            // 1. The second alpha line is skipped as a duplicate, "single" has no separator and
            // the blank lines add nothing.
            File.WriteAllText(file, "# alpha\tcomment\nalpha\tΑ\t5\nbeta,Β\ngamma=Γ\nalpha\tduplicate\nsingle\n\n");
            TermProcesser.CreateOrLoadUserTermFile(file);
            string[] expected = { "alpha,Α 5", "beta,Β 1", "gamma,Γ 1" };
            Assert.Equal(expected, TermProcesser.RecongizeUserTerms("alpha beta gamma single").Select(t => t + " " + t.Frequency));

            // Reloading after ClearTerms must give the same three terms, so clearing also forgets
            // which sources were already loaded.
            TermProcesser.ClearTerms();
            TermProcesser.CreateOrLoadUserTermFile(file);
            Assert.Equal(expected, TermProcesser.RecongizeUserTerms("alpha beta gamma single").Select(t => t + " " + t.Frequency));
        }

        [Fact]
        public void TermProcesser_SavesEachNewSourceTermOnce_EvenWhenAnotherStartsWithIt()
        {
            File.WriteAllText(Host.ExtractedTermFile, "Hello world\t你好世界\t3\n");
            TermProcesser.CreateOrLoadExtractedTermFile(Host.ExtractedTermFile);
            // Only the first "Hello" is saved, and "Hello world" is already in the file, so a
            // single line with frequency 1 is appended.
            TermProcesser.SaveTermsToExtractedTermFile(new[] { new GlossaryEntry("Hello", "你好"), new GlossaryEntry("Hello", "哈喽"), new GlossaryEntry("Hello world", "x") }.ToList());
            Assert.Equal(new[] { "Hello world\t你好世界\t3", "Hello\t你好\t1" }, File.ReadAllLines(Host.ExtractedTermFile));
            Assert.Equal(new[] { "Hello world,你好世界", "Hello,你好" }, TermProcesser.RecongizeExtractedTerms("Hello world").Select(t => t.ToString()));
        }

        [Fact]
        public void TermProcesser_CountsEveryRecognition_WhileOtherThreadsAddAndSaveTerms()
        {
            File.WriteAllText(Host.ExtractedTermFile, "shared\tS\t0\n");
            TermProcesser.CreateOrLoadExtractedTermFile(Host.ExtractedTermFile);
            // Every one of the 3000 iterations recognises "shared" once while other iterations add
            // or save terms, and the final call makes it 3000 + 1 = 3001.
            Parallel.For(0, 3000, i =>
            {
                if (i % 3 == 0)
                {
                    TermProcesser.AddTermsToExtractedTermList(new[] { new GlossaryEntry("added" + i, "A") }.ToList());
                }
                else if (i % 3 == 1)
                {
                    TermProcesser.SaveTermsToExtractedTermFile(new[] { new GlossaryEntry("saved" + i, "S") }.ToList());
                }
                TermProcesser.RecongizeExtractedTerms("shared");
            });
            Assert.Equal(3001, TermProcesser.RecongizeExtractedTerms("shared").Single().Frequency);
        }

        [Theory]
        [InlineData(400, 1, typeof(ApplicationException))]
        [InlineData(503, 3, typeof(HttpRequestException))]
        public async Task DeepSeekClient_FailsAtOnceOn4xx_AndRetries5xxBeforeFailing(int status, int requests, Type error)
        {
            using (var api = new ScriptedApi(user => (status, "")))
            {
                // Tiny delays keep the retries fast. With MaxRetries 3, a 503 is sent three times
                // in all, while a 400 fails after its single request.
                var client = new DeepSeekClient(new DeepSeekServerNode { APIEndpoint = Host.Endpoint(api.Port), MaxRetries = 3, BaseDelayMs = 1, MaxDelayMs = 5 });
                Assert.IsType(error, await Record.ExceptionAsync(() => client.Translate("hello", "prompt", false)));
                Assert.Equal(requests, api.Requests);
            }
        }

        /// <summary>
        /// Both literal and HTML-escaped think tags are cut off along with the whitespace after
        /// them, a lone plan gives "", and text without a tag comes back unchanged.
        /// </summary>
        [Theory]
        [InlineData("<think>plan</think>\nAnswer", "Answer")]
        [InlineData("&lt;think&gt;plan&lt;/think&gt; Answer", "Answer")]
        [InlineData("<think>only a plan</think>", "")]
        [InlineData("Answer", "Answer")]
        public void ExtractAfterThinkTag_KeepsWhatFollowsTheFirstClosingThinkTag(string content, string expected)
        {
            Assert.Equal(expected, DeepSeekClient.ExtractAfterThinkTag(content));
        }
    }
}
