/*
 * Pairs a glossary file path with its column delimiter. Name keeps only the file-name part for
 * display; for example, a path ending in "\g.csv" gives "g.csv".
 */
using System.IO;

namespace DeepSeekTranslationProvider2022.Model
{
    public class GlossaryDelimiterItem
    {
        public string Delimiter { get; set; }
        public string Name { get; set; }
        public string Filepath { get; set; }

        public GlossaryDelimiterItem(string filepath, string delimiter)
        {
            Delimiter = delimiter;
            Name = Path.GetFileName(filepath);
            Filepath = filepath;
        }
    }
}
