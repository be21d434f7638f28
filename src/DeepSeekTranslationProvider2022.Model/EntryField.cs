/*
 * A name/value pair used for the index-level and term-level fields of a TermEntry.
 */
namespace DeepSeekTranslationProvider2022.Model
{
    public class EntryField
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
