// Replacement for the maker's sending-card properties: what the card is and its HDMI settings.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡属性
    /// </summary>
    public class SenderProperty
    {
        /// <summary>公司ID</summary>
        public byte CompanyID { get; set; }

        /// <summary>型号ID</summary>
        public ushort ModalID { get; set; }

        /// <summary>HDMI音频控制</summary>
        public byte AudioControl { get; set; }

        /// <summary>DVI选择</summary>
        public byte DviSelect { get; set; }

        /// <summary>HD使能类型</summary>
        public byte HDEnable { get; set; }

        /// <summary>场频</summary>
        public int FieldRate { get; set; }
    }
}
