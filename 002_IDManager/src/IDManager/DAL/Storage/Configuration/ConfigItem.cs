/*
 * Describes one named configuration value: a description, a value type from a small fixed set, and
 * a scope object that has no members.
 */
using System;

namespace IDManager.DAL.Storage.Configuration
{
    class ConfigItem
    {
        public string Name { get; set; }
        public string Description { get; set; }

        public enum ValueType
        {
            Unknown,
            VT_BOOLEAN,
            VT_INT,
            VT_FLOAT,
            VT_DOUBLE,
            VT_STRING,
        }
        public ValueType ItemValueType { get; set; }

        public class ValueScope
        {
        }

        public ValueScope ItemValueScope { get; set; }
    }
}
