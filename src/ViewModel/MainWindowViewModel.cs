/*
 * Backs the main window by holding the anniversary list, the view mode, a receive toggle and the
 * current background image as a Base64 string, and it raises change notifications so the window
 * can bind to them. The constructor wires the commands and makes sure a background exists. If no
 * image is stored yet, it saves the first entry of an embedded JSON image list to the settings.
 * The skin command opens a modal dialog, and that dialog's change event writes the chosen image
 * into both the bound property and the saved settings.
 */
using CountdownAnniversary.Enums;
using CountdownAnniversary.Model;
using CountdownAnniversary.Views;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;

namespace CountdownAnniversary.ViewModel
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region Property
        public ObservableCollection<Anniversary> Anniversaries { get; set; } = new Lazy<ObservableCollection<Anniversary>>().Value;

        private ViewMode anniversaryViewMode;
        private string currentImageBase64;
        private bool isReceive = true;
        /// <summary>
        /// Starts from the saved setting, so the view size chosen in the last session is restored.
        /// </summary>
        private bool isNormalView = Properties.Settings.Default.IsmainNormlVIew;

        #endregion

        #region Command
        public RelayCommand LoadedCommand { get; private set; }
        public RelayCommand SkinBackgroundCommand { get; private set; }
        public RelayCommand SwicthNormalViewCommand { get; private set; }
        public RelayCommand SwicthSmallViewCommand { get; private set; }
        public RelayCommand AddCommand { get; private set; }
        public RelayCommand IsReceiveCommand { get; private set; }

        #endregion

        #region Interface

        public ViewMode AnniversaryViewMode
        {
            get => anniversaryViewMode;
            set
            {
                anniversaryViewMode = value;
                RaisePropertyChanged(nameof(AnniversaryViewMode));
            }
        }
        public bool IsReceive
        {
            get => isReceive;
            set
            {
                isReceive = value;
                RaisePropertyChanged(nameof(IsReceive));
            }
        }
        /// <summary>
        /// The setter saves every change at once, so the choice survives a restart.
        /// </summary>
        public bool IsNormalView
        {
            get => isNormalView;
            set
            {
                isNormalView = value;
                RaisePropertyChanged(nameof(IsNormalView));
                Properties.Settings.Default.IsmainNormlVIew = isNormalView;
                Properties.Settings.Default.Save();
            }
        }
        public string CurrentImageBase64
        {
            get => currentImageBase64;
            set
            {
                currentImageBase64 = value;
                RaisePropertyChanged(nameof(CurrentImageBase64));
            }
        }

        #endregion

        #region Construtor
        public MainWindowViewModel()
        {
            LoadedCommand = new RelayCommand(Loaded);
            SwicthNormalViewCommand = new RelayCommand(SwicthNormalView);
            SwicthSmallViewCommand = new RelayCommand(SwicthSmallView);
            AddCommand = new RelayCommand(Add);
            IsReceiveCommand = new RelayCommand(Receive);
            SkinBackgroundCommand = new RelayCommand(SkinBackgroundView);
            // The embedded resource is parsed only when the stored setting is blank, and later
            // starts reuse the saved string.
            if (Properties.Settings.Default.ImageBase64 == "")
            {
                IEnumerable<ImageEntity> imageEntities = JsonConvert.DeserializeObject<IEnumerable<ImageEntity>>(Encoding.UTF8.GetString(Properties.Resources.SkinBackground));
                var imageList = imageEntities.ToList();
                Properties.Settings.Default.ImageBase64 = imageList[0].Base64;
                Properties.Settings.Default.Save();
            }
            // Assigned through the property rather than the field, so bindings receive the
            // starting image.
            CurrentImageBase64 = Properties.Settings.Default.ImageBase64;

        }
        /// <summary>
        /// Handles the skin dialog's event by updating the bound image first and then saving it, so
        /// the next start loads the same background.
        /// </summary>
        private void skinBackgroundChange(string obj)
        {
            // 更换背景

            CurrentImageBase64 = obj;

            Properties.Settings.Default.ImageBase64 = obj;
            Properties.Settings.Default.Save();
        }
        private void SkinBackgroundView()
        {
            SkinView skinView = new SkinView()
            {
                Owner = Application.Current.MainWindow
            };
            SkinViewModel skinViewModel = skinView.DataContext as SkinViewModel;
            if (skinViewModel != null)
            {
                skinViewModel.CurrentWindow = skinView;
                skinViewModel.IsModify = false;
            }

            // Subscribed before ShowDialog because that call blocks until the dialog closes, and
            // changes made while it is open must reach this view model.
            skinViewModel.SkinBackgroundChange += skinBackgroundChange;

            skinView.ShowDialog();
        }
        /// <summary>
        /// Flips IsReceive through its property, so the change notification fires and bound
        /// controls update.
        /// </summary>
        private void Receive()
        {
            if (IsReceive == true)
            {
                IsReceive = false;
            }
            else
            {
                IsReceive = true;
            }
        }
        #endregion
    }
}
