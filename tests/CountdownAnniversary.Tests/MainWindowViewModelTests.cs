/*
 * Tests MainWindowViewModel against the real database, user settings and embedded resources: the
 * order and content of the loaded event list, the default skin, the saved view mode and the
 * IsReceive toggle. The tests share DBContextService.Instance and Settings.Default, so each one
 * first sets the state it reads.
 */
using CountdownAnniversary.Model;
using CountdownAnniversary.Properties;
using CountdownAnniversary.SqlLiteModel;
using CountdownAnniversary.ViewModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace CountdownAnniversary.Tests
{
    public class MainWindowViewModelTests
    {
        [Fact]
        [Trait("Category", "Database")]
        public void LoadedListsSavedEventsNewestFirstThenBuiltInOnes()
        {
            var details = DBContextService.Instance.AnniversaryDetails;
            // Removing every saved row makes the expected list depend only on the two rows added
            // below.
            details.RemoveRange(details.ToList());
            details.Add(new AnniversaryDetail { Guid = "older", Name = "Wedding", Date = "2020/05/20", Describe = "Ours", ImageBase64 = "b2xk", CreatTime = "2024-01-01 08:00:00 0000000" });
            // This row has the later CreatTime and the later Date, so it is expected ahead of the
            // other.
            details.Add(new AnniversaryDetail { Guid = "newer", Name = "Birthday", Date = "2021/03/04", Describe = "Mine", ImageBase64 = "bmV3", CreatTime = "2025-01-01 08:00:00 0000000" });
            DBContextService.Instance.SaveChanges();

            var vm = new MainWindowViewModel();
            vm.LoadedCommand.Execute(null);

            var builtIns = JsonConvert.DeserializeObject<List<BuiltInAnniversary>>(Encoding.UTF8.GetString(Resources.BuiltInAnniversary));
            // Expected order: the two saved rows, newer first, then every built-in event in the
            // order of the resource.
            Assert.Equal(new[] { "newer", "older" }.Concat(builtIns.Select(b => b.Guid)), vm.Anniversaries.Select(a => a.Guid));
            Anniversary newest = vm.Anniversaries[0];
            // A saved row keeps its stored fields and is not marked as built in.
            Assert.Equal(("Birthday", "2021/03/04", "Mine", "bmV3", false), (newest.Name, newest.Date, newest.Describe, newest.ImageBase64, newest.IsBuiltIn));
            // No language is set in the test host, so the built-in events take their en-US texts.
            Anniversary firstBuiltIn = vm.Anniversaries[2];
            Assert.True(firstBuiltIn.IsBuiltIn);
            Assert.Equal(builtIns[0].MultiLanguageDictionary["en-US"].Name, firstBuiltIn.Name);
            Assert.Equal(builtIns[0].MultiLanguageDictionary["en-US"].Describe, firstBuiltIn.Describe);
        }

        [Fact]
        public void EmptySkinSettingTakesTheFirstBuiltInSkinAndSavedOneIsKept()
        {
            Settings.Default.ImageBase64 = "";
            var first = JsonConvert.DeserializeObject<List<ImageEntity>>(Encoding.UTF8.GetString(Resources.SkinBackground))[0].Base64;

            // An empty setting makes the view model take the first built-in skin, and the Reload
            // below shows that it also saves that skin.
            Assert.Equal(first, new MainWindowViewModel().CurrentImageBase64);
            Settings.Default.Reload();
            Assert.Equal(first, Settings.Default.ImageBase64);

            // A saved value is used as it is.
            Settings.Default.ImageBase64 = "c2F2ZWQ=";
            Settings.Default.Save();
            Assert.Equal("c2F2ZWQ=", new MainWindowViewModel().CurrentImageBase64);
        }

        [Fact]
        public void ViewModeIsSavedAndRestored()
        {
            new MainWindowViewModel().SwicthSmallViewCommand.Execute(null);
            // Reload rereads the stored settings, so the next view model sees what was saved, not
            // a value held in memory.
            Settings.Default.Reload();
            Assert.False(new MainWindowViewModel().IsNormalView);

            new MainWindowViewModel().SwicthNormalViewCommand.Execute(null);
            Settings.Default.Reload();
            Assert.True(new MainWindowViewModel().IsNormalView);
        }

        [Fact]
        public void ReceiveCommandTogglesTheList()
        {
            var vm = new MainWindowViewModel();
            // IsReceive starts true, and each run of the command flips it.
            Assert.True(vm.IsReceive);
            vm.IsReceiveCommand.Execute(null);
            Assert.False(vm.IsReceive);
            vm.IsReceiveCommand.Execute(null);
            Assert.True(vm.IsReceive);
        }
    }
}
