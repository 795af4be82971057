using System.Configuration;

namespace CountdownAnniversary.Properties
{
    /// <summary>
    /// User settings that survive restarts: the view mode of the main list and the skin.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// 主界面是否为正常视图
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IsmainNormlVIew
        {
            get { return (bool)this[nameof(IsmainNormlVIew)]; }
            set { this[nameof(IsmainNormlVIew)] = value; }
        }

        /// <summary>
        /// 皮肤背景图片
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ImageBase64
        {
            get { return (string)this[nameof(ImageBase64)]; }
            set { this[nameof(ImageBase64)] = value; }
        }
    }
}
