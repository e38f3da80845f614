/*
 * Defines what an auto-complete box is set up with: a data source asked by keyword or for
 * everything, column descriptions, and triggers that turn a text change or a key press into a
 * TriggerState. A trigger collection asks its members in order, and the first answer other than
 * None wins. So order sets priority when two triggers would fire for the same event.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 自动完成的数据源
    /// </summary>
    public interface IAutoCompleteGetData
    {
        /// <summary>
        /// 按输入的关键字取数据
        /// </summary>
        object GetDataSource(string keyValue);

        /// <summary>
        /// 取全部数据
        /// </summary>
        object GetDataSource();
    }

    /// <summary>
    /// 自动完成列表的一列
    /// </summary>
    public class ColumnEntry
    {
        /// <summary>
        /// Values are fixed at construction. VisibleIndex sets the column's place when the list is
        /// built, and FieldName names the row property shown in it.
        /// </summary>
        public ColumnEntry(string caption, string fieldName, int width, int visibleIndex)
        {
            Caption = caption;
            FieldName = fieldName;
            Width = width;
            VisibleIndex = visibleIndex;
        }

        public string Caption { get; }

        public string FieldName { get; }

        public int Width { get; }

        public int VisibleIndex { get; }
    }

    public class ColumnEntryCollection : Collection<ColumnEntry>
    {
    }

    /// <summary>
    /// 触发后的动作
    /// </summary>
    public enum TriggerState
    {
        /// <summary>
        /// None means no action; the collections treat it as a cue to ask the next trigger.
        /// </summary>
        None,

        /// <summary>
        /// 显示列表
        /// </summary>
        ShowList,

        /// <summary>
        /// 选中并移到下一控件
        /// </summary>
        NextCell,

        /// <summary>
        /// 关闭列表回到输入框
        /// </summary>
        ListToTextBox
    }

    /// <summary>
    /// 自动完成的触发条件
    /// </summary>
    public abstract class AutoCompleteTrigger
    {
        /// <summary>
        /// 文本改变时的动作
        /// </summary>
        public virtual TriggerState OnTextChanged(string text)
        {
            // Both hooks default to None, so a subclass overrides only the event it reacts to.
            return TriggerState.None;
        }

        /// <summary>
        /// 按键时的动作
        /// </summary>
        public virtual TriggerState OnCommandKey(Keys keyData)
        {
            return TriggerState.None;
        }
    }

    /// <summary>
    /// 输入达到长度时显示列表
    /// </summary>
    public class TextLengthTrigger : AutoCompleteTrigger
    {
        private readonly int _length;

        public TextLengthTrigger(int length)
        {
            _length = length;
        }

        public override TriggerState OnTextChanged(string text)
        {
            // Null text counts as empty, and the test is at-least: with length 3, "AB" gives None
            // while "ABC" or "ABCD" gives ShowList. A length of 0 fires on every change, even to
            // empty text.
            return (text ?? "").Length >= _length ? TriggerState.ShowList : TriggerState.None;
        }
    }

    /// <summary>
    /// 快捷键触发
    /// </summary>
    public class ShortCutTrigger : AutoCompleteTrigger
    {
        private readonly Keys _keys;
        private readonly TriggerState _state;

        public ShortCutTrigger(Keys keys, TriggerState state)
        {
            _keys = keys;
            _state = state;
        }

        public override TriggerState OnCommandKey(Keys keyData)
        {
            // Compared with the whole KeyData, modifiers included, so a trigger for Enter does not
            // fire on Shift+Enter.
            return keyData == _keys ? _state : TriggerState.None;
        }
    }

    public class AutoCompleteTriggerCollection : Collection<AutoCompleteTrigger>
    {
        /// <summary>
        /// 第一个有动作的触发条件给出的动作
        /// </summary>
        public TriggerState OnTextChanged(string text)
        {
            // An empty collection, or one where every trigger answers None, yields None.
            foreach (var trigger in this)
            {
                var state = trigger.OnTextChanged(text);
                if (state != TriggerState.None)
                {
                    return state;
                }
            }
            return TriggerState.None;
        }

        public TriggerState OnCommandKey(Keys keyData)
        {
            foreach (var trigger in this)
            {
                var state = trigger.OnCommandKey(keyData);
                if (state != TriggerState.None)
                {
                    return state;
                }
            }
            return TriggerState.None;
        }
    }
}
