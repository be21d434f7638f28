using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DeepSeekTranslationProvider2022.Model
{
    public class EnumItem
    {
        public object Value { get; set; }
        public string Description { get; set; }

        public static BindingList<EnumItem> GetEnumItemsForCombobox()
        {
            var enumItems = Enum.GetValues(typeof(TranslationMode)).Cast<Enum>()
                .Select(e => new EnumItem
                {
                    Value = e,
                    Description = e.GetType().GetField(e.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? e.ToString()
                }).ToList();
                
            return new BindingList<EnumItem>(enumItems);
        }

        public static List<EnumItem> GetEnumItemsForCombobox2()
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
