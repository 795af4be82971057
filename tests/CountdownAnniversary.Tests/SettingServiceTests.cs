/*
 * Checks that SettingService builds its language list from LanguageType ordered by member name,
 * with Chinese taking its default name and culture code, and that a culture name set on
 * CurrentItem selects the matching entry.
 */
using CountdownAnniversary.Utils;
using System.Linq;
using Xunit;

namespace CountdownAnniversary.Tests
{
    public class SettingServiceTests
    {
        [Fact]
        public void LanguageListComesFromLanguageTypeInFieldNameOrder()
        {
            var list = SettingService.Instance.LanguageList.ToList();

            Assert.Equal(new[] { "Chinese", "English", "French", "German", "Japanese", "Korean", "Portuguese", "Russian", "Spanish", "Thai", "Vietnamese" }, list.Select(l => l.FieldName));
            Assert.Equal(new[] { "zh-CN", "en-US", "fr-FR", "de-DE", "ja-JP", "ko-KR", "pt-PT", "ru-RU", "es-ES", "th-TH", "vi-VN" }, list.Select(l => l.RegionCode));
            Assert.Equal(("简体中文", (int)LanguageType.Chinese), (list[0].DisplayName, list[0].Val));
            Assert.Equal("English", list[1].DisplayName);
            // A culture name handed to CurrentItem selects its entry, as the Language setter does.
            SettingService.Instance.CurrentItem = "ja-JP";
            // Assert.Same shows that CurrentItem returns the same entry object that LanguageList
            // holds.
            Assert.Same(list[4], SettingService.Instance.CurrentItem);
        }
    }
}
