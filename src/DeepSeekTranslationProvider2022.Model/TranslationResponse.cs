/*
 * Holds a list of translated strings deserialized from a reply.
 */
using System.Collections.Generic;

namespace DeepSeekTranslationProvider2022.Model
{
    public class TranslationResponse
    {
        public List<string> Translations { get; set; }
    }
}
