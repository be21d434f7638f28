/*
 * Hands out NLog loggers from one private factory. That factory writes every entry from Debug to
 * Fatal into a single fixed file and opens and closes the file for each write.
 */
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace DeepSeekTranslationProvider2022
{
    public static class Log
    {
        //日志文件，与配置窗口中打开和清空日志文件的链接相同（完整路径，NLog 不会相对程序目录解析）
        private static readonly string LogFile = Path.GetFullPath(Path.Combine(@"C:\DeepSeekTranslationProvider\", "logs.txt"));
        /// <summary>
        /// LogFile is declared above Factory, so its value is already set when CreateFactory reads
        /// it during static initialisation.
        /// </summary>
        private static readonly LogFactory Factory = CreateFactory();

        public static Logger GetLogger(string name)
        {
            return Factory.GetLogger(name);
        }

        private static LogFactory CreateFactory()
        {
            var config = new LoggingConfiguration();
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, new FileTarget("logs") { FileName = LogFile, KeepFileOpen = false });
            return new LogFactory { Configuration = config };
        }
    }
}
