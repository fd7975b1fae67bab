// Replacement for the maker's virtual-pixel modes of the sending card: the value is the byte of
// the virtual-mode register (see the register layout in TGProtocolParser.cs). The values rise in
// the order of the mode list in UC_GlobalSetting, which lists them by Enum.GetValues.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 虚拟方式
    /// </summary>
    public enum VirtualModeType : byte
    {
        /// <summary>不虚拟</summary>
        None = 0x00,

        /// <summary>3灯虚拟</summary>
        ThreeVirtual = 0x81,

        /// <summary>4灯虚拟模式一</summary>
        FourTypeOne = 0x82,

        /// <summary>4灯虚拟模式二</summary>
        FourTypeTwo = 0x83,

        /// <summary>未知（寄存器中不是上面的值）</summary>
        VirtualModeUnknown = 0xFF
    }
}
