using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DeepSeekMTPlugin.Services;
using DeepSeekTranslationProvider2022;
using MemoQ.Addins.Common.Framework;
using MemoQ.MTInterfaces;
using NLog;

namespace DeepSeekMTPlugin
{
    /// <summary>
    /// This class is the engine object. 
    /// A new instance of this class is created for each translation job.
    /// Depending on whether the plugin can handle batch requests or not, 
    /// its TranslateBatch or Translate methods will be called with text to translate.
    /// </summary>
    public class DeepSeekMTEngine : EngineBase
    {
        //在引擎基类中定义 session
        private readonly string srcLangCode;
        private readonly string trgLangCode;
        private readonly DeepSeekMTOptions options;
        private readonly DeepSeekMTService mtService;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="srcLangCode"></param>
        /// <param name="trgLangCode"></param>
        /// <param name="options"></param>
        /// <param name="mtService"></param>
        public DeepSeekMTEngine(string srcLangCode, string trgLangCode, DeepSeekMTOptions options, DeepSeekMTService mtService)
        {
            // The engine only keeps what the director created. It builds neither the options nor
            // the service itself.
            this.srcLangCode = srcLangCode;
            this.trgLangCode = trgLangCode;
            this.options = options;
            this.mtService = mtService;
        }

        /// <summary>
        /// Override this property in your plugin class to extend memoQ’s fuzzy match feature. This way you can ask memoQ to not only import fuzzy matches from your MT engine, but also extended matches from the fuzzy words. It might help translators to match more words in memoQ by turning on this feature, and giving them translations for partially covered fuzzy matches.
        /// </summary>
        public override bool SupportsFuzzyCorrection { get { return true; } }

        /// <summary>
        /// Each read loads a new Image from the embedded resource. The name must match the manifest
        /// resource name exactly, or the stream is null and Image.FromStream throws. The stream
        /// stays open, as GDI+ requires for the image's lifetime.
        /// </summary>
        public override Image SmallIcon { get { return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("m3_logo_v2_big.ico")); } }

        /// <summary>
        /// Implement this method to provide your plugin’s interactive translation session object. 
        /// This method will be called where memoQ needs to retrieve interactive MT suggestions, 
        /// for example when the MT plugin votes on fuzzy matches.
        /// </summary>
        /// <returns></returns>
        public override ISession CreateLookupSession()
        {
            // Every lookup session gets this engine's language codes, options and service
            // instance, so all sessions of one engine share the same service.
            return new DeepSeekMTSession(srcLangCode, trgLangCode, options, mtService);
        }

        /// <summary>
        /// Implement this method to provide your plugin’s interactive translation session object. 
        /// This method will be called when memoQ wants to “store” a translatable text segment and its target equivalent inside the MT engine. 
        /// This operation is called when a translator confirms a segment, or when pre-translation tells the MT engine to store matches in a new resource.
        /// </summary>
        /// <returns></returns>
        public override ISessionForStoringTranslations CreateStoreTranslationSession()
        {
            // Storing uses the same session type as lookup, built from the same shared state.
            return new DeepSeekMTSession(srcLangCode, trgLangCode, options, mtService);
        }

        //在引擎基类中定义 session结束

        public override void Dispose()
        {
        }
    }
}
