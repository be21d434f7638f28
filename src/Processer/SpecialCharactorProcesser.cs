/*
 * Swaps CRLF or LF line breaks for the ⁖ placeholder and back, so every CRLF comes back as LF.
 */
using System;

namespace DeepSeekTranslationProvider2022.Processer 
{
    public static class SpecialCharactorProcesser
    {
        public static string EscapeDashN(string input)
        {
            return input.Replace("\r\n","⁖")
                        .Replace("\n", "⁖");
        }

        public static string RestoreDashN(string input)
        {
            return input.Replace("⁖","\n");
        }
    }
}
