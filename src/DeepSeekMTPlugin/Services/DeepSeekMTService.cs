/*
 * Decides whether a language pair can be offered, going only by the options being marked ready and
 * both language codes being non-empty; the constructor keeps just the options.
 */
namespace DeepSeekMTPlugin.Services
{
    public class DeepSeekMTService
    {
        private readonly DeepSeekMTOptions options;

        public DeepSeekMTService(DeepSeekMTOptions options, string srcLangCode, string trgLangCode)
        {
            this.options = options;
        }

        /// <summary>
        /// DeepSeek 模型支持任意语言对，配置确认后即可使用
        /// </summary>
        public bool IsLanguagePairSupported(string srcLangCode, string trgLangCode)
        {
            return options.GeneralSettings.Ready && !string.IsNullOrEmpty(srcLangCode) && !string.IsNullOrEmpty(trgLangCode);
        }
    }
}
