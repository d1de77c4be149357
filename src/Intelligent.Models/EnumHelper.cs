/*
 * Turns an enum type into int-keyed lookup tables, or a single value into a label, by reflection
 * over the enum's fields. The tables hold either each field's name or the text of its
 * DescriptionAttribute. The description lookups swallow per-member errors, but a non-enum type or
 * duplicate values still throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Intelligent.Models
{
    public class EnumHelper
    {
        /// <summary>
        /// 获取枚举成员
        /// </summary>
        /// <param name="typeParam"></param>
        /// <returns></returns>
        public static Dictionary<int, string> EnumToFieldDictionary(Type typeParam)
        {
            Dictionary<int, string> dc = new Dictionary<int, string>();

            // Unboxing each value to int works only for enums with an int underlying type. A
            // second member with the same value makes Add throw ArgumentException.
            foreach (int code in Enum.GetValues(typeParam))
            {
                var value = Enum.GetName(typeParam, code); 
                dc.Add(code, value);
            }

            return dc;
        }

        /// <summary>
        /// 转为描述,无异常
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static Dictionary<int, string> GetDescriptionDictionary<T>()
            where T : struct
        {
            Type type = typeof(T);
            Dictionary<int, string> dc = new Dictionary<int, string>();

            // Enum.GetValues sits outside the try, so a T that is a struct but not an enum still
            // throws ArgumentException here.
            foreach (int code in Enum.GetValues(type))
            { 
                var description = string.Empty;
                try
                {
                    FieldInfo fd = type.GetField(Enum.GetName(type, code));
                    // Both continue statements skip the Add below, so a member without a field or
                    // without a DescriptionAttribute is left out of the dictionary rather than
                    // mapped to an empty string. Only a caught exception stores an empty
                    // description.
                    if (fd == null)
                        continue;

                    DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(fd, typeof(DescriptionAttribute));
                    if (attribute == null)
                        continue;

                    description = attribute.Description;
                }
                catch
                { }
                dc.Add(code, description);
            }

            return dc;
        }

        /// <summary>
        /// 枚举变量获得描述,无异常
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public static string GetDescription<T>(T request)
            where T : struct
        {
            try
            {
                Type type = request.GetType();
                // ToString yields the member name for a defined value. An undefined one such as 50
                // formats as "50", GetField finds no field, and an empty string comes back.
                FieldInfo fd = type.GetField(request.ToString());
                if (fd == null)
                {
                    return string.Empty;
                }
                DescriptionAttribute attribute = (DescriptionAttribute)
Attribute.GetCustomAttribute(fd, typeof(DescriptionAttribute));
                if (attribute != null)
                {
                    return attribute.Description;
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
