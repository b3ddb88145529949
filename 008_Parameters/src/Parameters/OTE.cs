namespace Parameters
{
    /// <summary>
    /// Names db_Right builds its XML paths, DataTable filters and SQL from: each right is one
    /// element 权限 (also the table that lists the right IDs) whose children are o_Right's fields.
    /// </summary>
    public static class OTE
    {
        /// <summary>Schema of the rights file, beside the program (AppStartPath + this).</summary>
        public const string RightFileSchema = "Right.xsd";
        /// <summary>Node type for XmlDocument.CreateNode.</summary>
        public const string XmlNodeType_Element = "element";
        public const string 操作表_权限 = "权限";
        public const string 字段_权限ID = "权限ID";
        public const string 字段_X轴 = "按钮坐标_X";
        public const string 字段_Y轴 = "按钮坐标_Y";
        public const string 字段_权限LimitStr = "附加信息";
        /// <summary>XPath predicate around 字段_权限ID: 权限[权限ID='5'].</summary>
        public const string 带有属性的字段ID = "[";
        public const string 带有属性的字段VALUE1 = "='";
        public const string 带有属性的字段VALUE2 = "']";
        public const string 条件前缀 = " where ";
        public const string 条件后缀 = "=";
        public const string 结束符 = "";
        /// <summary>Place of the operator ID in a query template.</summary>
        public const string sOperatorID = "{操作员ID}";
    }
}
