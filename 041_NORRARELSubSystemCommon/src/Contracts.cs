/*
 * The small contracts and delegates the classes of this part implement and raise: the binding
 * settings of ControlInput, the label printers of PrintFactory, the validation results, the
 * scale's weight callback, the working folder of ProcessHelper and the kinds of Accessor.
 */
using System.Drawing;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 控件绑定属性
    /// </summary>
    public interface IBindProperties
    {
    }

    /// <summary>
    /// 面单打印
    /// </summary>
    public interface IPrinter
    {
        void Print(View_OrderInfo orderInfo, Graphics g, int scaleWidth, int scaleHeight, bool isUseLogo);
    }

    /// <summary>
    /// 业务校验结果
    /// </summary>
    public interface IValidateResult
    {
    }

    /// <summary>
    /// 电子秤重量变化
    /// </summary>
    public delegate void BalanceChange(decimal weight);

    /// <summary>
    /// 工作目录类型
    /// </summary>
    public enum WorkingPath
    {
        StartingPath,
        FilePath,
    }

    /// <summary>
    /// 访问器类型
    /// </summary>
    public enum AccessorType
    {
        Property,
        Field,
    }
}
