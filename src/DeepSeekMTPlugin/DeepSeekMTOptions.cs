/*
 * Holds the plugin's settings as two option types that the memoQ settings base class carries
 * together. The general options hold the prompts, cache, filtering, tag, mode, context and
 * term-base switches, and the other type holds the API key. One constructor rebuilds both parts
 * from serialized PluginSettings, and the other wraps option objects that are already built.
 */
using System;
using DeepSeekTranslationProvider2022.Model;
using MemoQ.MTInterfaces;

namespace DeepSeekMTPlugin
{
    public class DeepSeekMTOptions : PluginSettingsObject<GeneralOptions, SecureOptions>
    {
        #region Options initialization
        public DeepSeekMTOptions(PluginSettings serializedSettings) : base(serializedSettings) { }
        public DeepSeekMTOptions(GeneralOptions generalOptions, SecureOptions secureOptions) : base(generalOptions, secureOptions) { }
        #endregion Options initialization
    }

    public class GeneralOptions
    {
        public Guid ServerNodeId {  get; set; }
        public string FixedPrompt { get; set; }//固定提示词
        /// <summary>
        /// Recomputed on each read by joining FixedPrompt and then SystemPrompt with no separator,
        /// so "A" and "B" give "AB".
        /// </summary>
        public string CombinedPrompt => FixedPrompt + SystemPrompt;//组合起来的提示词
        public bool EnableFileCacheTM { get; set; }
        public string SystemPrompt { get; set; }//自定义提示词
        public bool IgnoreTranslated { get; set; }//排除已确认的翻译
        public bool IgnoreLocked { get; set; }//排除 100% 翻译
        public bool SendPlainText { get; set; }//开关-发送原文
        public bool RestoreTags { get; set; }//开关-恢复原译标记
        public TranslationMode TranslationMode { get; set; }//翻译方式
        public int ContextSize { get; set; }//上下文大小
        public bool UseTerm { get; set; }//启用术语库
        public string TermFile { get; set; }//术语库文件
        public bool ExtractTerm { get; set; }//是否抽取术语
        public string ExtractedTermFile { get; set; }//抽取的术语文件名
        public bool UseExtractedTerm { get; set; }//是否使用抽取的术语
        public bool Ready { get; set; }//布尔值，指示配置是否已准备就绪。
    }

    public class SecureOptions
    {
        public string ApiKey = string.Empty;//密钥
    }
}
