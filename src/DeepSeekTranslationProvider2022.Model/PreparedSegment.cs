/*
 * Carries one memoQ translation unit through translation. The constructor captures the source
 * segment, its inline tags and the text to send, either plain or as XML with tags.
 * BuildTargetSegment later turns the returned PlainTranslation back into a target Segment. The
 * same sendPlainText value should be passed to both calls, since only the XML path maps tags back
 * onto the captured InlineTags.
 */
using MemoQ.Addins.Common.DataStructures;
using MemoQ.Addins.Common.Utils;
using MemoQ.MTInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace DeepSeekTranslationProvider2022.Model
{
    public class PreparedSegment
    {
        readonly NLog.Logger _logger = Log.GetLogger("PreparedSegment");
        public PreparedSegment(int index, TranslationUnit translationUnit, bool sendPlainText)
        {
            SourceSegment = translationUnit.Source;
            InlineTags = SourceSegment.ITags;
            // A unit with no target yet gets Segment.Empty, so TargetSegment is never null after
            // construction.
            if(translationUnit.Target != null)
            {
                TargetSegment = translationUnit.Target;
            }
            else
            {
                TargetSegment = Segment.Empty;
            }

            if(sendPlainText)
            {
                SourceText = SourceSegment.PlainText;
            }
            else
            {
                // The XML form keeps inline tags inside the sent text, so they can be matched
                // against InlineTags when the reply is rebuilt.
                SourceText = SegmentXMLConverter.ConvertSegment2Xml(SourceSegment, true, false);
            }

            PlainTranslation = string.Empty;
            UserGlossaries = new List<GlossaryEntry>();
            ExtractedGlossaries = new List<GlossaryEntry>();
            OriginalIndex = index;
            IsReference = false;
            SuccessfullyTranslated = false;
        }

        public string PlainTranslation { get; set; }


        public string SourceText { get; set; }
        public Segment SourceSegment { get; set; }
        public Segment TargetSegment { get; set; }
        public int OriginalIndex { get; set; }
        public List<GlossaryEntry> UserGlossaries { get; set; }
        public List<GlossaryEntry> ExtractedGlossaries  { get; set; }
        public bool SuccessfullyTranslated { get; set; }
        public bool IsReference { get; set; }
        /// <summary>
        /// Taken from the source segment; these are the only tags available when the translated XML
        /// is converted back.
        /// </summary>
        public InlineTag[] InlineTags;

        public void BuildTargetSegment(bool sendPlainText)
        {
            // An empty or null reply becomes the visible marker "!!!!!", so the target segment is
            // never left blank.
            if(string.IsNullOrEmpty(PlainTranslation))
            {
                PlainTranslation = "!!!!!";
            }
            if(sendPlainText == false)
            {
                // Rebuilds tags in the returned XML using the source segment's inline tags.
                TargetSegment = SegmentXMLConverter.ConvertXML2Segment(PlainTranslation, InlineTags.ToList());
                string tags = string.Join(",", InlineTags.Select(t => t.Name));
                _logger.Info("PlainTranslation: " + PlainTranslation + ", TargetSeg: " + TargetSegment.PlainTextWithSpacesForTags + ", InlineTags: " + tags);
            }
            else
            {
                _logger.Info("PlainTranslation: " + PlainTranslation);
                // Plain mode builds a segment from the bare string, so the source tags are not
                // carried over.
                TargetSegment = SegmentBuilder.CreateFromString(PlainTranslation);
            }
        }
    }
}
