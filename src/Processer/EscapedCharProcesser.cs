/*
 * Removes line breaks and collapses each run of three backslashes into one.
 */
using System;

namespace DeepSeekTranslationProvider2022.Processer
{
    public static class EscapedCharProcesser
    {
        public static string Escape(string input)
        {
            return input.Replace("\n", "")
                        .Replace("\r", "")
                        .Replace("\\\\\\","\\");
        }
    }
}
