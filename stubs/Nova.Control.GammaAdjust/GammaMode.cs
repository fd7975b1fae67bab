// Replacement for the maker's enumeration of Gamma adjustment modes: the brightness tool's adjust
// data only has a field of it (AdjustBrightData.CurGammaAdjustMode); no value of it is used.
namespace Nova.Control.GammaAdjust
{
    /// <summary>
    /// Gamma 调节方式
    /// </summary>
    public enum GammaMode
    {
    }
}
