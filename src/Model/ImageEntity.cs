namespace CountdownAnniversary.Model
{
    /// <summary>
    /// 首推图片实体
    /// </summary>
    public class ImageEntity
    {
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImgUrl { get; set; }

        /// <summary>
        /// 图片标题
        /// </summary>
        public string ImgTitle { get; set; }

        /// <summary>
        /// 视频地址
        /// </summary>
        public string VideoUrl { get; set; }


        /// <summary>
        /// 文件类型
        /// </summary>
        public string Contenttype { get; set; }

        /// <summary>
        /// Only Base64 is read when skins load. It holds the encoded picture that becomes a skin
        /// background.
        /// </summary>
        public string Base64 { get; set; }

        public string FileName { get; set; }


    }
}
