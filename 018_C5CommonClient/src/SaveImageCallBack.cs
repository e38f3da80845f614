using System.Windows.Forms;

namespace C5.Common.Client
{
    /// <summary>
    /// 截图后的回调
    /// </summary>
    /// <param name="result"></param>
    /// <param name="sender"></param>
    /// <param name="control"></param>
    public delegate void SaveImageCallBack(bool result, object sender, Control control);
}
