/*
 * Turns a model reply into a ReturnedTranslationAndTerm. It extracts the first json fenced block,
 * or uses the whole reply if there is none. It then normalizes the text and deserializes it into a
 * loose model whose Terms may be any JSON token. Finally it reduces Terms to GlossaryEntry pairs.
 * Deserialization errors are not caught and reach the caller.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DeepSeekTranslationProvider2022.Model;
using DeepSeekTranslationProvider2022.Processer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DeepSeekTranslationProvider2022.Processer
{
    public static class MarkdownJsonPhaser
    {
        /// <summary>
        /// 解析一段 Markdown 格式的 JSON 字符串，提取翻译字段和术语列表。
        /// </summary>
        /// <param name="markdownContent">包含 Markdown json 代码块的字符串。</param>
        /// <returns>解析后的结果对象。</returns>
        public static ReturnedTranslationAndTerm Parse(string markdownContent)
        {
            // 步骤 1: 提取 JSON 代码块
            string jsonString;
            // Singleline lets the dot cross line breaks, and the lazy match stops at the first
            // closing fence, so only the first json block is read.
            var match = Regex.Match(markdownContent, @"```json(.*?)```", RegexOptions.Singleline);

            if (match.Success)
            {
                // 正则捕获到的内容通常包含前后空格/换行符
                jsonString = match.Groups[1].Value.Trim();
            }
            else
            {
                // 如果没有找到标准的 Markdown 代码块，则假定整个输入就是 JSON
                jsonString = markdownContent;
            }
            jsonString = UnicodeConverter.ConvertUTF16ToUTF8(jsonString);

            // Matches the Translation key with three backslashes before each quote. Escape
            // collapses those runs to one backslash and drops line breaks before deserializing.
            if (jsonString.Contains(@"\\\""Translation\\\"""))
            {
                jsonString =EscapedCharProcesser.Escape (jsonString);
            }

            // 步骤 2: 解析 JSON
            var result = JsonConvert.DeserializeObject<IntermediateModel>(jsonString);

            // 步骤 3: 处理特殊的 "Terms" 格式 (键值对字符串或 JArray)
            var specialTerms = new List<GlossaryEntry>();

            // A missing Terms field, or one that is neither an array nor a string, leaves Terms as
            // an empty list rather than null.
            if (result.Terms != null)
            {
                // 尝试处理为 JArray (例如: ["Term1", "Term2"])
                if (result.Terms is JArray termArray)
                {
                    // Non-string elements such as objects or numbers are dropped, as are strings
                    // that TryParseTermEntry rejects.
                    specialTerms = termArray.Where(term => term.Type == JTokenType.String).Select(term => term.Value<string>())
                        .Select(TryParseTermEntry)
                        .Where(entry => entry != null)
                        .ToList();
                }
                // 尝试处理为单个 JValue 字符串 (例如: "Term1=Def1")
                else if (result.Terms is JValue termValue && termValue.Type == JTokenType.String)
                {
                    var entry = TryParseTermEntry(termValue.Value<string>());
                    if (entry != null)
                    {
                        specialTerms.Add(entry);
                    }
                }
                // 忽略其他类型或无法处理的类型
            }

            // 步骤 4: 构造并返回新的 ReturnedTranslationAndTerm
            return new ReturnedTranslationAndTerm
            {
                Translation = result.Translation,
                Terms = specialTerms
            };
        }

        /// <summary>
        /// 尝试将 "Term=Definition" 或 "Term:Definition" 格式的字符串解析为 GlossaryEntry 对象。
        /// </summary>
        /// <param name="termEntry">从 Terms 字段提取出的单个字符串。</param>
        /// <returns>解析成功返回 GlossaryEntry，失败返回 null。</returns>
        private static GlossaryEntry TryParseTermEntry(string termEntry)
        {
            try
            {
                // Splits only at the earliest '=', ':' or ','. "Port: 8080, TCP" gives "Port" and
                // "8080, TCP", while a string with no separator yields one part and null.
                var parts = termEntry.Split(new[] { '=', ':', ',' }, 2,   StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2)
                {
                    return new GlossaryEntry
                    {
                        SourceTerm = parts[0].Trim(),
                        TargetTerm = parts[1].Trim(),
                    };
                }
                return null;
            }
            catch (Exception)
            {
                // 解析失败返回 null
                return null;
            }
        }

        // --- 内部/私有类 ---

        /// <summary>
        /// 用于中间反序列化的类，Terms 属性是动态类型的 JToken。
        /// </summary>
        private class IntermediateModel
        {
            public string Translation { get; set; }
            public JToken Terms { get; set; }
        }
    }
}
