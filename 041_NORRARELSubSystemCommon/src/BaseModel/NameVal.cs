/*
 * A display name paired with its value, both plain strings.
 */
namespace NORRAREL.SubSystem.Common.BaseModel
{
    /// <summary>
    /// 名称与值：单选组、下拉框的数据项
    /// </summary>
    public class NameVal
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
