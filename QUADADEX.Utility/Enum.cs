/*
 * Reads DescriptionAttribute, ClassNameAttribute and AssemblyNameAttribute by reflection, either
 * from one enum member or from the enum type itself. It fills WinForms ComboBox and WebForms
 * DropDownList controls with an enum's descriptions, and maps a ComboBox selection back to a
 * member by matching description text. It can also instantiate a class named by attributes on a
 * member. All control helpers rely on Enum.GetValues order, which is sorted by underlying value,
 * so item positions line up with member positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI.WebControls;
using System.Collections;

namespace QUADADEX.Utility
{
    /// <summary>
    /// 下拉列表项
    /// </summary>
    public class DDLItem
    {
        #region CDN
        /// <summary>
        /// 显示值
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 保存值
        /// </summary>
        public string Value { get; set; }
        #endregion
    }
    /// <summary>
    /// 枚举扩展类
    /// </summary>
    public static class EnumHelper
    {
        #region 获取描述
        /// <summary>
        /// 获取描述
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isTop">是否作用于整个类</param>
        /// <returns></returns>
        public static string GetDescription(this Enum value, bool isTop = false)
        {
            // With isTop the attribute is read from the enum type itself; otherwise it is read
            // from the field of the matching member.
            Type t = value.GetType();
            DescriptionAttribute attribute = null;
            if (isTop)
            {
                attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(t, typeof(DescriptionAttribute));
            }
            else
            {
                // GetName returns null for a value that is not a defined member, such as a
                // combined flags value or a cast integer with no member. In that case no attribute
                // is read and the result is empty.
                string key = Enum.GetName(t, value);
                if (key != null)
                {
                    FieldInfo field = t.GetField(key);
                    if (field != null)
                    {
                        attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute), false) as DescriptionAttribute;
                    }
                }
            }
            // A missing attribute and an empty Description both give string.Empty, never null.
            if (attribute != null && !string.IsNullOrEmpty(attribute.Description))
                return attribute.Description;

            return string.Empty;
        }
        #endregion

        #region BindEnum
        /// <summary>
        /// 绑定枚举
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="cbb">ComboBox控件</param>
        public static void BindEnum<TEnum>(this ComboBox cbb) where TEnum : struct
        {
            // Items are added in Enum.GetValues order, so item index i corresponds to the i-th
            // member. GetEnumValue and SetEnumValue depend on that order.
            cbb.Items.Clear();
            Array arrayEntity = Enum.GetValues(typeof(TEnum));
            foreach (TEnum t in arrayEntity)
            {
                Enum value = t as Enum;

                // A member without a description adds an empty item.
                cbb.Items.Add(value.GetDescription());
            }
            // Setting SelectedIndex to 0 requires at least one item, so the enum must have a
            // member.
            cbb.SelectedIndex = 0;
        }
        /// <summary>
        /// 绑定枚举
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="ddl">DropDownList控件</param>
        public static void BindEnum<TEnum>(this DropDownList ddl) where TEnum : struct
        {
            ddl.Items.Clear();
            Array arrayEntity = Enum.GetValues(typeof(TEnum));
            List<DDLItem> cbbItems = new List<DDLItem>();
            foreach (TEnum t in arrayEntity)
            {
                Enum value = t as Enum;
                cbbItems.Add(new DDLItem()
                {
                    Text = value.GetDescription(),
                    Value = t.ToString()
                });

                // Each ListItem shows the description and stores the member name from t.ToString()
                // as its value.
                ddl.Items.Add(new ListItem(value.GetDescription(), t.ToString()));
            }
            ddl.SelectedIndex = 0;
        }
        #endregion

        #region 获取组合列表值
        /// <summary>
        /// 获取组合列表值(同下同名方法和枚举不一样)
        /// 同名方法是通过下标获取枚举
        /// 该方法是通过组合文本获取枚举
        /// </summary>
        /// <typeparam name="TEnum">枚举</typeparam>
        /// <param name="cbb"></param>
        /// <param name="defaultValue">当没有找到匹配内容时返回默认值</param>        
        /// <returns>返回枚举</returns>
        public static TEnum GetEnumValue<TEnum>(this ComboBox cbb, TEnum defaultValue) where TEnum : struct
        {
            // Returns the first member, in GetValues order, whose description equals the selected
            // item's text, so members sharing a description all resolve to the lowest-valued one.
            // No match returns defaultValue, and a null SelectedItem throws.
            int i = 0;
            Array arrayEntity = Enum.GetValues(typeof(TEnum));
            foreach (TEnum t in arrayEntity)
            {
                Enum value = t as Enum;
                if (cbb.SelectedItem.ToString() == value.GetDescription())
                    return t;
                i++;
            }
            return defaultValue;
        }
        /// <summary>
        /// 设置组合列表值(描述是同一个的属性拥有相同的下标)
        /// </summary>
        /// <typeparam name="TEnum">枚举</typeparam>
        /// <param name="cbb"></param>
        /// <param name="Value">要选中的枚举值</param>
        public static void SetEnumValue<TEnum>(this ComboBox cbb, TEnum Value) where TEnum : struct
        {
            // Sets SelectedIndex to the position of the matching member in GetValues order, which
            // is the item index BindEnum produced. The loop never stops early, so the last match
            // wins, and a value with no match leaves the selection unchanged.
            int i = 0;
            Array arrayEntity = Enum.GetValues(typeof(TEnum));
            foreach (TEnum t in arrayEntity)
            {
                if (Comparer<TEnum>.Default.Compare(Value, t) == 0)
                {
                    cbb.SelectedIndex = i;
                }
                i++;
            }
        }
        #endregion

        #region 获取类名
        /// <summary>
        /// 获取类名
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isTop">是否作用于整个类</param>
        /// <returns></returns>
        public static string GetClassName(this Enum value, bool isTop = false)
        {
            // Same lookup as GetDescription, applied to ClassNameAttribute. AllowMultiple is true
            // on that attribute, but Attribute.GetCustomAttribute throws AmbiguousMatchException
            // when more than one instance is applied.
            Type t = value.GetType();
            ClassNameAttribute attribute = null;
            if (isTop)
            {
                attribute = (ClassNameAttribute)Attribute.GetCustomAttribute(t, typeof(ClassNameAttribute));
            }
            else
            {
                string key = Enum.GetName(t, value);
                if (key != null)
                {
                    FieldInfo field = t.GetField(key);
                    if (field != null)
                    {
                        attribute = Attribute.GetCustomAttribute(field, typeof(ClassNameAttribute), false) as ClassNameAttribute;
                    }
                }
            }
            if (attribute != null && !string.IsNullOrEmpty(attribute.ClassName))
                return attribute.ClassName;

            return string.Empty;
        }
        #endregion

        #region 获取程序集名称
        /// <summary>
        /// 获取程序集名称
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isTop">是否作用于整个类</param>
        /// <returns></returns>
        public static string GetAssemblyName(this Enum value, bool isTop = false)
        {
            // Same lookup as GetClassName, for AssemblyNameAttribute, with the same
            // single-instance requirement.
            Type t = value.GetType();
            AssemblyNameAttribute attribute = null;
            if (isTop)
            {
                attribute = (AssemblyNameAttribute)Attribute.GetCustomAttribute(t, typeof(AssemblyNameAttribute));
            }
            else
            {
                string key = Enum.GetName(t, value);
                if (key != null)
                {
                    FieldInfo field = t.GetField(key);
                    if (field != null)
                    {
                        attribute = Attribute.GetCustomAttribute(field, typeof(AssemblyNameAttribute), false) as AssemblyNameAttribute;
                    }
                }
            }
            if (attribute != null && !string.IsNullOrEmpty(attribute.AssemblyName))
                return attribute.AssemblyName;

            return string.Empty;
        }
        #endregion

        #region 根据类名生成对象方法
        /// <summary>
        /// 根据类名生成对象方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T CreateObject<T>(this Enum value) where T : class, new()
        {
            // A member without a class name returns null before any assembly is loaded.
            string className = value.GetClassName();
            if (string.IsNullOrEmpty(className))
                return null;
            // Assembly.Load takes the AssemblyNameAttribute text, and an empty or unknown name
            // throws. CreateInstance needs the namespace-qualified class name and returns null
            // when the type is not found. The final cast throws if the created object is not a T.
            object obj = Assembly.Load(value.GetAssemblyName()).CreateInstance(className);
            return (T)obj;
        }
        #endregion
    }

    #region 用于获取对应的描述和类名
    /// <summary>
    /// 类名注解
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public class ClassNameAttribute : Attribute
    {
        #region 字段
        /// <summary>
        /// Type name that CreateObject later passes to Assembly.CreateInstance.
        /// </summary>
        private readonly string _ClassName;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ClassName"></param>
        public ClassNameAttribute(string ClassName)
        {
            _ClassName = ClassName;
        }
        #endregion

        #region ClassName
        /// <summary>
        /// ClassName
        /// </summary>
        public string ClassName
        {
            get { return _ClassName; }
        }
        #endregion
    }

    /// <summary>
    /// 程序集名注解
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public class AssemblyNameAttribute : Attribute
    {
        #region 字段
        /// <summary>
        /// Assembly name that CreateObject later passes to Assembly.Load.
        /// </summary>
        private readonly string _AssemblyName;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AssemblyName"></param>
        public AssemblyNameAttribute(string AssemblyName)
        {
            _AssemblyName = AssemblyName;
        }
        #endregion

        #region AssemblyName
        /// <summary>
        /// AssemblyName
        /// </summary>
        public string AssemblyName
        {
            get { return _AssemblyName; }
        }
        #endregion
    }
    #endregion
}
