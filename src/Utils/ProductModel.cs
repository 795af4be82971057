/*
 * Describes one product read from the products JSON: its link, its text per language and a Base64
 * thumbnail. The JSON-mapped fields are set once by deserialization. DisplayName and Description
 * are set by ProductService from the chosen language and raise change notifications, so lists
 * update when the language switches.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media.Imaging;

namespace CountdownAnniversary.Utils
{
    public class ProductModel : INotifyPropertyChanged
    {
        [JsonProperty("FieldName")]
        public string FieldName { get; set; }
        [JsonProperty("ProductHyperLink")]
        public string ProductHyperLink { get; set; }
        [JsonProperty("MultiLanguageDictionary")]
        public Dictionary<string, ProductInformationModel> MultiLanguageDictionary { get; set; }
        [JsonProperty("ThumbBase64")]
        public string ThumbBase64 { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        private string _displayName;
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DisplayName)));
            }
        }
        private string _description;
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Description)));
            }
        }

        /// <summary>
        /// Decodes a new image from ThumbBase64 on every read, so each binding pass gets a fresh
        /// bitmap; a blank value gives null.
        /// </summary>
        public BitmapSource ThumbBitmapSource
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ThumbBase64))
                {
                    return null;
                }
                byte[] imageBytes = Convert.FromBase64String(ThumbBase64);
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = new MemoryStream(imageBytes);
                image.EndInit();
                return image;
            }
        }
    }
}
