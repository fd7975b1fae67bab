// Replacement for the maker's result of an accessor's read or write; the callers spell success
// three ways, which are one value here.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 读写公共信息的结果
    /// </summary>
    public enum CommonInfoCompeleteResult
    {
        Success = 0,
        Succeed = 0,
        Successful = 0,
        Failed = 1
    }
}
