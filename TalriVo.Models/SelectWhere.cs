namespace TalriVo.Models
{
    /// <summary>
    /// 选择值结构
    /// </summary>
    public class SelectWhere
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// 关系运算符
        /// </summary>
        public string Operator { get; set; } = "=";

        /// <summary>
        /// 字段值
        /// </summary>
        public object Value { get; set; }
    }
}
