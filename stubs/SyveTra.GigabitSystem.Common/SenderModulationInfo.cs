// Replacement for the maker's modulation setting of one sending card.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡调制方式
    /// </summary>
    public class SenderModulationInfo
    {
        /// <summary>发送卡序号</summary>
        public byte SenderIndex { get; set; }

        /// <summary>调制方式（寄存器值）</summary>
        public byte ModulationType { get; set; }
    }
}
