/*
 * Converts one column's values between database form and a property's type, using ValueType,
 * DefaultValue and the read and write formats of the ColumnAttribute. FromDataBase turns null or
 * DBNull into DefaultValue and applies ReadFormat in two cases. It then returns values that
 * already fit, converts enums through their underlying type, and uses Convert.ChangeType for
 * everything else. ToDataBase turns null into DBNull and applies WriteFormat only to IFormattable
 * values. FieldName, Property and FieldIndex are not read by these methods.
 */
using System;
using System.Reflection;

namespace MyORM
{
    /// <summary>
    /// 绑定字段信息: 一个属性与数据表字段的对应关系
    /// </summary>
    public class FieldBindInfo
    {
        public string FieldName = null;
        public ColumnAttribute Attribute = null;
        public PropertyInfo Property = null;
        public Type ValueType = null;
        public object DefaultValue = null;
        public int FieldIndex = -1;

        /// <summary>
        /// 把数据库读出的字段值转换为属性的类型, DBNull 返回 DefaultValue
        /// </summary>
        public object FromDataBase(object value)
        {
            if (value == null || DBNull.Value.Equals(value))
            {
                return DefaultValue;
            }
            // Nullable types are unwrapped, so an int? property still gets an int conversion. For
            // example, long 5 becomes int 5.
            Type type = Nullable.GetUnderlyingType(ValueType) ?? ValueType;
            string format = Attribute == null ? null : Attribute.ReadFormat;
            if (format != null)
            {
                // A formattable database value read into a string property is formatted with
                // ReadFormat, so decimal 3.5 with "0.00" gives "3.50". Text read into a DateTime
                // is parsed exactly with that format and the current culture, and text that does
                // not match throws FormatException. Other type combinations ignore the format.
                if (type == typeof(string) && value is IFormattable)
                {
                    return ((IFormattable)value).ToString(format, null);
                }
                if (type == typeof(DateTime) && value is string)
                {
                    return DateTime.ParseExact((string)value, format, null);
                }
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type.IsEnum)
            {
                // The value is converted to the enum's underlying type first. A database long 2
                // for an int-based enum becomes int 2 and then the enum value 2, whether or not a
                // member is defined for it.
                return Enum.ToObject(type, Convert.ChangeType(value, Enum.GetUnderlyingType(type)));
            }
            return Convert.ChangeType(value, type);
        }

        /// <summary>
        /// 把属性值转换为数据库参数值, null 返回 DBNull
        /// </summary>
        public object ToDataBase(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            string format = Attribute == null ? null : Attribute.WriteFormat;
            // With a WriteFormat, formattable values are stored as formatted strings, while other
            // values pass through unchanged.
            if (format != null && value is IFormattable)
            {
                return ((IFormattable)value).ToString(format, null);
            }
            return value;
        }
    }
}
