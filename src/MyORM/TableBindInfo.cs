/*
 * Plain holder linking a table name and its fields to a mapped object type.
 */
using System;

namespace MyORM
{
    public class TableBindInfo
    {
        public string TableName = null;
        public Type ObjectType = null;
        public TableAttribute Attribute = null;
        public FieldBindInfo[] Fields = null;
        public string FieldNameList = null;
    }
}
