/*
 * Packs segments into one string of ␞index␞text␇ records, so a batch travels as a single text. It
 * then maps a translated string of the same form back onto the segments by index. The Combine
 * methods differ only in which text each record carries. SplitTranslationForSegments reads each
 * record with ExtractLeadingNumber and RemoveLeadingNumber, and writes the results into the
 * PreparedSegment objects it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DeepSeekTranslationProvider2022.Model;
using MemoQ.MTInterfaces;

namespace DeepSeekTranslationProvider2022.Processer
{
    public class SegmentMerger
    {
        private readonly NLog.Logger _logger = Log.GetLogger("SegmentMerger");

        public string CombineMixText(List<PreparedSegment> preparedSegments)
        {
            StringBuilder resultBuilder = new StringBuilder();

            // 遍历所有分段，将纯文本内容添加到结果中
            foreach (var item in preparedSegments)
            {
                if (item.IsReference)
                {
                    if (!item.TargetSegment.IsEmpty)
                    {
                        // A reference segment carries its existing target text when present,
                        // otherwise its source plain text. Index 3 with target "Bonjour" becomes
                        // "␞3␞Bonjour␇".
                        resultBuilder.Append("␞"+ item.OriginalIndex.ToString() + "␞" + item.TargetSegment.PlainText +"␇");
                    }
                    else
                    {
                        resultBuilder.Append("␞" + item.OriginalIndex.ToString() + "␞" + item.SourceSegment.PlainText + "␇");
                    } 
                }
                else
                {
                    resultBuilder.Append("␞"+item.OriginalIndex.ToString() + "␞" + item.SourceText + "␇");
                }

            }

            return resultBuilder.ToString();
        }

        public string CombineSourceText(List<PreparedSegment> preparedSegments)
        {
            StringBuilder resultBuilder = new StringBuilder();

            // 遍历所有分段，将纯文本内容添加到结果中
            foreach (var item in preparedSegments)
            {
                resultBuilder.Append("␞" + item.OriginalIndex.ToString() + "␞" + item.SourceText+ "␇");

            }

            return resultBuilder.ToString();
        }

        public string CombineTargetText(List<PreparedSegment> preparedSegments)
        {
            StringBuilder resultBuilder = new StringBuilder();

            // 遍历所有分段，将纯文本内容添加到结果中
            foreach (var item in preparedSegments)
            { 
                resultBuilder.Append("␞" + item.OriginalIndex.ToString() + "␞" + item.TargetSegment.PlainText + "␇");

            }

            return resultBuilder.ToString();
        }

        public List<PreparedSegment> SplitTranslationForSegments(List<PreparedSegment> preparedSegments, string CombinedTranslation)
        { 
            // Empty pieces, such as the one after a trailing ␇, are dropped. Stray text between
            // records stays at the head of the next piece for ExtractLeadingNumber to cut.
            string[] splitedStr = CombinedTranslation.Split(new[] {"␇" }, StringSplitOptions.RemoveEmptyEntries);

            var elements = splitedStr.ToList();

            foreach (var element in elements)
            {
                _logger.Debug("按 ␇ 拆分后的译文："+element);
                var lineNo = ExtractLeadingNumber(element);
                string pureTranslation = RemoveLeadingNumber(element);


                //将翻译内容赋值
                preparedSegments.ForEach((PreparedSegment tu) => {
                    // Because of the SuccessfullyTranslated check, the first record for an index
                    // wins and repeats are ignored. A record whose number failed to parse carries
                    // -1, and segments without a record keep their previous state.
                    if (tu.OriginalIndex == lineNo && !tu.SuccessfullyTranslated)
                    {
                        tu.PlainTranslation = pureTranslation;
                        tu.SuccessfullyTranslated = true;
                    }
                });
            }

            return preparedSegments;
        }


        /// <summary>
        /// 提取文本开头“␞数字␞”中的数字。在提取之前先去掉第一个“␞”之前的内容
        /// </summary>
        /// <param name="text">输入字符串。</param>
        /// <returns>提取的数字，如果提取失败，则返回 -1。</returns>
        public int ExtractLeadingNumber(string text)
        {
            try
            {

                // Text before the first ␞, such as a line break, is discarded, so a piece with a
                // leading newline before "␞12␞Bonjour" reads as 12. A missing number, a non-digit
                // or an empty piece returns -1.
                var offset = text.IndexOfAny("␞".ToCharArray());
                if (offset >=0)
                {
                     text = text.Substring(offset);
                }


                _logger.Debug("砍头后的译文：" + text);
                string lineNo = text.Split(new[] { "␞" }, StringSplitOptions.RemoveEmptyEntries).First();
                _logger.Debug("lineNo: " + lineNo);

                return Convert.ToInt32(lineNo);
            }
            catch(Exception e)
            {
                _logger.Warn(e.Message);
                return -1;
            }
        }

        public string RemoveLeadingNumber(string text)
        {
            // "␞12␞Bonjour" splits into "", "12" and "Bonjour", giving "Bonjour". A record missing
            // its opening ␞ gives null, and any further ␞ cuts the text short.
            string[] splitContent = text.Split(new[] { "␞" }, StringSplitOptions.None);
            if (splitContent.Length <= 2)
            {
                return null;
            }
            return splitContent[2].Trim();
        }
    }
}
