/*
 * Finds and loads the XAML resource dictionaries that hold the interface text for each language.
 * The language code is cached in a static field, filled from the current thread's culture the
 * first time it is read. LoadLanguage merges the matching dictionary into the application
 * resources after trimming the code to its primary tag, such as en. GetValue opens a dictionary by
 * the full code and searches it for one key. Both fall back to English files when loading fails.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;

namespace CountdownAnniversary.Utils
{
    public class LanguageHelper
    {
        /// <summary>
        /// Cached culture name; null or blank means it is not read yet, so the getter tries again.
        /// </summary>
        private static string getLanguage;

        public static string Getlanguage
        {
            get
            {
                // The culture is read only while the cache is blank, so later changes to the
                // thread culture are not picked up.
                if (string.IsNullOrWhiteSpace(getLanguage))
                {
                    try
                    {
                        getLanguage = Thread.CurrentThread.CurrentCulture.Name;
                    }
                    catch
                    {
                        // A failed read leaves the cache null, so the next read tries the culture
                        // again.
                        getLanguage = null;
                    }
                }
                return getLanguage;
            }
            private set { getLanguage = value; }
        }
        /// <summary>
        /// 加载语言包
        /// </summary>
        public static void LoadLanguage()
        {
            ResourceDictionary rd = null;
            try
            {
                string language = Getlanguage;
                // A blank code means no culture name was obtained; the file is then named from
                // CurrentCulture, and that name is cached.
                if (string.IsNullOrWhiteSpace(language))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
                    CultureInfo currentCulture = CultureInfo.CurrentCulture;
                    rd = Application.LoadComponent(new Uri("/Language/" + currentCulture.Name + ".xaml", UriKind.Relative)) as ResourceDictionary;
                    Getlanguage = currentCulture.Name;
                }
                else
                {
                    // Keeps only the primary tag, so zh-CN loads /Language/zh.xaml.
                    language = GetLanguage(language);
                    rd = Application.LoadComponent(new Uri("/Language/" + language + ".xaml", UriKind.Relative)) as ResourceDictionary;
                }
            }
            catch
            {

                // Any failure above falls back to the English dictionary.
                rd = Application.LoadComponent(new Uri("/Language/en.xaml", UriKind.Relative)) as ResourceDictionary;
            }
            if (rd != null)
            {
                // Adds without removing earlier dictionaries; for a key defined in more than one,
                // the dictionary added last wins.
                Application.Current.Resources.MergedDictionaries.Add(rd);
            }
        }
        /// <summary>
        /// 根据键获取值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValue(string key)
        {
            // Stays empty when the key is not found.
            string result = string.Empty;
            string language = Getlanguage;
            ResourceDictionary rd = null;
            try
            {
                if (string.IsNullOrWhiteSpace(language))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
                    CultureInfo currentCulture = CultureInfo.CurrentCulture;
                    rd = Application.LoadComponent(new Uri("Language/" + currentCulture.Name + ".xaml", UriKind.Relative)) as ResourceDictionary;
                    Getlanguage = currentCulture.Name;
                }
                else
                {
                    // Uses the full code, so zh-CN opens Language/zh-CN.xaml, whereas LoadLanguage
                    // trims it to zh.
                    rd = Application.LoadComponent(new Uri("Language/" + language + ".xaml", UriKind.Relative)) as ResourceDictionary;
                }
            }
            catch
            {
                // A failed load is only logged; rd stays null and the fallback below takes over.
                Console.WriteLine("找不到对应的语言包" + language);
            }

            //防止抛出异常
            if (rd == null)
            {
                // Falls back to en-US so the key search below has a dictionary to read.
                rd = Application.LoadComponent(new Uri("Language/en-US.xaml", UriKind.Relative)) as ResourceDictionary;
            }
            // Compares each key by its text form and returns the value of the first match.
            foreach (var rdkey in rd.Keys)
            {
                if (rdkey.ToString() == key)
                {
                    result = rd[key].ToString();
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 获取语言代码的主标签
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static string GetLanguage(string lang)
        {
            try
            {
                // Returns the part before the first hyphen: en-US gives en, and a code with no
                // hyphen comes back whole. Only a null code throws here, and it gives en.
                return lang.Split('-')[0];
            }
            catch
            {
                return "en";
            }
        }
    }
}
