/*
 * Translates memoQ segments through a configured DeepSeek server node, with an optional file
 * cache, glossary hints in the prompt and term extraction. TranslateCorrectSegment finds the node,
 * creates the client, answers cache hits directly and wraps the other segments as PreparedSegments
 * with their matched terms. It then either sends single segments in parallel batches, or merges
 * runs of segments through SegmentMerger, translates each run in one request and splits the reply
 * back, or only extracts terms. FillTranslationResults writes each translation back to its
 * original index and into the cache. StoreTranslation fills the same cache under the same keys.
 * _serverNode and _client are replaced on every call and are read by the lookup methods, so a
 * translate call must come before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using MemoQ.Addins.Common.DataStructures;
using MemoQ.Addins.Common.Utils;
using MemoQ.MTInterfaces;
using DeepSeekTranslationProvider2022;
using DeepSeekTranslationProvider2022.Model;
using DeepSeekTranslationProvider2022.Processer;
using DeepSeekTranslationProvider2022.Extensions;
using DeepSeekMTPlugin.Services;
using DeepSeekMTPlugin.Helpers;
using NLog;

namespace DeepSeekMTPlugin
{
    /// <summary>
    /// One session serves one language pair. It keeps the options and service it was created with,
    /// and it holds per-call state in the node, client and merger fields.
    /// </summary>
    public class DeepSeekMTSession : ISession, IDisposable, ISessionForStoringTranslations
    {
        private readonly DeepSeekMTOptions _options;
        private readonly Logger _logger = Log.GetLogger("DeepSeekMTSession");
        private readonly DeepSeekMTService _mtService;
        /// <summary>
        /// The source and target language codes feed both the cache key and the {0} and {1} slots
        /// of the prompts.
        /// </summary>
        private readonly string _source;
        private readonly string _target;
        /// <summary>
        /// A new merger replaces this field at the start of every combined translation attempt and
        /// every term-only batch.
        /// </summary>
        private SegmentMerger _segmentMerger;
        /// <summary>
        /// Both fields are assigned in TranslateCorrectSegment. LookupDeepSeek and
        /// LookupDeepSeekToExtractTerms call through _client, so they depend on that assignment
        /// having happened first.
        /// </summary>
        private DeepSeekServerNode _serverNode;
        private DeepSeekClient _client;

        public DeepSeekMTSession(string source, string target, DeepSeekMTOptions options, DeepSeekMTService mtService)
        {
            this._source = source;
            this._target = target;
            this._options = options;
            this._mtService = mtService;
        }

        /// <summary>
        /// Wraps the single segment and its TM pair in one-element arrays, runs the batch overload
        /// and returns its only result.
        /// </summary>
        public TranslationResult TranslateCorrectSegment(Segment segm, Segment tmSource, Segment tmTarget)
        {
            return TranslateCorrectSegment(new[] { segm }, new[] { tmSource }, new[] { tmTarget })[0];
        }

        public TranslationResult[] TranslateCorrectSegment(Segment[] segs, Segment[] tmSources, Segment[] tmTargets)
        {
            _logger.Info("开始翻译....");
            // 查找服务器节点
            _serverNode = ServerNodeList.Load().FirstOrDefault(n => n.Id == _options.GeneralSettings.ServerNodeId);
            // The node list is reloaded on every call and matched by the Id in the settings. If no
            // node matches, the call fails with a message in two languages before anything is
            // translated.
            if (_serverNode == null)
            {
                _logger.Warn("没有找到对应的服务器节点，请检查设置。");
                throw new MTException("没有找到对应的服务器节点，请检查设置。", "Can't find the server node information in server list, please check and retry.", null);
            }

            // Instantiate a DeepSeekClient
            _client = new DeepSeekClient(_serverNode);
            // Slots stay null for segments that are neither cached nor translated successfully.
            // memoQ receives those nulls as they are.
            TranslationResult[] results = new TranslationResult[segs.Length];
            // Cached and uncached segments go into this list in source order. Each keeps its
            // original index so results can be mapped back to it.
            List<PreparedSegment> preparedSegmentList = new List<PreparedSegment>();
            TranslationUnit[] translationUnits = new TranslationUnit[segs.Length];

            for (int i = 0; i < segs.Length; i++)
            {
                // A null TM target is replaced in the caller's array by an empty segment, so every
                // TranslationUnit gets a target.
                if (tmTargets[i] == null)
                {
                    tmTargets[i] = Segment.Empty;
                }
                translationUnits[i] = new TranslationUnit(segs[i], tmTargets[i]);
            }

            // Any exception thrown below is only logged. Whatever results were filled before the
            // exception are still returned.
            try
            {
                //加载用户术语列表
                if (_options.GeneralSettings.UseTerm)
                {
                    TermProcesser.CreateOrLoadUserTermFile(_options.GeneralSettings.TermFile);
                }

                //加载提取术语列表
                if (_options.GeneralSettings.UseExtractedTerm)
                {
                    TermProcesser.CreateOrLoadExtractedTermFile(_options.GeneralSettings.ExtractedTermFile);
                }

                //检查是否有缓存可使用
                for (int i = 0; i < segs.Length; i++)
                {
                    var translationUnit = translationUnits[i];
                    // The cache key uses the same text form as the requests (plain or XML).
                    // Changing SendPlainText therefore makes earlier entries miss.
                    if (_options.GeneralSettings.EnableFileCacheTM && CacheHelper.TryGet(GenerateKey(ConvertSegmentToString(translationUnit.Source)), out string cachedText))
                    {
                        results[i] = new TranslationResult { Translation = ConvertStringToSegment(translationUnit.Source, cachedText) };
                        // In the context modes a cached segment is still added, marked as
                        // translated and as a reference, so the merged text keeps its neighbours.
                        // The single-sentence mode does not need it.
                        if(_options.GeneralSettings.TranslationMode != TranslationMode.OneSentenceParralel)
                        {
                            var refPreparedSegment = CreateNewPreparedSegment(translationUnit, i);
                            refPreparedSegment.SuccessfullyTranslated = true;
                            refPreparedSegment.IsReference = true;
                            preparedSegmentList.Add(refPreparedSegment);//存在也加入，因为合段会用到
                        }
                        continue;
                    }
                    else
                    {
                        // Uncached segments start as untranslated and collect the user and
                        // extracted terms found in their source text.
                        var preparedSegment = CreateNewPreparedSegment(translationUnit, i);
                        preparedSegment.SuccessfullyTranslated = false;
                        preparedSegment.IsReference = false;

                        //识别用户术语
                        RecongizeUserTerms(preparedSegment);

                        //识别提取术语
                        RecongizeExtractedTerms(preparedSegment);

                        // 添加进列表
                        preparedSegmentList.Add(preparedSegment);
                    }
                }

                // The extracted-term file is also loaded when this run will add terms to it, even
                // if UseExtractedTerm is off.
                if (_options.GeneralSettings.TranslationMode == TranslationMode.ExtractTermOnly || _options.GeneralSettings.ExtractTerm)
                {
                    TermProcesser.CreateOrLoadExtractedTermFile(_options.GeneralSettings.ExtractedTermFile);
                }

                // 并行翻译
                if (_options.GeneralSettings.TranslationMode == TranslationMode.OneSentenceParralel)
                {
                    // Each batch of ConcurrentLimit segments finishes before the next one starts.
                    // This bounds how many requests run at the same time.
                    foreach (var batch in preparedSegmentList.Batch(_serverNode.ConcurrentLimit))
                    {
                        var currentBatch = batch.ToList();
                        var translated = TranslateSegmentsAsync(currentBatch);
                        FillTranslationResults(translated, results);

                        // Terms returned with the translations are added to the shared extracted
                        // list, batch by batch.
                        if (_options.GeneralSettings.ExtractTerm)
                        {
                            translated.ForEach(seg => 
                            {
                                TermProcesser.AddTermsToExtractedTermList(seg.ExtractedGlossaries);
                            });
                        }
                    }
                }
                else
                {
                    //上下文翻译
                    List<List<PreparedSegment>> contextSegBatchList = new List<List<PreparedSegment>>((int)Math.Ceiling((double)_serverNode.ConcurrentLimit / _options.GeneralSettings.ContextSize));
                    // Consecutive segments are grouped into runs of ContextSize. For example, 10
                    // segments with ContextSize 4 give runs of 4, 4 and 2. The capacity computed
                    // above only presizes the list.
                    foreach (var batch in preparedSegmentList.Batch(_options.GeneralSettings.ContextSize))
                    {
                        var currentBatch = batch.ToList();
                        // A run made only of cached segments needs no request and is skipped. The
                        // term-only mode keeps it anyway, because it reads the existing target
                        // text as well.
                        if (!currentBatch.All(x => x.SuccessfullyTranslated) || _options.GeneralSettings.TranslationMode == TranslationMode.ExtractTermOnly)//如果这段全部是确定已翻译过的则跳过
                        {
                            contextSegBatchList.Add(currentBatch);
                        }
                    }

                    switch (_options.GeneralSettings.TranslationMode)
                    {
                        case TranslationMode.ExtractTermOnly:
                            // Term-only mode: each run first collects the known extracted terms
                            // for its segments. The model then proposes term pairs from the run's
                            // source and target text. No results are written here, so only cache
                            // hits come back.
                            Parallel.ForEach(contextSegBatchList, currentBatch =>
                            {
                                foreach (var segment in currentBatch)
                                {
                                    segment.ExtractedGlossaries.AddRange(TermProcesser.RecongizeExtractedTerms(segment.SourceText));
                                }

                                TermProcesser.AddTermsToExtractedTermList(ExtractTermsOnly(currentBatch));
                            });
                            break;
                        // Runs are sent one after another, each with its own retries.
                        case TranslationMode.MultiSentenceSequential:
                            foreach (var currentBatch in contextSegBatchList)
                            {
                                TranslateCombinedSegments(currentBatch, ref results);
                            }
                            break;
                        // Runs are sent at the same time. Each run writes only the result slots of
                        // its own segments.
                        case TranslationMode.MultiSentenceParralel://Contextual Translation
                            Parallel.ForEach(contextSegBatchList, currentBatch =>
                            {
                                TranslateCombinedSegments(currentBatch, ref results);
                            });
                            break;
                    }
                }

                //如果开启提取术语或者模式是提取术语，则将翻译提取出的术语保存到术语文件，以防万一。
                if(_options.GeneralSettings.ExtractTerm || _options.GeneralSettings.TranslationMode == TranslationMode.ExtractTermOnly)
                {
                    // Terms gathered in this call are saved with their frequencies.
                    TermProcesser.SaveAllTermsToExtractedTermFileWithFreq();
                }

                // The results array is copied. A slot that was never filled is returned as null.
                return results.ToArray();
            }
            catch (Exception ex)
            {
                // The full stack trace goes to the log and the caller gets the partial array, so
                // one failed request does not discard the whole batch.
                _logger.Error("翻译请求出错了，请检查网络连接或服务器设置。\n原因：" + ex.Message + "\n堆栈：" + ex.StackTrace);
                // 返回当前已翻译的结果
                return results.ToArray();
            }
        }

        /// <summary>
        /// The key joins a fixed prefix, the language pair and the text. For example, languages eng
        /// and zho with text "Hi" give "DeepSeekMTPlugin_eng_zho:Hi".
        /// </summary>
        private string GenerateKey(string source)
        {
            StringBuilder keyBuilder = new StringBuilder();
            keyBuilder.Append("DeepSeekMTPlugin").Append("_").Append(_source).Append("_").Append(_target).Append(":").Append(source);

            return keyBuilder.ToString();
        }

        /// <summary>
        /// In XML form, locked tags are kept as they are and tags are not repaired, so the string
        /// matches what is sent to the model.
        /// </summary>
        private string ConvertSegmentToString(Segment segment)
        {
            string text;
            if (_options.GeneralSettings.SendPlainText)
            {
                text = segment.PlainText;
            }
            else
            {
                text = SegmentXMLConverter.ConvertSegment2Xml(segment, keepLockedTagsOriginal: true, fixXMLTags: false);
            }

            return text;
        }

        #region Cache
        /// <summary>
        /// Stores one unit by running the array overload.
        /// </summary>
        public void StoreTranslation(TranslationUnit transunit)
        {
            StoreTranslation(new[] { transunit });
        }

        /// <summary>
        /// Each unit's source and target are stored in the same text form used for lookups. A store
        /// that throws is ignored and leaves its slot at the array default of 0.
        /// </summary>
        public int[] StoreTranslation(TranslationUnit[] transunits)
        {
            int[] storedIndices = new int[transunits.Length];
            for (int i = 0; i < transunits.Length; i++)
            {
                try
                {
                    CacheHelper.Store(GenerateKey(ConvertSegmentToString(transunits[i].Source)), ConvertSegmentToString(transunits[i].Target));
                    storedIndices[i] = i;
                }
                catch { }
            }

            return storedIndices;
        }

        /// <summary>
        /// The session holds nothing that needs releasing.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Reverses ConvertSegmentToString. In XML form, the source segment's ITags are used to
        /// rebuild the tags in the translated text.
        /// </summary>
        private Segment ConvertStringToSegment(Segment source, string translation)
        {
            if (_options.GeneralSettings.SendPlainText)
            {
                return SegmentBuilder.CreateFromString(translation);
            }
            else
            {
                return SegmentXMLConverter.ConvertXML2Segment(translation, source.ITags);
            }
        }
        #endregion

        
        /// <summary>
        /// 创建新的预处理分段
        /// </summary>
        private PreparedSegment CreateNewPreparedSegment(TranslationUnit tu, int index)
        {
            // The index is the segment's position in the call's input arrays, which
            // FillTranslationResults uses as the result slot.
            return new PreparedSegment(index, tu, _options.GeneralSettings.SendPlainText);
        }

        /// <summary>
        /// 识别用户术语
        /// </summary>
        /// <param name="preparedSeg">预分段</param>
        private void RecongizeUserTerms(PreparedSegment preparedSeg)
        {
            // When UseTerm is off, no user terms are matched.
            if (_options.GeneralSettings.UseTerm)
            {
                preparedSeg.UserGlossaries.AddRange(TermProcesser.RecongizeUserTerms(preparedSeg.SourceText));
            }
        }

        /// <summary>
        /// 识别提取术语
        /// </summary>
        /// <param name="preparedSeg">预分段</param>
        private void RecongizeExtractedTerms(PreparedSegment preparedSeg)
        {
            // When UseExtractedTerm is off, no extracted terms are matched.
            if (_options.GeneralSettings.UseExtractedTerm)
            {
                preparedSeg.ExtractedGlossaries.AddRange(TermProcesser.RecongizeExtractedTerms(preparedSeg.SourceText));
            }
        }

        //处理翻译结果
        private void FillTranslationResults(List<PreparedSegment> translated, TranslationResult[] results)
        {
            // Only segments that are not references and were translated successfully are written
            // back. The target segment is built, stored with confidence 0 and cached when caching
            // is on. An error stops the loop, but slots filled before it are kept.
            try
            {
                foreach (var preparedSeg in translated)
                {
                    if (preparedSeg == null)
                    {
                        continue;
                    }
                    int origIndex = preparedSeg.OriginalIndex;
                    if (!preparedSeg.IsReference && preparedSeg.SuccessfullyTranslated)
                    {
                        preparedSeg.BuildTargetSegment(_options.GeneralSettings.SendPlainText);
                        var result = new TranslationResult() { Translation = preparedSeg.TargetSegment, Confidence = 0 };
                        results[origIndex] = result;
                        if (_options.GeneralSettings.EnableFileCacheTM)
                        {
                            CacheHelper.Store(GenerateKey(ConvertSegmentToString(preparedSeg.SourceSegment)), ConvertSegmentToString(preparedSeg.TargetSegment));
                        }
                        _logger.Debug($"结果索引 {origIndex} 机翻完成翻译的句子：{results[origIndex].Translation}");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("回填译文出错了：" + ex.Message +" " + ex.StackTrace);
            }
        }

        //单句（并行）翻译
        private List<PreparedSegment> TranslateSegmentsAsync(List<PreparedSegment> preparedSegments)
        {
            // Blocks until every segment in the list has had one request. Each segment is updated
            // in place and the same list is returned. If anything throws, null is returned
            // instead.
            var tasks = new List<Task>();

            try
            {
                //批量翻译
                tasks.Add(Task.Run(() =>
                                Parallel.ForEach(preparedSegments, segment =>
                                    {
                                        if (segment == null) return;
                                        var returnedTranslationAndTerm = LookupDeepSeek(segment.SourceText, segment.UserGlossaries, segment.ExtractedGlossaries).Result;
                                        segment.PlainTranslation = returnedTranslationAndTerm.Translation;
                                        // LookupDeepSeek returns a null translation on failure, so
                                        // success here means a reply arrived.
                                        segment.SuccessfullyTranslated = returnedTranslationAndTerm.Translation != null;
                                        // The terms from the reply replace the list that was
                                        // recognized before the request.
                                        segment.ExtractedGlossaries = returnedTranslationAndTerm.Terms;
                                    })));

                Task.WhenAll(tasks).GetAwaiter().GetResult();
                return preparedSegments;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message + "\n " + ex.StackTrace);
                return null;
            }
        }

        //合并翻译
        private void TranslateCombinedSegments(List<PreparedSegment> currentBatch, ref TranslationResult[] results)
        {
            // Up to three attempts are made. For example, with 5 segments where 3 succeed, those 3
            // are filled and dropped, and the next attempt sends only the other 2. After three
            // partial attempts the rest stay unfilled.
            bool successfullyTranslated = false;

            int maxRetryTimes = 3;

            do
            {
                //得到参考术语词典
                _segmentMerger = new SegmentMerger();
                // The merged text is rebuilt on every attempt from whatever segments remain in the
                // run.
                string combinedText = _segmentMerger.CombineMixText(currentBatch);
                var userGlossaries = new List<GlossaryEntry>();
                var extractedGlossaries = new List<GlossaryEntry>();
                // The glossary hints are the combined terms of all remaining segments, with
                // duplicates removed.
                userGlossaries.AddRange(currentBatch.SelectMany(x => x.UserGlossaries).Distinct());
                extractedGlossaries.AddRange(currentBatch.SelectMany(x => x.ExtractedGlossaries).Distinct());
                var returnedTranslationAndTerm = LookupDeepSeek(combinedText, userGlossaries, extractedGlossaries).Result;
                // A failed request reaches the splitter as an empty string instead of null.
                _segmentMerger.SplitTranslationForSegments(currentBatch, returnedTranslationAndTerm.Translation ?? string.Empty);
                //如果启用一起提取术语
                if (_options.GeneralSettings.ExtractTerm)
                {
                    // Terms from the reply are added to the run's list. They are only added to the
                    // shared list further down.
                    extractedGlossaries.AddRange(returnedTranslationAndTerm.Terms);
                }

                if (currentBatch.All(segment => segment.SuccessfullyTranslated))
                {
                    successfullyTranslated = true;

                    //赋值给原始结果
                    FillTranslationResults(currentBatch, results);

                    //如果启用一起提取术语
                    if (_options.GeneralSettings.ExtractTerm)
                    {
                        TermProcesser.AddTermsToExtractedTermList(extractedGlossaries);
                    }
                }
                else
                {
                    _logger.Warn("翻译请求没有全部翻译完，重新提交请求。");
                    //赋值给原始结果
                    FillTranslationResults(currentBatch.FindAll(x => x.SuccessfullyTranslated), results);

                    //如果启用一起提取术语
                    if (_options.GeneralSettings.ExtractTerm)
                    {
                        TermProcesser.AddTermsToExtractedTermList(extractedGlossaries);
                    }

                    //清除已翻译的项目
                    currentBatch.RemoveAll(segment => segment.SuccessfullyTranslated);

                    maxRetryTimes--;
                    if (maxRetryTimes == 0)
                    {
                        _logger.Warn("3次请求没有全部翻译完，放弃了。");
                        break;
                    }
                }

            } while (!successfullyTranslated);
        }

        //只抽取术语
        private List<GlossaryEntry> ExtractTermsOnly(List<PreparedSegment> currentBatch)
        {
            //得到参考术语词典
            _segmentMerger = new SegmentMerger();
            // Source and target are combined separately and sent together in one extraction
            // request.
            string combinedSourceText = _segmentMerger.CombineSourceText(currentBatch);
            string combinedTargetText = _segmentMerger.CombineTargetText(currentBatch);

            return LookupDeepSeekToExtractTerms(combinedSourceText, combinedTargetText).Result;
        }

        /// <summary>
        /// The prompt is built from CombinedPrompt formatted with the language pair. Extra parts
        /// are appended when they apply: a rule to keep the segment markers, JSON output
        /// instructions, user terms as "src=tgt;" pairs, and then extracted terms. For example,
        /// user terms [A=B] and extracted terms [A=C, D=E] add "A=B;" as high priority and "D=E;"
        /// as normal priority.
        /// </summary>
        private async Task<ReturnedTranslationAndTerm> LookupDeepSeek(string sourceText, List<GlossaryEntry> userGlossaries, List<GlossaryEntry> extractedGlossaries)
        {
            var prompt = string.Format(_options.GeneralSettings.CombinedPrompt, _source, _target);
            //多句模式提示
            if (_options.GeneralSettings.TranslationMode >= TranslationMode.MultiSentenceSequential)
            {
                // This applies to every mode whose enum value is at or above
                // MultiSentenceSequential, because those modes send merged text with markers that
                // have to survive the translation.
                prompt += "保留全部的␞、⁖和␇。";
            }

            //对抽取术语的特殊处理
            if (_options.GeneralSettings.ExtractTerm)
            {
                var promptForExtractTermMixed = 
                    "以Json格式输出，包含 Translation 和 Terms 两个部分。\r\n" +
                    "如果有专业名词、人名、地名、公司名等可以规定为术语的词语，请在 Terms 部分以\"术语原文: 术语译文\"格式按行列出。\r\n" +
                    "示例输入: \r\n" +
                    "␞50␞<tg1100>that is transferable and for which </tg1100><tg1103>SIE CN </tg1103><tg1110>or Third Parties are prepared to pay to access it.</tg1110>␇\r\n" +
                    "\r\n" +
                    "示例JSON输出:\r\n" +
                    "{\r\n" +
                    "\"Translation\": \"␞50␞<tg1100>该专有技术可转让且</tg1100><tg1103>SIE中国公司</tg1103><tg1110>或第三方愿意支付费用获取。</tg1110>␇\",\r\n" +
                    "\"Terms\": [\"SIE CN: SIE中国公司\",\"Third Parties: 第三方\"]\r\n" +
                    "}";
                prompt += promptForExtractTermMixed;
            }

            //如果适用用户术语
            if (_options.GeneralSettings.UseTerm && userGlossaries.Any())
            {
                string promptForUserTerm = string.Empty;

                foreach (var userTerm in userGlossaries)
                {
                    promptForUserTerm += (userTerm.SourceTerm + "=" + userTerm.TargetTerm + ";");
                }
                prompt += "\r\n请参考以下用户提供的高优先级术语:" + promptForUserTerm;
                _logger.Debug("识别到匹配的用户术语: {0}", promptForUserTerm);
            }

            //如果启用提取术语并且抽取的术语有匹配项
            if (_options.GeneralSettings.UseExtractedTerm)
            {
                string promptForExtractTerms = string.Empty;

                // An extracted term whose source is also a user term is dropped, so the user's
                // target wins. This removes entries from the caller's list as well.
                extractedGlossaries.RemoveAll(term => userGlossaries.Any(userTerm => userTerm.SourceTerm == term.SourceTerm));
                if(extractedGlossaries.Any())
                {
                    foreach (var extractedTerm in extractedGlossaries)
                    {
                        promptForExtractTerms += (extractedTerm.SourceTerm + "=" + extractedTerm.TargetTerm + ";");
                    }
                    prompt += "\r\n请参考以下普通优先级术语:" + promptForExtractTerms;
                    _logger.Debug("识别到匹配的自摘录术语: {0}", promptForExtractTerms);
                }
            }
            
            ReturnedTranslationAndTerm translation = new ReturnedTranslationAndTerm();
            try
            {
                // JSON mode is requested only when terms are to be extracted. The reply is then
                // parsed into a translation and a term list.
                var jsonMode = _options.GeneralSettings.ExtractTerm;//extract term to use json mode
                var resultTranslation = await _client.Translate(sourceText, prompt, jsonMode);
                if (_options.GeneralSettings.ExtractTerm)
                {
                    translation = MarkdownJsonPhaser.Parse(resultTranslation);
                }
                else
                {
                    translation.Translation = resultTranslation;
                }

                
            }
            catch (Exception ex)
            {
                // A failed request gives a null translation and no terms. Callers then mark the
                // segment as untranslated and do not cache it.
                translation.Translation = null;//失败不当作译文返回，也不写入缓存
                translation.Terms = new List<GlossaryEntry>();
                _logger.Warn("网络请求失败: {0}", ex.Message);
            }

            return translation;
        }

        //在已有原文和目标文本中提取术语对
        private async Task<List<GlossaryEntry>> LookupDeepSeekToExtractTerms(string sourceText, string targetText)
        {
            // The prompt asks for one "source: target" pair per line, taking targets from the
            // given translation where there is one.
            var prompt = string.Format(
                "我准备将提供的文本从从{0}翻译成{1}，现在需要您先帮我摘取术语。" +
                "如果有专业名词、人名、地名、公司名等可以规定为术语的词语，请以\"原文: 译文\"格式按行列出，" +
                "如果已经提供了原文和译文，请按\"原文: 译文\"的格式摘录，如果没有提供译文，请摘录术语的原文并提供译文。" +
                "只输出结果，无需附加任何解释说明。", _source, _target);

            List<GlossaryEntry> extractedTerms = new List<GlossaryEntry>();
            try
            {
                var sourceAndTarget = $"\"原文\": \"{sourceText}\", \"译文\": \"{targetText}\"";
                var resultTranslation = await _client.Test(sourceAndTarget, prompt, null);//Translate 会把换行合并成空格，按行的术语需要原样的回复
                // Each line is split at its first ASCII colon. For example, "SIE CN: SIE中国公司"
                // becomes the entry ("SIE CN", "SIE中国公司", 1). Lines without a colon are skipped.
                var lines = resultTranslation.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var line in lines)
                {
                    var termPair = line.Split(new[] { ':' }, 2);
                    if (termPair.Length == 2)
                    {
                        extractedTerms.Add(new GlossaryEntry(termPair[0].Trim(), termPair[1].Trim(), 1));
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the pairs parsed so far are returned, which is an empty list if the
                // request itself failed.
                _logger.Warn("网络请求失败: {0}", ex.Message);
            }

            return extractedTerms;
        }
    }
}
