// Replacement for the maker's (sending card, port) pair that a screen uses.
namespace Nova.IO.Port
{
    /// <summary>
    /// 显示屏用到的发送卡网口
    /// </summary>
    public class ScreenPortAddrInfo
    {
        public byte SenderIndex { get; set; }

        public byte PortIndex { get; set; }
    }
}
