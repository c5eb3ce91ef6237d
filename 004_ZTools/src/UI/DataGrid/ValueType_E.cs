namespace ZTools.UI.DataGrid
{
    /// <summary>
    /// The kind of value a config table row holds. The config tables of the device families name
    /// the same kinds differently; each other name is an alias of one kind.
    /// </summary>
    public enum ValueType_E
    {
        /// <summary>A whole number between Minimum and Maximum.</summary>
        Int,
        /// <summary>Text of Minimum to Maximum characters.</summary>
        String,
        /// <summary>Hex bytes, Minimum to Maximum of them, typed as two hex digits each.</summary>
        Hex,
        /// <summary>A dotted IPv4 address.</summary>
        NetIP,
        /// <summary>One of the names in ValueList.</summary>
        DropList,
        /// <summary>A value the table edits its own way; any text is accepted.</summary>
        Custom,

        Number = Int, Integer = Int, ezInt = Int, INT = Int, VT_Int = Int,
        ezString = String, STRING = String, VT_String = String,
        HexStr = Hex, HexString = Hex, ByteString = Hex, Bin = Hex, ezHex = Hex, HEX_BYTES = Hex, VT_HexInt = Hex,
        Ip = NetIP, IP = NetIP, Ipv4 = NetIP, Ipv4Address = NetIP, IPAddress = NetIP, ezIp = NetIP, IP_ADDRESS = NetIP, VT_Uint = NetIP,
        List = DropList, ComboList = DropList, Combox = DropList, ComboBox = DropList, Options = DropList, Enum = DropList,
        ezComboBox = DropList, COMBO_STRING_LIST = DropList, VT_DropList = DropList,
        Password = Custom, Text = Custom, ArrayString = Custom, Macro = Custom, MAC = Custom, ezText = Custom,
        ALPHA_NUMERIC_STRING = Custom, VT_BinaryInt = Custom,
        INTEGER = Int, Str = String, HEX = Hex, IPADDR = NetIP, COMBOBOX = DropList, Ptr = Custom, BUTTON = Custom,
    }
}
