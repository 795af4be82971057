/*
 * Holds the current interface language in one shared instance. The language list is built once by
 * reflecting over the LanguageType enum and its Language attributes, then sorted by field name.
 * Setting Language matches the code to that list and moves the matching XAML dictionary to the end
 * of the merged resources, so its strings take effect. It then notifies subscribers such as
 * ProductService through LanguageChangedHandler. CurrentItem ties the page's selection to the list
 * entry for the current code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace CountdownAnniversary.Utils
{
    public class SettingService : BaseService
    {
        private static SettingService _instance;
        /// <summary>
        /// Created on first read, without any locking.
        /// </summary>
        public static SettingService Instance => _instance ?? (_instance = new SettingService());
        //语言变化事件
        public delegate void LanguageChangedEvent(string region);
        public event LanguageChangedEvent LanguageChangedHandler;
        /// <summary>
        /// 获取语言列表
        /// </summary>
        public IEnumerable<LanguageModel> LanguageList
        {
            get
            {
                // Built once and cached; later reads return the same sorted list.
                if (_languageList == null)
                {
                    _languageList = new List<LanguageModel>();

                    Type type = typeof(LanguageType);//获取语言枚举类型
                    foreach (object item in Enum.GetValues(type))
                    {
                        var objects = type.GetField(item.ToString()).GetCustomAttributes(typeof(LanguageAttribute), false);//获取语言特性
                        // Enum fields without a LanguageAttribute are left out of the list.
                        if (objects != null && objects.Length > 0)
                        {
                            var languageAttribute = (LanguageAttribute)objects[0];
                            _languageList.Add(new LanguageModel
                            {
                                Val = (int)item,
                                FieldName = item.ToString(),
                                DisplayName = languageAttribute.DisplayName,
                                RegionCode = languageAttribute.RegionCode
                            });
                        }
                    }
                    // Sorts by enum field name through LanguageModel.CompareTo, not by display
                    // name or numeric value.
                    _languageList.Sort();
                }
                return _languageList;
            }
        }

        /// <summary>
        /// 当前语言
        /// </summary>
        public string Language
        {
            get { return _language; }
            set
            {
                _language = value;
                // Takes the primary tag, so fr-FR gives fr; the first entry in field-name order
                // whose region code contains it is chosen.
                var region = value.Split('-')[0];
                var firstLanguageByRegion = LanguageList.FirstOrDefault(item => item.RegionCode.Contains(region));
                // A code whose primary tag matches no entry is replaced by en-US.
                if (firstLanguageByRegion == null)
                {
                    _language = "en-US";
                    // Passing a string to CurrentItem only changes the selection and does not set
                    // Language again, so the setters do not loop.
                    CurrentItem = _language;
                }
                else if (firstLanguageByRegion != CurrentItem)
                {
                    // Runs when the region's first entry is not the selected object; the selection
                    // is then looked up by the exact new code, and it is null if only the primary
                    // tag matched.
                    CurrentItem = _language;
                }
                // Copied to a list, so the search below does not walk the live collection that is
                // changed afterwards.
                List<ResourceDictionary> collect = new List<ResourceDictionary>();
                foreach (ResourceDictionary d in Application.Current.Resources.MergedDictionaries)
                {
                    collect.Add(d);
                }

                var requestedCulture = @"Language/" + _language + ".xaml";
                // Matches the exact source text a dictionary was merged with, such as
                // Language/de-DE.xaml; every merged dictionary needs a Source, since its text is
                // read here.
                ResourceDictionary resourceDictionary = collect.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
                if (resourceDictionary == null)
                {
                    requestedCulture = @"Language/en-US.xaml";
                    resourceDictionary = collect.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
                }
                // Removing and re-adding moves this dictionary to the end, and the last merged
                // dictionary wins for duplicate keys, so its strings replace the previous
                // language's.
                Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
                // Subscribers get the code as passed in, not the en-US replacement, so an unknown
                // code reaches ProductService unchanged.
                LanguageChangedHandler?.Invoke(value);
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// 只由页面修改
        /// </summary>
        public object CurrentItem
        {
            get
            {
                // The first read picks the entry whose code equals Language exactly; with no match
                // the field stays null, and the next read searches again.
                if (_currentItem == null)
                {
                    _currentItem = LanguageList.FirstOrDefault(item => item.RegionCode.Equals(Language));
                }
                return _currentItem;
            }
            set
            {
                // A string tag only changes the selection. A LanguageModel from the page also sets
                // Language, which applies its dictionary. Any other value keeps the selection but
                // still raises the notification.
                if (value is string tag)
                {
                    _currentItem = LanguageList.FirstOrDefault(item => item.RegionCode.Equals(tag));
                }
                else if (value is LanguageModel languageModel)
                {
                    // The Language setter may reassign the selection by code; the line after then
                    // stores the model the page chose.
                    Language = languageModel.RegionCode;
                    _currentItem = languageModel;
                }
                OnPropertyChanged();
            }
        }

        private List<LanguageModel> _languageList;
        private string _language;
        private LanguageModel _currentItem;
    }
}
