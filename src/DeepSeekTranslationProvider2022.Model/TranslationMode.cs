/*
 * Lists the translation modes and turns them into value/description items for combo boxes. Each
 * Description comes from the mode's DescriptionAttribute label and falls back to the enum name
 * when no attribute is present. Both methods build the same items; one wraps them in a BindingList
 * for data binding, the other returns a plain List.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DeepSeekTranslationProvider2022.Model
{
    //翻译方式：多句模式（>= 300）会在提示词中要求保留句段标记
    public enum TranslationMode
    {
        [Description("单句并行翻译")]
        OneSentenceParralel = 0,
        [Description("仅摘录术语")]
        ExtractTermOnly = 100,
        [Description("多句顺序翻译")]
        MultiSentenceSequential = 300,
        [Description("多句并行翻译")]
        MultiSentenceParralel = 301
    }

    /// <summary>
    /// Value holds the boxed TranslationMode, so a selected item's Value can be cast back to the
    /// enum.
    /// </summary>
    public class EnumItem
    {
        public object Value { get; set; }
        public string Description { get; set; }

        public static BindingList<EnumItem> GetEnumItemsForCombobox()
        {
            // Enum.GetValues returns members sorted by numeric value, so items come out in the
            // order 0, 100, 300, 301.
            var enumItems = Enum.GetValues(typeof(TranslationMode)).Cast<Enum>()
                .Select(e => new EnumItem
                {
                    Value = e,
                    Description = e.GetType().GetField(e.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? e.ToString()
                }).ToList();
                
            return new BindingList<EnumItem>(enumItems);
        }

        public static List<EnumItem> GetEnumItemListForCombobox()
        {
            return Enum.GetValues(typeof(TranslationMode)).Cast<Enum>()
                .Select(e => new EnumItem
                {
                    Value = e,
                    Description = e.GetType().GetField(e.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? e.ToString()
                }).ToList();
        }
    }
}
