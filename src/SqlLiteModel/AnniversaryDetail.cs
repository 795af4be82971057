/*
 * Defines the row kept in the SQLite table through Entity Framework, keyed by Guid, with the
 * entry's text, date and Base64 image all stored as strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.ModelConfiguration;

namespace CountdownAnniversary.SqlLiteModel
{
    /// <summary>
    /// 列表明细
    /// </summary>
    public class AnniversaryDetail
    {

        /// <summary>
        /// 加载后即ID
        /// </summary>
        [Key]
        public string Guid { get; set; }

        public string Name { get; set; }
        public string Date { get; set; }
        public string Describe { get; set; }
        /// <summary>
        /// CreatTime below defaults to the moment the object is built, as year-month-day
        /// hours:minutes:seconds plus seven fractional digits; that text sorts in time order, so
        /// ordering by it as a string gives newest-first lists.
        /// </summary>
        public string ImageBase64 { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatTime { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fffffff");
    }
}
