/*
 * Backs the skin picker. It loads the built-in backgrounds from an embedded JSON resource, keeps
 * the chosen one as Base64 in ImageBase64, and lets the user pick a local image instead.
 * LoadedCommand fills the list and preselects the first background for a new entry.
 * CustomSkinCommand accepts a file only when it is at least 330 by 586 pixels. SkinCommand passes
 * the current choice to whatever SkinBackgroundChange the view assigned.
 */
using CountdownAnniversary.Model;
using CountdownAnniversary.Properties;
using CountdownAnniversary.Utils;
using CountdownAnniversary.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace CountdownAnniversary.ViewModel
{
    internal class SkinViewModel:ViewModelBase
    {

        public delegate void OkAnniversaryHandler(Anniversary e);
        /// <summary>
        /// Window hosting this view model, set by the code that opens it.
        /// </summary>
        public Window CurrentWindow { get; set; }
        /// <summary>
        /// 是否是修改
        /// </summary>
        private bool isModify;
        /// <summary>
        /// When true, Loaded leaves ImageBase64 as the caller set it instead of picking the first
        /// skin.
        /// </summary>
        public bool IsModify
        {
            get { return isModify; }
            set { isModify = value; RaisePropertyChanged(); }
        }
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
        /// 变换皮肤背景
        /// </summary>
        public Action<string> SkinBackgroundChange { get; set; }
        /// <summary>
        /// 加载图片命令
        /// </summary>
        public RelayCommand LoadedCommand { get; private set; }
        /// <summary>
        /// 选择皮肤命令
        /// </summary>
        public RelayCommand SkinCommand { get; private set; }
        /// <summary>
        /// 自定义皮肤
        /// </summary>
        public RelayCommand<ListBox> CustomSkinCommand { get; private set; }
        /// <summary>
        /// 皮肤列表
        /// </summary>
        public ObservableCollection<string> ImageBase64s { get; private set; } = new Lazy<ObservableCollection<string>>().Value;

        public SkinViewModel()
        {
            LoadedCommand = new RelayCommand(Loaded);
            SkinCommand = new RelayCommand(Skin);
            CustomSkinCommand = new RelayCommand<ListBox>(CustomSkin);
        }
        /// <summary>
        /// 自定义皮肤
        /// </summary>
        /// <param name="listBox"></param>
        private void CustomSkin(ListBox listBox)
        {
            // Allows one file, and the filter lists the extensions ImageToBase64 recognises.
            OpenFileDialog openFileDialog = new OpenFileDialog() { Filter = "Image File|*.jpg;*.png;*.gif;*.jpeg;*.bmp", Multiselect = false };
            // Reads the nullable dialog result; Cancel gives false and nothing changes.
            if (openFileDialog.ShowDialog().Value)
            {
                // The using block disposes the bitmap once its Base64 copy is taken.
                using (Bitmap bitmap = new Bitmap(openFileDialog.FileName))
                {
                    var commonFactor = GetLargestCommonDivisor(bitmap.Width, bitmap.Height);
                    // Both sides must reach the minimum: 1080 by 1920 passes, while 320 by 1000
                    // fails on width and shows the size prompt.
                    if (bitmap.Width >= 330 && bitmap.Height >= 586)
                    {
                        // Clears the list selection so no built-in skin appears chosen next to the
                        // custom one.
                        listBox.SelectedItem = null;
                        ImageBase64 = bitmap.ImageToBase64(openFileDialog.FileName);
                        return;
                    }
                    else
                    {
                        // Prompt text comes from the language dictionary key NotMatchSize; an
                        // unknown key gives an empty message.
                        PromptInfoWindow promptInfoWindow = new PromptInfoWindow(LanguageHelper.GetValue("NotMatchSize"));
                        promptInfoWindow.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// 皮肤选择
        /// </summary>
        private void Skin()
        {
            // SkinBackgroundChange must be assigned before this command runs, since it is invoked
            // directly.
            SkinBackgroundChange.Invoke(ImageBase64);
        }
        /// <summary>
        /// 加载
        /// </summary>
        private void Loaded()
        {
            // Embedded UTF-8 JSON of image entries; only each entry's Base64 field is used.
            var imageEntities = JsonConvert.DeserializeObject<IEnumerable<ImageEntity>>(Encoding.UTF8.GetString(Resources.SkinBackground));
            foreach (ImageEntity ie in imageEntities.ToList())
            {
                ImageBase64s.Add(ie.Base64);
            }
            // Editing keeps the existing background, while a new entry starts on the first skin;
            // First throws if the resource list is empty.
            if (!IsModify)
            {
                ImageBase64 = ImageBase64s.First();
            }
        }
        /// <summary>
        /// 获取两个数的最大公因数
        /// </summary>
        /// <param name="n1"></param>
        /// <param name="n2"></param>
        /// <returns></returns>
        private int GetLargestCommonDivisor(int n1, int n2)
        {
            // Euclid's method: the pair becomes (smaller, remainder) until the remainder is zero.
            // For 330 and 586: 586 % 330 = 256, 330 % 256 = 74, 256 % 74 = 34, 74 % 34 = 6, 34 % 6
            // = 4, 6 % 4 = 2, 4 % 2 = 0, giving 2. If either number is zero, the other is
            // returned.
            var max = n1 > n2 ? n1 : n2;
            var min = n1 < n2 ? n1 : n2;
            while (min != 0)
            {
                var temp = max % min;
                max = min;
                min = temp;
            }
            return max;
        }
    }
}
