/*
 * Adds DisplayName to any enum value: it looks up the enum field named by the value and returns
 * that field's Description attribute text, or the value's plain name when the field has none.
 */
using System;
using System.ComponentModel;
using System.Reflection;


namespace ExtensionMethods
{
    public static class Extensions
    {
        /// <summary>
        /// enumのDescriptionAttributeを取得する
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string DisplayName(this Enum val)
        {
            FieldInfo field = val.GetType().GetField(val.ToString());
            object[] attr = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attr.Length > 0 ? ((DescriptionAttribute)attr[0]).Description : val.ToString();
        }
    }
}
