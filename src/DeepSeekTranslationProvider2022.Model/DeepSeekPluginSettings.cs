/*
 * Holds one user's provider configuration: a server node Id, the prompt text, which segments to
 * skip, whether tags are sent or restored, the translation mode, the context size and the
 * term-file options. The [Serializable] attribute lets it be persisted as one unit.
 */
using System;

namespace DeepSeekTranslationProvider2022.Model
{
    [Serializable]
    public class DeepSeekPluginSettings
    {
        public Guid ServerNodeId { get; set; }
        public bool EnableFileCacheTM { get; set; }

        public string SystemPrompt { get; set; }
        /// <summary>
        /// The default prompt is a format string with two placeholders: {0} is the language to
        /// translate from and {1} the language to translate into. It asks the model to keep every
        /// tag, add none, and reply with the translation only.
        /// </summary>
        public string FixedPrompt { get; set; } = "你是一位资深翻译专家，请将我提供的文本从{0}翻译成{1}。如果有标签，请全部保留，不要添加未提供的标签。只回复译文本身，不要附加任何的说明或解释。";
        public bool IgnoreTranslated { get; set; }
        public bool IgnoreLocked { get; set; }
        public bool SendPlainText { get; set; }
        public bool RestoreTags { get; set; }
        public TranslationMode TranslationMode { get; set; }
        public int ContextSize { get; set; }
        public bool UseTerm { get; set; }
        public string TermFile { get; set; }
        public bool ExtractTerm { get; set; }
        public string ExtractedTermFile { get; set; }
        public bool UseExtractedTerm { get; set; }
        public bool Ready { get; set; }
    }
}
