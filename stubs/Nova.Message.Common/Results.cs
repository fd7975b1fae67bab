// Replacement for the result codes of the maker's message library (Nova.Message.Common).
// A code is spelled several ways by the callers; each spelling is an alias of one value.

namespace Nova.Message.Common
{
    /// <summary>
    /// 控制器应答码（写入 PackageBase.AckCode 的值）
    /// </summary>
    public enum AckResult : byte
    {
        Success = 0,
        Failed = 1
    }

    /// <summary>
    /// 控制器应答结果
    /// </summary>
    public enum AckResults : byte
    {
        OK = 0,
        Successful = 0,
        Failed = 1
    }

    /// <summary>
    /// 通讯结果
    /// </summary>
    public enum CommResults
    {
        OK = 0,
        SUCCESSFUL = 0,
        AckRight = 0,
        Timeout = 1,
        Failed = 2
    }

    /// <summary>
    /// 封包处理结果
    /// </summary>
    public enum PackageResults
    {
        Success = 0,
        SUCCESS = 0,
        Successful = 0,
        OK = 0,
        Failed = 1
    }
}
