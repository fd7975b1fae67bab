// Replacement for the maker's source of the calibration coefficients (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 校正系数来源
    /// </summary>
    public enum CoefficientSourceType
    {
        StdCoef_Bottom_Angle
    }
}
