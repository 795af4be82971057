/*
 * Holds the data shapes for anniversary entries. Anniversary is the bindable item shown in lists,
 * and its setters raise change notifications so the view refreshes after an edit.
 * BuiltInAnniversary and AnniversaryInformationModel mirror JSON entries whose names and
 * descriptions are keyed by culture code. The list loader picks one AnniversaryInformationModel
 * from that dictionary and copies its text, with the shared date and image, into an Anniversary.
 */
using CountdownAnniversary.SqlLiteModel;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;

namespace CountdownAnniversary.Model
{
    public class Anniversary : ViewModelBase
    {
        /// <summary>
        /// Copied to and from the stored row and the built-in entries; setting it raises no change
        /// notification.
        /// </summary>
        public string Guid { get; set; }
        private string name;
        /// <summary>
        /// 纪念日
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Defaults to today's date as year/month/day text, so a new entry starts on the current
        /// day; '/' in a custom format string is the current culture's date separator, so the
        /// separator can differ by culture.
        /// </summary>
        private string date = DateTime.Now.ToString("yyyy/MM/dd");
        /// <summary>
        /// 纪念日
        /// </summary>
        public string Date
        {
            get { return date; }
            set
            {
                date = value;
                RaisePropertyChanged();
            }
        }
        private string describe;
        /// <summary>
        /// 次要文本
        /// </summary>
        public string Describe
        {
            get { return describe; }
            set
            {
                describe = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Image kept as Base64 text; ImageHandler.ToImageSource turns it back into an image and
        /// gives null for blank text.
        /// </summary>
        private string imageBase64;
        /// <summary>
        /// 背景图片
        /// </summary>
        public string ImageBase64
        {
            get { return imageBase64; }
            set
            {
                imageBase64 = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 是否为内置数据
        /// </summary>
        public bool IsBuiltIn { get; set; }
    }

    /// <summary>
    /// Shape of one built-in entry as read from JSON; it has no change notification and is copied
    /// field by field into an Anniversary.
    /// </summary>
    public class BuiltInAnniversary
    {
        public string Guid { get; set; }
        /// <summary>
        /// 纪念日
        /// </summary>
        public string Date { get; set; } = DateTime.Now.ToString("yyyy/MM/dd");
        /// <summary>
        /// 多语言字典
        /// </summary>
        public Dictionary<string, AnniversaryInformationModel> MultiLanguageDictionary { get; set; }

        /// <summary>
        /// 背景图片
        /// </summary>
        public string ImageBase64 { get; set; }
    }

    /// <summary>
    /// One language's text for a built-in entry, looked up by culture code such as en-US.
    /// </summary>
    public class AnniversaryInformationModel
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }
    }
}
