// Stand-in for the SqlSugar ORM package, which NuGet does not serve here: only the two mapping
// attributes that TalriVo.Models uses. The server stand-in reads IsPrimaryKey and IsIdentity.
using System;

namespace SqlSugar
{
    /// <summary>
    /// The table a model is stored in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SugarTable : Attribute
    {
        public string TableName { get; }

        public SugarTable(string tableName)
        {
            TableName = tableName;
        }
    }

    /// <summary>
    /// The column a property is stored in, and whether it is the key that the database assigns.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumn : Attribute
    {
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
        public string ColumnName { get; set; }
    }
}
