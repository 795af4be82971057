/*
 * Supplies the About page: captions in the current language, fixed contact values, the app version
 * and a list of other products. The constructor subscribes to language changes on SettingService
 * and starts two background loads. One builds the caption table and the other reads Products.json,
 * and both add their results later. Caption properties read through GetInformationData, keyed by
 * the cached language code. The language handler renames both the captions and the products
 * already loaded.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Threading.Tasks;
using System.Windows;

namespace CountdownAnniversary.Utils
{
    public class ProductService : BaseService
    {
        /// <summary>
        /// Looks up the caption set by the exact cached code, so zh-CN matches but zh alone does
        /// not.
        /// </summary>
        private TitleModel GetInformationData
        {
            get
            {
                // A language with no caption set falls back to the en-US captions, and before the
                // fill ends there are none.
                if (_companyInformationDictionary.ContainsKey(_language))
                {
                    return _companyInformationDictionary[_language];
                }
                else
                {
                    return _companyInformationDictionary.GetValueOrDefault("en-US");
                }
            }
        }
        public string Developer
        {
            get
            {
                // The null-conditional read gives null while no caption set exists yet, so a
                // binding shows nothing instead of failing; the other caption properties work the
                // same way.
                return GetInformationData?.Developer;
            }
        }

        /// <summary>
        /// Contact values shown beside the captions; unlike the captions, they are the same in
        /// every language.
        /// </summary>
        public string Developer_Value => "Example Software Co., Ltd.";

        public string WebSite
        {
            get
            {
                return GetInformationData?.WebSite;
            }
        }

        public string WebSite_Value => "https://www.products.example/cn";

        public string Email
        {
            get
            {
                return GetInformationData?.Email;
            }
        }

        public string Email_Value => "windows-support@products.example";

        public string Phone
        {
            get
            {
                return GetInformationData?.Phone;
            }
        }

        public string Phone_Value => "+1 555 0100";

        public string AppVersion => "V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public string PrivacyPolicy
        {
            get
            {
                return GetInformationData?.PrivacyPolicy;
            }
        }

        /// <summary>
        /// Only an exact zh-CN picks the Chinese page; every other code, zh-TW included, gets the
        /// English one.
        /// </summary>
        public string PrivacyPolicy_Value => _language == "zh-CN" ? "https://www.products.example/moreapps/privacy_policy/countdownDays/policy_cn.html" : "https://www.products.example/moreapps/privacy_policy/countdownDays/policy_en.html";

        public string UserAgreement
        {
            get
            {
                return GetInformationData?.UserAgreement;
            }
        }
        /// <summary>
        /// Chosen the same way as the privacy policy link, by an exact zh-CN match.
        /// </summary>
        public string UserAgreement_Value => _language == "zh-CN" ? "https://www.products.example/protocol/audioEditor/protocol_cn.html" : "https://www.products.example/protocol/audioEditor/protocol_en.html";


        public string OurProducts
        {
            get
            {
                return GetInformationData?.OurProducts;
            }
        }
        public ObservableCollection<ProductModel> ProductsObservableCollection { get; set; } = new ObservableCollection<ProductModel>();
        /// <summary>
        /// Set here and read again in the constructor after the language handler is attached.
        /// </summary>
        private string _language = SettingService.Instance.Language;
        /// <summary>
        /// Starts empty and is replaced as a whole, never filled in place, when the caption load
        /// ends.
        /// </summary>
        private Dictionary<string, TitleModel> _companyInformationDictionary = new Dictionary<string, TitleModel>();
        public ProductService()
        {
            // Every change to the product list raises a change for the collection property.
            ProductsObservableCollection.CollectionChanged += ProductsObservableCollection_CollectionChanged;
            // The shared SettingService holds this handler, and with it a reference to this
            // service, for as long as the subscription stays.
            SettingService.Instance.LanguageChangedHandler += LanguageChangedEventHandler;
            _language = SettingService.Instance.Language;
            // Both loads run on worker threads, and the constructor returns before either one
            // finishes. The captions are read from an empty dictionary until theirs is done.
            CompanyInformationInitAsync();
            ProductsInitAsync();
        }
        /// <summary>
        /// Declared async void, so the constructor cannot await it, and an exception thrown inside
        /// does not return to the constructor.
        /// </summary>
        private async void CompanyInformationInitAsync()
        {
            // Filled in a local, so the field never holds a half-built dictionary.
            var companyInformationDictionary = new Dictionary<string, TitleModel>();
            await Task.Run(() =>
            {
                // Eleven caption sets keyed by full culture code. TitleModel takes its texts by
                // position: developer, website, email, phone, privacy policy, user agreement, our
                // products. Add throws on a repeated key, so each code appears once.
                companyInformationDictionary.Add("zh-CN", new TitleModel("开发者", "产品官网", "邮箱", "电话", "隐私政策", "用户协议", "我们的产品"));
                companyInformationDictionary.Add("en-US", new TitleModel("Developer", "Product official website", "Mailbox", "Phone", "Privacy Policy", "User Agreement", "Our products"));
                companyInformationDictionary.Add("fr-FR", new TitleModel("Les développeurs", "Site officiel du produit", "Boites aux lettres", "Téléphone", "Politique de confidentialité", "Accord de l'utilisateur", "Nos produits"));
                companyInformationDictionary.Add("de-DE", new TitleModel("Entwickler", "Produkt offizielle Website", "Briefkasten", "Telefon", "Datenschutz-Bestimmungen", "Nutzungsbedingungen", "Unsere Produkte"));
                companyInformationDictionary.Add("vi-VN", new TitleModel("Nhà phát triển", "Trang web chính thức của sản phẩm", "Hộp thư", "Điện thoại", "Chính sách bảo mật", "sự thỏa thuận của người dùng", "Sản phẩm của chúng tôi"));
                companyInformationDictionary.Add("pt-PT", new TitleModel("Desenvolvedores", "Site oficial do produto", "Caixa de correio", "telefone", "Política de Privacidade", "Termo de Acordo do Usuário", "Nossos produtos"));
                companyInformationDictionary.Add("ru-RU", new TitleModel("Разработчики", "Официальный сайт продукта", "Почтовый ящик", "Телефон", "политика конфиденциальности", "Пользовательское Соглашение", "Наши продукты"));
                companyInformationDictionary.Add("ja-JP", new TitleModel("開発者", "製品公式サイト", "メールボックス", "電話", "個人情報保護方針", "ユーザー規約", "当社の製品"));
                companyInformationDictionary.Add("es-ES", new TitleModel("Desarrolladores", "Sitio web oficial del producto", "Buzón", "Teléfono", "Política de privacidad", "Acuerdo del Usuario", "Nuestros productos"));
                companyInformationDictionary.Add("ko-KR", new TitleModel("개발자", "제품 공식 웹 사이트", "사서함", "전화", "개인 정보 정책", "사용자 동의", "우리의 제품"));
                companyInformationDictionary.Add("th-TH", new TitleModel("นักพัฒนา", "เว็บไซต์อย่างเป็นทางการของผลิตภัณฑ์", "ตู้จดหมาย", "โทรศัพท์", "นโยบายความเป็นส่วนตัว", "ข้อตกลงการใช้", "ผลิตภัณฑ์ของเรา"));
            });
            // Back on the UI thread, the filled dictionary replaces the empty one, and every
            // binding reads its caption again.
            _companyInformationDictionary = companyInformationDictionary;
            OnPropertyChanged(string.Empty);
        }
        private async void ProductsInitAsync()
        {
            await Task.Run(() =>
            {
                // Reads Products.json from the application's base folder on a worker thread; the
                // whole file is deserialized before any product is added.
                var products = JsonConvert.DeserializeObject<IEnumerable<ProductModel>>(File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\Products.json"));
                foreach (ProductModel product in products)
                {
                    // Each product uses the language in effect when it is read.
                    string language = SettingService.Instance.Language;
                    // Exact culture code first, otherwise en-US; a product with neither throws
                    // KeyNotFoundException.
                    if (product.MultiLanguageDictionary.ContainsKey(language))
                    {
                        //根据语言选择产品描述                        
                        product.DisplayName = product.MultiLanguageDictionary[language].DisplayName;
                        product.Description = product.MultiLanguageDictionary[language].Description;
                    }
                    else
                    {
                        product.DisplayName = product.MultiLanguageDictionary["en-US"].DisplayName;
                        product.Description = product.MultiLanguageDictionary["en-US"].Description;
                    }
                    // An ObservableCollection bound to the view is changed on the UI thread, so
                    // each add is sent there. Invoke waits for the add to finish, so products
                    // appear in file order.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        ProductsObservableCollection.Add(product);
                    });
                }
            });
        }
        /// <summary>
        /// Raised once per added product, so the view re-reads the list property for each one.
        /// </summary>
        private void ProductsObservableCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("ProductsObservableCollection");
        }
        /// <summary>
        /// Stores the new code for the caption lookups. It then raises a change for each caption
        /// and for both language-dependent links, so bindings read them again.
        /// </summary>
        private void LanguageChangedEventHandler(string region)
        {
            _language = region;
            OnPropertyChanged("Developer");
            OnPropertyChanged("WebSite");
            OnPropertyChanged("Email");
            OnPropertyChanged("Phone");
            OnPropertyChanged("PrivacyPolicy");
            OnPropertyChanged("PrivacyPolicy_Value");
            OnPropertyChanged("UserAgreement");
            OnPropertyChanged("UserAgreement_Value");
            OnPropertyChanged("OurProducts");
            // Products not added yet take the new language in ProductsInitAsync.
            if (ProductsObservableCollection.Count > 0)
            {
                // Uses the same lookup as the first load: the exact code, otherwise en-US. Setting
                // DisplayName and Description raises their own notifications, so the product list
                // updates in place.
                foreach (ProductModel product in ProductsObservableCollection)
                {
                    if (product.MultiLanguageDictionary.ContainsKey(region))
                    {
                        //根据语言选择产品描述                        
                        product.DisplayName = product.MultiLanguageDictionary[region].DisplayName;
                        product.Description = product.MultiLanguageDictionary[region].Description;
                    }
                    else
                    {
                        product.DisplayName = product.MultiLanguageDictionary["en-US"].DisplayName;
                        product.Description = product.MultiLanguageDictionary["en-US"].Description;
                    }
                }
            }
        }
    }
}
