using CountdownAnniversary.Model;
using GalaSoft.MvvmLight.Command;
using System;

namespace CountdownAnniversary.ViewModel
{
    /// <summary>
    /// Backs the event editor. The picture is chosen as in the skin picker, and OK hands the new
    /// event to OkAnniversaryEvent.
    /// </summary>
    internal class EditDetailViewModel : SkinViewModel
    {
        /// <summary>
        /// 新的纪念日
        /// </summary>
        public Anniversary Anniversary { get; } = new Anniversary();
        /// <summary>
        /// 确定新增
        /// </summary>
        public event OkAnniversaryHandler OkAnniversaryEvent;
        public RelayCommand OkCommand { get; private set; }

        public EditDetailViewModel()
        {
            OkCommand = new RelayCommand(Ok);
        }

        private void Ok()
        {
            Anniversary.Guid = Guid.NewGuid().ToString();
            Anniversary.ImageBase64 = ImageBase64;
            OkAnniversaryEvent.Invoke(Anniversary);
            CurrentWindow.Close();
        }
    }
}
