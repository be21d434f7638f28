/*
 * One termbase lookup hit: the matched text, score, termbase, language and parent entry id, with
 * that entry's terms. The constructor sets TermEntries to an empty list, so a new hit can take
 * entries without a null check.
 */
using System.Collections.Generic;

namespace DeepSeekTranslationProvider2022.Model
{
    public class TermHit
    {
        public TermHit()
        {
            TermEntries = new List<TermEntry>();
        }
        public string Text { get; set; }
        public int SearchScore { get; set; }
        public string Termbase { get; set; }
        public string Language { get; set; }
        public string ParentEntryId { get; set; }
        public List<TermEntry> TermEntries { get; set; }
    }
}
