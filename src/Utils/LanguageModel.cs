using System;

namespace CountdownAnniversary.Utils
{
    /// <summary>
    /// One entry of SettingService.LanguageList. RegionCode is compared with full culture names
    /// such as "en-US".
    /// </summary>
    public class LanguageModel : IComparable<LanguageModel>
    {
        /// <summary>
        /// 实现比较方法
        /// </summary>
        /// <param name="compareModel"></param>
        /// <returns></returns>
        public int CompareTo(LanguageModel compareModel)
        {
            // Sorting follows the enum field name and is culture-sensitive. compareModel must not
            // be null.
            return FieldName.CompareTo(compareModel.FieldName);
        }

        /// <summary>
        /// 枚举值
        /// </summary>
        public int Val { get; set; } = -1;

        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; } = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        public string DisplayName { get; set; } = string.Empty;

        /// <summary>
        /// 多语言标识
        /// </summary>
        public string RegionCode { get; set; } = string.Empty;

    }
}
