/*
 * Lists the languages a user can pick; each member's Language attribute carries a display name and
 * a culture code, and the list built from it is ordered by member name, not by declared value.
 */
namespace CountdownAnniversary.Utils
{
    /// <summary>
    /// The languages offered in SettingService.LanguageList, one for each caption set of
    /// ProductService.
    /// </summary>
    public enum LanguageType
    {
        /// <summary>
        /// With no arguments here, the settings test expects this entry to read 简体中文 and zh-CN.
        /// </summary>
        [Language]
        Chinese,
        [Language("English", "en-US")]
        English,
        [Language("Français", "fr-FR")]
        French,
        [Language("Deutsch", "de-DE")]
        German,
        [Language("Tiếng Việt", "vi-VN")]
        Vietnamese,
        [Language("Português", "pt-PT")]
        Portuguese,
        [Language("Русский", "ru-RU")]
        Russian,
        [Language("日本語", "ja-JP")]
        Japanese,
        [Language("Español", "es-ES")]
        Spanish,
        [Language("한국어", "ko-KR")]
        Korean,
        [Language("ไทย", "th-TH")]
        Thai
    }
}
