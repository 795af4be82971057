/*
 * Pairs a field name with display text and sorts by field name using the current culture's string
 * comparison.
 */
using System;

namespace CountdownAnniversary.Utils
{
    public class VideoFormatModel : IComparable<VideoFormatModel>
    {
        /// <summary>
        /// 实现比较方法
        /// </summary>
        /// <param name="compareModel"></param>
        /// <returns></returns>
        public int CompareTo(VideoFormatModel compareModel)
        {
            // Throws when compareModel is null, because its FieldName is read; FieldName defaults
            // to empty, so it is not null unless set so.
            return FieldName.CompareTo(compareModel.FieldName);
        }

        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; } = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        public string DisplayName { get; set; } = string.Empty;
    }
}
