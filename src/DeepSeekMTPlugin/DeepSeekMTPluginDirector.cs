/*
 * Serves as memoQ's entry point for the plugin. It declares support for interactive, batch and
 * stored-translation modes, supplies metadata and an icon, and builds objects from the settings
 * memoQ passes in. EditOptions, IsLanguagePairSupported and CreateEngine each rebuild the options
 * from their own PluginSettings and overwrite the shared options field, so none of them depends on
 * an earlier call's options. CreateEngine hands a new DeepSeekMTService and those options to a new
 * DeepSeekMTEngine.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeepSeekMTPlugin.Services;
using DeepSeekTranslationProvider2022;
using DeepSeekTranslationProvider2022.Forms;
using MemoQ.Addins.Common.Framework;
using MemoQ.MTInterfaces;

namespace DeepSeekMTPlugin
{
    using NLog;
    using DeepSeekTranslationProvider2022;//方便调用 Log
    using DeepSeekTranslationProvider2022.Model;

    public class DeepSeekMTPluginDirector : PluginDirectorBase, IModule
    {
        /// <summary>
        /// Set only through the write-only Environment property, and needed by EditOptions for the
        /// dialog and the availability notice.
        /// </summary>
        private IEnvironment environment;
        private DeepSeekMTOptions options;
        
        static readonly Logger logger = Log.GetLogger("DeepSeekMTEngine");

        public DeepSeekMTPluginDirector()
        {
        }

        #region IModule 成员

        /// <summary>
        /// Always reports active; Initialize and Cleanup do nothing.
        /// </summary>
        public bool IsActivated => true;

    
        public void Initialize(IModuleEnvironment env)
        {
        }

        public void Cleanup()
        {
        }
        #endregion

        //提供获取插件目录信息的属性。目录与插件的所有实例相关

        #region 控制功能支持的属性 (由 memoQ 通过插件 "director" 检查)
        public override bool InteractiveSupported => true;

        public override bool BatchSupported => true;

        public override bool StoringTranslationSupported => true;
        #endregion

        //插件的基本信息

        #region 插件的一般元数据属性
        public override string PluginID => "DeepSeek MT Provider";
        public override string FriendlyName => "DeepSeek 机器翻译记忆库插件";
        public override string CopyrightText => "Copyright (C) PRITANEX Localization Ltd.";
        public override Image DisplayIcon => Properties.Resources.ResourceManager.GetObject("m3_logo_v2_big") as Bitmap;
        #endregion

        //用于提供环境对象的属性，从 memoQ 主程序到模块。环境提供 memoQ 的功能以及向主机注册 MT 引擎的方法

        #region MT“导演”回调
        /// <summary>
        /// 设置提供环境对象的属性
        /// 导演可以通过环境接口使用 memoQ 的功能。
        /// </summary>
        public override IEnvironment Environment { set { environment = value; } }
        #endregion

        
        public override PluginSettings EditOptions(System.Windows.Forms.IWin32Window parentForm, PluginSettings settings)
        {
            options = new DeepSeekMTOptions(settings);
            using (DeepSeekConfigurationForm dlg = new DeepSeekConfigurationForm(options, environment))
            {
                // On OK, memoQ is told that availability changed, and the options object the
                // dialog received is serialized and returned as the new settings.
                if (dlg.ShowDialog(parentForm) == DialogResult.OK)
                    environment.PluginAvailabilityChanged();
                else
                    return settings;//取消时设置保持不变
            }
            return options.GetSerializedSettings();
        }

        /// <summary>
        /// 添加mt证书和mt插件后，检查该语言对是否支持并开启mt插件
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override bool IsLanguagePairSupported(LanguagePairSupportedParams args)
        {
            options = new DeepSeekMTOptions(args.PluginSettings);
            // A short-lived service, built just for this pair, answers the check.
            DeepSeekMTService service = new DeepSeekMTService(options, args.SourceLangCode, args.TargetLangCode);
            return service.IsLanguagePairSupported(args.SourceLangCode, args.TargetLangCode);
        }

        public override IEngine2 CreateEngine(CreateEngineParams args)
        {
            // Each engine gets options and a service built for its own language pair, and every
            // session it creates shares them.
            options = new DeepSeekMTOptions(args.PluginSettings);
            DeepSeekMTService mtService = new DeepSeekMTService(options, args.SourceLangCode, args.TargetLangCode);
            return new DeepSeekMTEngine(args.SourceLangCode, args.TargetLangCode, options, mtService);
        }
    }
}
