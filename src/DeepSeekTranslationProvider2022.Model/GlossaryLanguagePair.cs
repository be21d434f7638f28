/*
 * A source/target language pair for a glossary, read from the JSON keys source_lang and
 * target_lang.
 */
namespace DeepSeekTranslationProvider2022.Model
{
    public class GlossaryLanguagePair
    {
        public string Label { get; set; }
        [Newtonsoft.Json.JsonProperty("source_lang")]
        public string SourceLanguage { get; set; }
        [Newtonsoft.Json.JsonProperty("target_lang")]
        public string TargetLanguage { get; set; }

        /// <summary>
        /// Shows Label when it is set, otherwise a form like "en -&gt; zh" built from the two
        /// codes.
        /// </summary>
        public override string ToString()
        {
            return Label ?? $"{SourceLanguage} -> {TargetLanguage}";
        }
    }
}
