// Replacement for the maker's choice of a scan board's capability from its parameters.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 按扫描板参数取扫描板能力
    /// </summary>
    public static class ScanBoardCapabilityFactory
    {
        /// <summary>
        /// 取扫描板参数对应的能力
        /// </summary>
        /// <param name="scanBdProp">扫描板参数</param>
        /// <param name="senderProp">发送卡参数（在此布局中不影响扫描板能力）</param>
        public static IScanBoardCapability GetScanBoardCapability(ref ScanBoardProperty scanBdProp, SenderProperty senderProp)
        {
            return new ScanBoardCapability(scanBdProp);
        }

        /// <summary>
        /// The scan board switches OE in units of its data clock, so its shortest OE is one unit
        /// cycle.
        /// </summary>
        private class ScanBoardCapability : IScanBoardCapability
        {
            public ScanBoardCapability(ScanBoardProperty scanBdProp)
            {
                MinimumOE = scanBdProp.DclkUnitCycle;
            }

            public int MinimumOE { get; private set; }
        }
    }
}
