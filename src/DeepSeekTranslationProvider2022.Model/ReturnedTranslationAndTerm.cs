/*
 * Bundles one translation text with the glossary entries returned alongside it.
 */
using System.Collections.Generic;

namespace DeepSeekTranslationProvider2022.Model
{
    public class ReturnedTranslationAndTerm
    {
        public string Translation { get; set; }
        public List<GlossaryEntry> Terms { get; set; }
    }
}
