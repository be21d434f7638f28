/*
 * One glossary term pair with a usage count. The string-frequency constructor falls back to 1 when
 * the text is not an integer: "7" gives 7, but "" or "x" gives 1, so a malformed third column
 * never fails a load.
 */
using Newtonsoft.Json;

namespace DeepSeekTranslationProvider2022.Model
{
    public class GlossaryEntry
    {
        public GlossaryEntry()
        {
        }

        public GlossaryEntry(string source, string target, int frequency = 1):this()
        {
            SourceTerm = source;
            TargetTerm = target;
            Frequency = frequency;
        }

        public GlossaryEntry(string source, string target, string frequency):this()
        {
            SourceTerm = source;
            TargetTerm = target;
            Frequency = int.TryParse(frequency, out int parsedFrequency) ? parsedFrequency : 1;
        }

        public string SourceTerm { get; set; }
        public string TargetTerm { get; set; }
        public int Frequency { get; set; }

        /// <summary>
        /// Frequency is left out; only the source and target terms are joined, with a comma between
        /// them.
        /// </summary>
        public override string ToString()
        {
            return SourceTerm + "," + TargetTerm;
        }
    }
}
