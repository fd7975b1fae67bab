// Replacement for the maker's gradient directions.
namespace Nova.Control.Panel.GradualColorPanel
{
    /// <summary>
    /// 渐变方向
    /// </summary>
    public enum GradualType
    {
        Horizontal,
        Vertical
    }
}
