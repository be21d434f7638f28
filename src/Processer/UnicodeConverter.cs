/*
 * Encodes a string to bytes and decodes it back with the same encoding: UTF-8 in one method,
 * UTF-16 in the other. Well-formed text therefore comes back unchanged as an ordinary UTF-16 .NET
 * string, while an unpaired surrogate comes back as U+FFFD.
 */
using System.Text;

namespace DeepSeekTranslationProvider2022.Processer
{
    public static class UnicodeConverter
    {
    public static string ConvertUTF16ToUTF8(string str)
    {
        byte[] utf8Bytes = Encoding.UTF8.GetBytes(str);
        return Encoding.UTF8.GetString(utf8Bytes);
    }

    public static string ConvertUTF8ToUTF16(string utf8String)
    {
        byte[] utf16Bytes = Encoding.Unicode.GetBytes(utf8String);
        return Encoding.Unicode.GetString(utf16Bytes);
    }
    }
}
