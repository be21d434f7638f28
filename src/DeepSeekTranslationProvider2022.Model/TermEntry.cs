/*
 * One term in one language within a termbase entry, with its index-level and term-level fields and
 * a read-only flag.
 */
using System.Collections.Generic;

namespace DeepSeekTranslationProvider2022.Model
{
    public class TermEntry
    {
        public string Term { get; set; }
        public string Language { get; set; }
        public List<EntryField> IndexFields { get; set; }
        public List<EntryField> TermFields { get; set; }
        public bool ReadOnly { get; set; }
    }
}
