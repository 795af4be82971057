/*
 * Declares two user32 functions that show a window and bring it to the front by its handle.
 */
using System.Runtime.InteropServices;

namespace CountdownAnniversary.Utils
{
    /// <summary>
    ///  窗口置顶
    /// </summary>
    public class TopMostTool
    {
        /// <summary>
        /// 设置此窗体为活动窗体
        /// </summary>
        /// <param name="hWnd">要激活的窗口</param>
        /// <param name="cmdShow">指定窗口如何显示。详见，有关说明，请参阅允许值列表中的ShowWindow函数</param>
        /// <returns>如果函数成功，返回值为非零；如果函数失败，返回值为零。</returns>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShowWindowAsync(System.IntPtr hWnd, int cmdShow);



        /// <summary>
        /// Returns nonzero when the window was brought to the foreground and zero when it was not.
        /// </summary>
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]

        public static extern int SetForegroundWindow(System.IntPtr hWnd);
    }
}
