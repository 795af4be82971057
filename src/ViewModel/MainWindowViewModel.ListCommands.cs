/*
 * Part of the main window view model that fills the anniversary list and adds to it. Loaded copies
 * saved rows from the database, then the built-in entries from an embedded JSON resource, into
 * Anniversaries. Add opens the edit dialog and, when the dialog reports a new entry, puts it at
 * the top of the list and saves it. Two methods switch between the normal and small list views
 * through IsNormalView.
 */
using CountdownAnniversary.Model;
using CountdownAnniversary.Properties;
using CountdownAnniversary.SqlLiteModel;
using CountdownAnniversary.Utils;
using CountdownAnniversary.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace CountdownAnniversary.ViewModel
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// 加载
        /// </summary>
        private void Loaded()
        {
            // Saved events come first, newest first, then the built-in ones in the current
            // language, or in en-US when they have no text for it.
            foreach (AnniversaryDetail detail in DBContextService.Instance.AnniversaryDetails.OrderByDescending(a => a.CreatTime))
            {
                // Saved rows are copied field by field and keep IsBuiltIn false.
                Anniversaries.Add(new Anniversary() { Guid = detail.Guid, Name = detail.Name, Date = detail.Date, Describe = detail.Describe, ImageBase64 = detail.ImageBase64 });
            }
            // A null language falls back to en-US; the code must match a dictionary key exactly,
            // so zh alone also falls back.
            string language = SettingService.Instance.Language ?? "en-US";
            // The embedded resource is UTF-8 JSON holding an array of built-in entries.
            var builtIns = JsonConvert.DeserializeObject<IEnumerable<BuiltInAnniversary>>(Encoding.UTF8.GetString(Resources.BuiltInAnniversary));
            foreach (BuiltInAnniversary builtIn in builtIns)
            {
                // A built-in entry with no text for the current code and no en-US text throws
                // KeyNotFoundException.
                AnniversaryInformationModel information = builtIn.MultiLanguageDictionary.ContainsKey(language) ? builtIn.MultiLanguageDictionary[language] : builtIn.MultiLanguageDictionary["en-US"];
                // Built-in entries are marked IsBuiltIn and keep the Guid from the resource.
                Anniversaries.Add(new Anniversary() { Guid = builtIn.Guid, Name = information.Name, Date = builtIn.Date, Describe = information.Describe, ImageBase64 = builtIn.ImageBase64, IsBuiltIn = true });
            }
        }
        /// <summary>
        /// 切换到正常视图
        /// </summary>
        public void SwicthNormalView()
        {
            IsNormalView = true;
        }
        /// <summary>
        /// 切换到小视图
        /// </summary>
        public void SwicthSmallView()
        {
            IsNormalView = false;
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void Add()
        {
            EditDetailView window = new EditDetailView();
            // Owned by the main window, so the dialog stays in front of it.
            window.Owner = App.Current.MainWindow;
            if (window.DataContext is EditDetailViewModel vm)
            {
                vm.CurrentWindow = window;
                // Marks the dialog as creating a new entry, not editing one.
                vm.IsModify = false;
                // Attached to this dialog's view model only, and runs each time that view model
                // raises the event.
                vm.OkAnniversaryEvent += async (anniversary) =>
                {
                    
                    // Index 0 shows the new entry first, matching the newest-first order of
                    // Loaded.
                    Anniversaries.Insert(0, anniversary);
                    // CreatTime keeps its default, the moment this row object is built, so the
                    // entry sorts first on the next load.
                    DBContextService.Instance.AnniversaryDetails.Add(new AnniversaryDetail()
                    {
                        Date = anniversary.Date,
                        Guid = anniversary.Guid,
                        Name = anniversary.Name,
                        ImageBase64 = anniversary.ImageBase64,
                        Describe = anniversary.Describe,
                    });
                    // Writes the new row to SQLite asynchronously after the list already shows it.
                    await DBContextService.Instance.SaveChangesAsync();
                };
            }
            
            // Blocks until the dialog closes.
            window.ShowDialog();
        }
    }
}
