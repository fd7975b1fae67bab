// Replacement for the point-detection settings kept in the program configuration (one per key of
// ProgramConfig.PointDetectConfigDict). Only the point-detection window, a stand-in, would fill it,
// so it has no member of its own; it is saved and loaded with the program configuration as XML.
namespace SyveTra.GigabitSystem.CorrectionConfig
{
    /// <summary>
    /// 点检配置
    /// </summary>
    public class PointDetectConfig
    {
    }
}
