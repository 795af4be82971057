/*
 * Attribute placed on enum fields to give each language a display name and a region code, both
 * defaulting to Simplified Chinese and zh-CN; SettingService reads it through reflection to build
 * its language list.
 */
using System;
using System.Runtime.CompilerServices;

namespace CountdownAnniversary.Utils
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    class LanguageAttribute : Attribute
    {
        public string DisplayName { get; private set; }
        public string RegionCode { get; private set; }
        public LanguageAttribute(string displayName = "简体中文", string regionCode = "zh-CN", [CallerMemberName] string fieldName = null)
        {
            DisplayName = displayName;
            RegionCode = regionCode;
        }
    }
}
