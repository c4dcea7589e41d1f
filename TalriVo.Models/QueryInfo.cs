namespace TalriVo.Models {
    /// <summary>
    /// 数据库查询条件
    /// </summary>
    public class QueryInfo
    {
        /// <summary>
        /// 数据大字段查询
        /// 格式：字段名1,字段名2,...
        /// </summary>
        public string key
        {
            set;
            get;
        }

        /// <summary>
        /// 查询页码
        /// 从1开始
        /// </summary>
        public int pageIndex
        {
            // Page numbers start at 1, so page 1 is the first page of records rather than the
            // second.
            get;
            set;
        }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int pageSize
        {
            // Number of records on each page; with pageIndex 3 and pageSize 20, the query starts
            // after the first 40 records.
            get;
            set;
        }
    }
}
