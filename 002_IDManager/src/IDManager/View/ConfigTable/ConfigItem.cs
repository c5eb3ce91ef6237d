/*
 * Describes one entry in a configuration table and checks user input against it. A ConfigItem
 * holds a display name, an enum key, an optional ValueRange that governs validation, a free Tag,
 * and an optional list of sub-items. ConfigItemHelper is a set of static factories that each
 * return a new ConfigItem whose Range is preset for one kind of input: a drop list, an IP address,
 * hex text, plain text, an integer or a port. Callers then pass the entered text to IsValidValue,
 * which defers to the Range and, on failure, builds a Chinese hint based on the range's ValueType.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using IDManager.Common;
using ZTools.UI.DataGrid;

namespace IDManager.View.ConfigTable
{
    /// <summary>
    /// 配置项
    /// </summary>
    public class ConfigItem
    {
        /// <summary>
        /// 配置项的名字.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 配置项的枚举值.
        /// </summary>
        public ConfigItem_E ConfigItem_E { get; set; }

        /// <summary>
        /// 值的范围.
        /// </summary>
        public ValueRange Range { get; set; }

        /// <summary>
        /// 保存任意数据.
        /// </summary>
        public object Tag;

        /// <summary>
        /// 子Item 列表.
        /// </summary>
        public List<ConfigItem> SubItems { get; set; }

        /// <summary>
        /// 是分组的标题.
        /// </summary>
        public bool IsGroupTitle => SubItems != null && SubItems.Count > 0;

        /// <summary>
        /// Range defaults to null, which makes the item accept any value in both IsValidValue
        /// overloads.
        /// </summary>
        public ConfigItem(string name, ConfigItem_E item_E, ValueRange range = null)
        {
            Name = name;
            ConfigItem_E = item_E;
            Range = range;
        }

        /// <summary>
        /// Lets the factories below fill properties through object initializers.
        /// </summary>
        public ConfigItem() { }

        /// <summary>
        /// 检查值是否有效.
        /// </summary>
        public bool IsValidValue(string value)
        {
            // With no Range there is nothing to check, so every string, including null or empty,
            // counts as valid.
            if (Range == null) return true;
            return Range.IsValidValue(value);
        }

        /// <summary>
        /// 检查数值是否有效.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool IsValidValue(string value, out string errMsg)
        {
            // The out parameter is assigned up front so every path sets it; it stays null whenever
            // the value is accepted.
            errMsg = null;
            if (Range == null)
            {
                return true;
            }
            else
            {
                // Validity comes entirely from ValueRange; this method only adds the message text.
                bool hr = Range.IsValidValue(value);
                if (!hr)
                {
                    // The hint depends on the range type and quotes the range's own bounds, so it
                    // always matches the limits that were applied.
                    switch (Range.ValueType)
                    {
                        case ValueType_E.Int:
                            errMsg = string.Format("请输入{0}到{1}之间的整数", Range.Minimum, Range.Maximum);
                            break;
                        case ValueType_E.String:
                            errMsg = string.Format("请输入{0}到{1}个字符", Range.Minimum, Range.Maximum);
                            break;
                        case ValueType_E.Hex:
                            // Hex bounds are multiplied by two in the message, as two hex
                            // characters per unit. For example, Minimum 4 and Maximum 8 are shown
                            // as 4*2=8 to 8*2=16 hex characters.
                            errMsg = string.Format("请输入{0}到{1}个十六进制字符", Range.Minimum * 2, Range.Maximum * 2);
                            break;
                        case ValueType_E.NetIP:
                            errMsg = "请输入正确的IP地址";
                            break;
                        default:
                            errMsg = "请输入正确的参数值";
                            break;
                    }
                }
                // Returns the ValueRange result unchanged; errMsg is only filled when this is
                // false.
                return hr;
            }
        }
    }

    /// <summary>
    /// Each factory creates a new ConfigItem on every call, so items never share a Range instance.
    /// </summary>
    class ConfigItemHelper
    {
        /// <summary>
        /// 创建一个配置项. 用于创建组标题
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="name">条目名称</param>
        /// <returns></returns>
        public static ConfigItem CreateGroupItem(ConfigItem_E configItem_E, string name)
        {
            // No Range and no SubItems are set, so IsGroupTitle stays false until the caller
            // assigns a non-empty SubItems list.
            return new ConfigItem() { ConfigItem_E = configItem_E, Name = name, };
        }

        /// <summary>
        /// 禁用/启用
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="title">条目名称</param>
        /// <returns></returns>
        public static ConfigItem EnableDisable(ConfigItem_E configItem_E, string title)
        {

            // The labels follow the configured language: "en" gives English text, and any other
            // value gives the Chinese labels. In both cases disable maps to 0 and enable maps to
            // 1.
            if (AppConfig.Instance.Lan == "en")
            {
                return new ConfigItem()
                {
                    ConfigItem_E = configItem_E,
                    Name = title,
                    Range = new ValueRange()
                    {
                        ValueType = ValueType_E.DropList,
                        ValueList = new List<ValueRange.DropListValue>
                        (new[] { new ValueRange.DropListValue("Disable", 0)
                            , new ValueRange.DropListValue("Enable", 1) })
                    },
                };
            }
            else
            {
                return new ConfigItem()
                {
                    ConfigItem_E = configItem_E,
                    Name = title,
                    Range = new ValueRange()
                    {
                        ValueType = ValueType_E.DropList,
                        ValueList = new List<ValueRange.DropListValue>
                        (new[] { new ValueRange.DropListValue("禁用", 0)
                            , new ValueRange.DropListValue("启用", 1) })
                    },
                };
            }
        }

        /// <summary>
        /// 创建下拉列表框.
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="title">条目名称</param>
        /// <param name="items">下拉列表值, 如INIT,ST7789V</param>
        /// <param name="startIndex">下拉列表值, 如INIT,ST7789V 对应的Index</param>
        /// <returns></returns>
        public static ConfigItem ComboBoxList(ConfigItem_E configItem_E, string title, string[] items, int startIndex = 0)
        {
            // Each item gets consecutive values in array order, starting at startIndex. For
            // example, items {"A","B","C"} with startIndex 1 give A=1, B=2, C=3.
            List<ValueRange.DropListValue> list = new List<ValueRange.DropListValue>();
            var index = startIndex;
            foreach (var item in items)
            {
                // The post-increment pairs the current item with index and then advances it. An
                // empty items array produces an empty drop list.
                list.Add(new ValueRange.DropListValue(item, index++));
            }
            return new ConfigItem()
            {
                ConfigItem_E = configItem_E,
                Name = title,
                Range = new ValueRange()
                {
                    ValueType = ValueType_E.DropList,
                    ValueList = list,
                },
            };
        }

        /// <summary>
        /// 创建下拉列表框.
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="title">条目名称</param>
        /// <param name="items">下拉列表值, 如INIT,ST7789V</param>
        /// <param name="values">下拉列表值, 如INIT,ST7789V 对应的values</param>
        /// <returns></returns>
        public static ConfigItem ComboBoxList(ConfigItem_E configItem_E, string title, string[] items, int[] values)
        {
            // The length check only raises Debug.Assert, which has no effect in release builds. If
            // values is shorter than items, values[index] throws IndexOutOfRangeException. If it
            // is longer, the extra values are ignored.
            if (items.Length != values.Length)
                System.Diagnostics.Debug.Assert(false, "Params not match.");

            List<ValueRange.DropListValue> list = new List<ValueRange.DropListValue>();
            var index = 0;
            foreach (var item in items)
            {
                // Items and values are paired by position. For example, items {"X","Y"} with
                // values {5,9} give X=5 and Y=9.
                list.Add(new ValueRange.DropListValue(item, values[index++]));
            }
            return new ConfigItem()
            {
                ConfigItem_E = configItem_E,
                Name = title,
                Range = new ValueRange()
                {
                    ValueType = ValueType_E.DropList,
                    ValueList = list,
                },
            };
        }

        /// <summary>
        /// 创建IP控件.
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="title">条目名称</param>
        /// <returns></returns>
        public static ConfigItem CreateIPCtrl(ConfigItem_E configItem_E, string title)
        {
            // No Minimum or Maximum is set; checking the address format is left to ValueRange for
            // the NetIP type.
            return new ConfigItem() {
                ConfigItem_E = configItem_E,
                Name = title,
                Range = new ValueRange() { ValueType = ValueType_E.NetIP, },
            };
        }


        /// <summary>
        /// 创建16进制输入控件.
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="title">条目名称</param>
        /// <param name="minLen">数据的最小长度</param>
        /// <param name="maxLen">数据的长度</param>
        /// <returns></returns>
        public static ConfigItem CreateHexCtrl(ConfigItem_E configItem_E, string title, int minLen, int maxLen)
        {
            // minLen and maxLen are stored as given; the error message in IsValidValue doubles
            // them when it reports the allowed number of hex characters.
            return new ConfigItem()
            {
                ConfigItem_E = configItem_E,
                Name = title,
                Range = new ValueRange() { ValueType = ValueType_E.Hex, Minimum = minLen, Maximum = maxLen },
            };
        }

        /// <summary>
        /// 创建字符输入控件.
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="title">条目名称</param>
        /// <param name="minLen">数据的最小长度</param>
        /// <param name="maxLen">数据的长度</param>
        /// <returns></returns>
        public static ConfigItem CreateString(ConfigItem_E configItem_E, string title, int minLen, int maxLen)
        {
            // The bounds are used as the character count range in the String error message, for
            // example "between minLen and maxLen characters".
            return new ConfigItem()
            {
                ConfigItem_E = configItem_E,
                Name = title,
                Range = new ValueRange() { ValueType = ValueType_E.String, Minimum = minLen, Maximum = maxLen },
            };
        }

        /// <summary>
        /// 创建整数控件
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="title"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static ConfigItem CreateIntCtrl(ConfigItem_E configItem_E, string title, int min, int max)
        {
            // min and max go straight into the range and appear unchanged in the Int error
            // message.
            return new ConfigItem()
            {
                ConfigItem_E = configItem_E,
                Name = title,
                Range = new ValueRange() { ValueType = ValueType_E.Int, Minimum = min, Maximum = max },
            };
        }

        /// <summary>
        /// 创建UDP/TCP端口控件 
        /// </summary>
        /// <param name="configItem_E"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static ConfigItem CreatePortCtrl(ConfigItem_E configItem_E, string title)
        {
            // A port is an integer item limited to 1 through 65535, so 0 and anything above 65535
            // are rejected.
            return CreateIntCtrl(configItem_E, title, 1, 65535);
        }



    }
}
