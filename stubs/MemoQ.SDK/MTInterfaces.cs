// Stand-in for memoQ's MemoQ.MTInterfaces: the plug-in director, engine and session types that memoQ
// loads and calls, with only the members that the plug-in uses. memoQ itself does not run here.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using MemoQ.Addins.Common.DataStructures;

namespace MemoQ.MTInterfaces
{
    public interface IEnvironment
    {
        void PluginAvailabilityChanged();
    }

    public class PluginSettings
    {
        public PluginSettings(string generalSettings, string secureSettings)
        {
            GeneralSettings = generalSettings;
            SecureSettings = secureSettings;
        }

        public string GeneralSettings { get; }
        public string SecureSettings { get; }
    }

    public class PluginSettingsObject<TGeneral, TSecure> where TGeneral : class, new() where TSecure : class, new()
    {
        public PluginSettingsObject(PluginSettings serializedSettings)
            : this(Deserialize<TGeneral>(serializedSettings?.GeneralSettings), Deserialize<TSecure>(serializedSettings?.SecureSettings)) { }

        public PluginSettingsObject(TGeneral generalSettings, TSecure secureSettings)
        {
            GeneralSettings = generalSettings;
            SecureSettings = secureSettings;
        }

        public TGeneral GeneralSettings { get; }
        public TSecure SecureSettings { get; }

        public PluginSettings GetSerializedSettings()
        {
            return new PluginSettings(Serialize(GeneralSettings), Serialize(SecureSettings));
        }

        private static T Deserialize<T>(string xml) where T : class, new()
        {
            return string.IsNullOrEmpty(xml) ? new T() : (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        private static string Serialize<T>(T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return writer.ToString();
        }
    }

    public class LanguagePairSupportedParams
    {
        public string SourceLangCode { get; set; }
        public string TargetLangCode { get; set; }
        public PluginSettings PluginSettings { get; set; }
    }

    public class CreateEngineParams
    {
        public string SourceLangCode { get; set; }
        public string TargetLangCode { get; set; }
        public PluginSettings PluginSettings { get; set; }
    }

    public abstract class PluginDirectorBase
    {
        public abstract bool InteractiveSupported { get; }
        public abstract bool BatchSupported { get; }
        public abstract bool StoringTranslationSupported { get; }
        public abstract string PluginID { get; }
        public abstract string FriendlyName { get; }
        public abstract string CopyrightText { get; }
        public abstract Image DisplayIcon { get; }
        public abstract IEnvironment Environment { set; }
        public abstract PluginSettings EditOptions(IWin32Window parentForm, PluginSettings settings);
        public abstract bool IsLanguagePairSupported(LanguagePairSupportedParams args);
        public abstract IEngine2 CreateEngine(CreateEngineParams args);
    }

    public interface IEngine2 : IDisposable
    {
        bool SupportsFuzzyCorrection { get; }
        Image SmallIcon { get; }
        ISession CreateLookupSession();
        ISessionForStoringTranslations CreateStoreTranslationSession();
    }

    public abstract class EngineBase : IEngine2
    {
        public virtual bool SupportsFuzzyCorrection { get { return false; } }
        public abstract Image SmallIcon { get; }
        public abstract ISession CreateLookupSession();
        public abstract ISessionForStoringTranslations CreateStoreTranslationSession();
        public abstract void Dispose();
    }

    public interface ISession : IDisposable
    {
        TranslationResult TranslateCorrectSegment(Segment segm, Segment tmSource, Segment tmTarget);
        TranslationResult[] TranslateCorrectSegment(Segment[] segs, Segment[] tmSources, Segment[] tmTargets);
    }

    public interface ISessionForStoringTranslations : IDisposable
    {
        void StoreTranslation(TranslationUnit transunit);
        int[] StoreTranslation(TranslationUnit[] transunits);
    }

    public class TranslationResult
    {
        public Segment Translation { get; set; }
        public double Confidence { get; set; }
    }

    public class TranslationUnit
    {
        public TranslationUnit(Segment source, Segment target)
        {
            Source = source;
            Target = target;
        }

        public Segment Source { get; }
        public Segment Target { get; }
    }

    public class MTException : Exception
    {
        public MTException(string message, string englishMessage, Exception innerException) : base(message, innerException)
        {
            EnglishMessage = englishMessage;
        }

        public string EnglishMessage { get; }
    }
}
