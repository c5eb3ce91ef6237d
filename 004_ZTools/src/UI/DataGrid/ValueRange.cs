using System.Collections.Generic;
using System;
using System.Linq;

namespace ZTools.UI.DataGrid
{
    /// <summary>What a config table row accepts: its kind and limits, or the names to pick from.</summary>
    public class ValueRange
    {
        /// <summary>One entry of a drop-down list: the text shown and the value it stands for.</summary>
        public class DropListValue
        {
            public DropListValue(string name, int value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; set; }

            public int Value { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }

        public ValueType_E ValueType { get; set; }

        public int Minimum { get; set; }

        public int Maximum { get; set; }

        public List<DropListValue> ValueList { get; set; }

        /// <summary>Whether the text is a value of this range (see ValueType_E).</summary>
        public bool IsValidValue(string value)
        {
            if (value == null)
                return false;
            switch (ValueType)
            {
                case ValueType_E.Int:
                    int n;
                    return int.TryParse(value.Trim(), out n) && n >= Minimum && n <= Maximum;
                case ValueType_E.String:
                    return value.Length >= Minimum && (Maximum <= 0 || value.Length <= Maximum);
                case ValueType_E.Hex:
                    string hex = value.Replace(" ", "");
                    return hex.Length % 2 == 0 && hex.All(Uri.IsHexDigit)
                        && hex.Length / 2 >= Minimum && hex.Length / 2 <= Maximum;
                case ValueType_E.NetIP:
                    string[] parts = value.Trim().Split('.');
                    return parts.Length == 4 && parts.All(p => p.Length > 0 && p.Length <= 3
                        && p.All(char.IsDigit) && int.Parse(p) <= 255);
                case ValueType_E.DropList:
                    return ValueList == null || ValueList.Exists(v => v.Name == value);
                default:
                    return true;
            }
        }
    }
}
