/*
 * Keeps two in-memory glossaries shared by the whole process. One is a user term list loaded from
 * a file; the other is an extracted term list that grows during translation and is written back to
 * its own file. A CreateOrLoad method must run first, since it sets the path that later loads skip
 * or saves write to. Recognition returns every entry whose source term occurs as a substring of a
 * text. Recognizing extracted terms also raises their frequency, and
 * SaveAllTermsToExtractedTermFileWithFreq persists those counts. Loading, extracted-term lookup,
 * adding and both save methods take the same lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeepSeekTranslationProvider2022.Model;
using NLog;

namespace DeepSeekTranslationProvider2022.Processer
{
    public static class TermProcesser
    {
        /// <summary>
        /// Both lists are static, so every caller in the process reads and writes the same entries
        /// until ClearTerms empties them.
        /// </summary>
        private static List<GlossaryEntry> _userDictionary = new List<GlossaryEntry>();
        private static List<GlossaryEntry> _extractedDictionary = new List<GlossaryEntry>();
        private static Logger _logger = Log.GetLogger("TermProcesser");
        /// <summary>
        /// Used to label log messages and the load exception text.
        /// </summary>
        public enum TermType
        {
            User,
            Extracted
        }

        /// <summary>
        /// Remembers which user file is already in memory, so an unchanged path is not loaded
        /// twice.
        /// </summary>
        private static string _loadedUserTermFilePath;
        /// <summary>
        /// The file every extracted-term save writes to; it stays null until
        /// CreateOrLoadExtractedTermFile runs.
        /// </summary>
        private static string _loadedExtractedTermFilePath;

        private static readonly object _dictionaryLock = new object();

        /// <summary>
        /// Appends entries from a text file to targetDictionary without clearing it first. A source
        /// term already in the list, whether from this file or an earlier load, is skipped, so the
        /// first translation wins. A missing file is created empty and nothing is added. Any error
        /// is logged and rethrown as InvalidOperationException.
        /// </summary>
        private static void LoadDictionary(string filePath, List<GlossaryEntry> targetDictionary, TermType dictType)
        {
            lock (_dictionaryLock)
            {
                try
                {
                    _logger.Trace($"开始加载{dictType}词典: {filePath}");
                    if (!File.Exists(filePath))
                    {
                        File.Create(filePath).Close();
                        _logger.Debug($"新建空{dictType}文件: {filePath}");
                        return;
                    }

                    // FileShare.ReadWrite allows the read while another handle has the file open
                    // for writing.
                    using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var reader = new StreamReader(stream))
                    {
                        int count = 0;
                        int skipped = 0;
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Blank lines and lines starting with '#' are treated as comments.
                            if(string.IsNullOrWhiteSpace(line) || line.StartsWith("#")) continue;
                            
                            // Splits on comma, tab or '=' into at most three parts and drops empty
                            // pieces. "cat=chat=4" gives source "cat", target "chat" and frequency
                            // "4". "a,b,c,d" gives frequency "c,d", which parses to 1. "a,,b"
                            // gives just "a" and "b".
                            var parts = line.Split(new[] {',', '\t', '='}, 3, StringSplitOptions.RemoveEmptyEntries);
                            // A line with a single field has no target and is ignored.
                            if(parts.Length < 2) continue;

                            string sourceTerm = parts.Length > 0 ? parts[0].Trim() : string.Empty;
                            string targetTerm = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                            // A missing third column means frequency 1.
                            string frequency = parts.Length > 2 ? parts[2].Trim() : "1";

                            if (!targetDictionary.Exists(x => x.SourceTerm == sourceTerm))
                            {
                                var entry = new GlossaryEntry(sourceTerm, targetTerm, frequency);
                                targetDictionary.Add(entry);
                                count++;
                            }
                            else
                            {
                                skipped++;
                                _logger.Debug($"跳过重复{dictType}条目: {sourceTerm}");
                            }
                        }
                        _logger.Debug($"成功加载{dictType} {count}条，跳过重复项{skipped}条");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, $"{dictType}文件加载失败: {ex.Message}");
                    throw new InvalidOperationException($"{dictType}词典加载异常", ex);
                }
            }
        }

        /// <summary>
        /// There is no same-path check, so calling this again rereads the file into the existing
        /// list, skipping source terms already present. The path is recorded only after a load that
        /// did not throw.
        /// </summary>
        public static void CreateOrLoadExtractedTermFile(string ExtractedTermFilePath)
        {
            LoadDictionary(ExtractedTermFilePath, _extractedDictionary, TermType.Extracted);
            _loadedExtractedTermFilePath = ExtractedTermFilePath;
        }


        /// <summary>
        /// Returns at once when the same path is already loaded. Entries from a different path are
        /// added to the current user list.
        /// </summary>
        public static void CreateOrLoadUserTermFile(string UserTermFilePath)
        {
            if(_loadedUserTermFilePath == UserTermFilePath){
                return;
            }
            LoadDictionary(UserTermFilePath, _userDictionary, TermType.User);
            _loadedUserTermFilePath = UserTermFilePath;
        }

        /// <summary>
        /// Returns every user entry whose source term is an ordinal, case-sensitive substring of
        /// text, in dictionary order. For example, with "data" and "database" loaded, the text
        /// "database" matches both. Empty text or an empty dictionary gives an empty list. The
        /// returned items are the stored entries themselves.
        /// </summary>
        public static List<GlossaryEntry> RecongizeUserTerms(string text)
        {
            _logger.Debug("开始使用用户术语表识别术语：" + text);
            var result = new List<GlossaryEntry>();
            if(string.IsNullOrEmpty(text) || _userDictionary.Count == 0)
            {
                return result;
            }

            result = _userDictionary
                .Where(term => text.Contains(term.SourceTerm))
                .ToList();
                
            _logger.Debug($"识别到{result.Count}个用户术语");
            foreach (var r in result)
            {
                _logger.Debug($"识别到用户术语：{r.SourceTerm} -> {r.TargetTerm}, 频率 {r.Frequency}");
            }
            return result;
        }


        /// <summary>
        /// Matches like RecongizeUserTerms but under the lock. Each matched stored entry's
        /// Frequency goes up by one per call, so a term at 1 that is seen in three texts reaches 4.
        /// </summary>
        public static List<GlossaryEntry> RecongizeExtractedTerms(string text)
        {
            _logger.Debug("开始使用摘录术语表识别术语：" + text);
            var result = new List<GlossaryEntry>();
            if(string.IsNullOrEmpty(text) || _extractedDictionary.Count == 0)
            {
                return result;
            }

            lock (_dictionaryLock)
            {
                result = _extractedDictionary
                    .Where(term => text.Contains(term.SourceTerm))
                    .ToList();
                _logger.Debug($"识别到{result.Count}个摘录术语");
                foreach (var r in result)
                {
                    _logger.Debug($"识别到摘录术语：{r.SourceTerm} -> {r.TargetTerm}, 频率 {r.Frequency}");
                }
                // This runs after the logging, so the logged frequency is the value before this
                // hit.
                result.ForEach(x => x.Frequency++);
            }
            return result;
        }

        /// <summary>
        /// Appends an entry to the loaded extracted-term file, as
        /// "source&lt;TAB&gt;target&lt;TAB&gt;frequency", when its source term is not the first
        /// tab-separated column of any existing line. A copy of each written entry is added to the
        /// in-memory list. A term repeated within entries is written once, because each written
        /// term joins the existing set.
        /// </summary>
        public static void SaveTermsToExtractedTermFile(List<GlossaryEntry> entries)
        {
            lock (_dictionaryLock)
            {
                var existing = File.Exists(_loadedExtractedTermFilePath) 
                    ? File.ReadAllLines(_loadedExtractedTermFilePath).Select(line => line.Split('\t')[0]).ToHashSet() 
                    : new HashSet<string>();

                // The true argument opens the file in append mode, so earlier lines stay.
                using (StreamWriter writer = new StreamWriter(_loadedExtractedTermFilePath, true))
                {
                    foreach (var term in entries)
                    {
                        // 检查是否已存在
                        if (!existing.Contains(term.SourceTerm))
                        {
                            string line = $"{term.SourceTerm}\t{term.TargetTerm}\t{term.Frequency}";
                            writer.WriteLine(line);
                            existing.Add(term.SourceTerm);
                            var newTerm = new GlossaryEntry(term.SourceTerm, term.TargetTerm, term.Frequency);
                            _extractedDictionary.Add(newTerm);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Adds the given entry objects themselves to memory when no stored entry has the same
        /// source term. Nothing reaches disk until a save method runs.
        /// </summary>
        public static void AddTermsToExtractedTermList(List<GlossaryEntry> entries)
        {
            lock (_dictionaryLock)
            {
                foreach (var term in entries)
                {
                    // 检查是否已存在
                    if (!_extractedDictionary.Any(x => x.SourceTerm == term.SourceTerm))
                    {
                        _extractedDictionary.Add(term);
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites the extracted-term file with the full in-memory list in tab-separated form,
        /// carrying the current frequencies. File lines that are not in the list, such as '#'
        /// comments, are not kept.
        /// </summary>
        public static void SaveAllTermsToExtractedTermFileWithFreq()
        {
            lock (_dictionaryLock)
            {
                using (StreamWriter writer = new StreamWriter(_loadedExtractedTermFilePath, false))
                {
                    foreach (var term in _extractedDictionary)
                    {                       
                        string line = $"{term.SourceTerm}\t{term.TargetTerm}\t{term.Frequency}";
                        writer.WriteLine(line);
                    }
                }
            }
        }


        /// <summary>
        /// Empties both lists without taking the lock. The extracted-term path is kept, so later
        /// saves still go to the same file.
        /// </summary>
        public static void ClearTerms()
        {
            _userDictionary.Clear();
            _extractedDictionary.Clear();
            _loadedUserTermFilePath = null;//清空后同一术语文件需要重新加载
        }
    }
}
