// Stand-in for memoQ's MemoQ.Addins.Common.DataStructures and MemoQ.Addins.Common.Utils: a segment is text with
// inline tags, and SegmentXMLConverter writes it as XML text (tags as elements) and reads that back.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MemoQ.Addins.Common.DataStructures;

namespace MemoQ.Addins.Common.DataStructures
{
    public enum InlineTagTypes
    {
        Opening,
        Closing,
        Empty
    }

    public class InlineTag
    {
        public InlineTag(InlineTagTypes tagType, string name)
        {
            TagType = tagType;
            Name = name;
        }

        public InlineTagTypes TagType { get; }
        public string Name { get; }
    }

    public class Segment
    {
        public static readonly Segment Empty = new Segment(new object[0]);

        // Each part is a string of text or an InlineTag.
        internal Segment(IEnumerable<object> parts)
        {
            Parts = parts.ToArray();
        }

        internal object[] Parts { get; }

        public string PlainText => string.Concat(Parts.OfType<string>());
        public string PlainTextWithSpacesForTags => string.Concat(Parts.Select(p => p as string ?? " "));
        public InlineTag[] ITags => Parts.OfType<InlineTag>().ToArray();
        public bool IsEmpty => Parts.Length == 0;

        public override string ToString() => PlainTextWithSpacesForTags;
    }
}

namespace MemoQ.Addins.Common.Utils
{
    public static class SegmentBuilder
    {
        public static Segment CreateFromString(string text)
        {
            return string.IsNullOrEmpty(text) ? Segment.Empty : new Segment(new object[] { text });
        }
    }

    public static class SegmentXMLConverter
    {
        private static readonly Regex TagPattern = new Regex(@"<(/?)([A-Za-z_][\w.:-]*)[^<>]*?(/?)>");

        public static string ConvertSegment2Xml(Segment segment, bool keepLockedTagsOriginal, bool fixXMLTags)
        {
            var xml = new StringBuilder();
            foreach (var part in segment.Parts)
            {
                if (part is InlineTag tag)
                {
                    xml.Append(tag.TagType == InlineTagTypes.Closing ? "</" : "<").Append(tag.Name).Append(tag.TagType == InlineTagTypes.Empty ? "/>" : ">");
                }
                else
                {
                    xml.Append(((string)part).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
                }
            }
            return xml.ToString();
        }

        public static Segment ConvertXML2Segment(string xml, IEnumerable<InlineTag> tags)
        {
            var unusedTags = tags.ToList();
            var parts = new List<object>();
            int position = 0;
            foreach (Match match in TagPattern.Matches(xml))
            {
                AddText(parts, xml.Substring(position, match.Index - position));
                var tagType = match.Groups[1].Value == "/" ? InlineTagTypes.Closing : match.Groups[3].Value == "/" ? InlineTagTypes.Empty : InlineTagTypes.Opening;
                var tag = unusedTags.FirstOrDefault(t => t.Name == match.Groups[2].Value && t.TagType == tagType) ?? new InlineTag(tagType, match.Groups[2].Value);
                unusedTags.Remove(tag);
                parts.Add(tag);
                position = match.Index + match.Length;
            }
            AddText(parts, xml.Substring(position));
            return new Segment(parts);
        }

        private static void AddText(List<object> parts, string xmlText)
        {
            if (xmlText.Length > 0)
            {
                parts.Add(WebUtility.HtmlDecode(xmlText));
            }
        }
    }
}
