using System;

namespace TalriVo.Models
{
    /// <summary>
    /// 请求数据
    /// </summary>
    public class RequestData
    {
        /// <summary>
        /// 要调用的模型名称
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 调用动作
        /// 分为：
        /// a1-插入
        /// a2-插入或更新
        /// a3-更新
        /// u1-选择
        /// u2-查询
        /// i1-删除
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// 数据体
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 扩展数据体
        /// </summary>
        public object Extend { get; set; }
    }
}
