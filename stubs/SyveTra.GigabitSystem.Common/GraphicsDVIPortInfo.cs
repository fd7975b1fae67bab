// Replacement for the maker's graphics-output description: the size of the picture the sending
// cards take and how many DVI ports it is split over.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 显卡DVI输出信息
    /// </summary>
    public class GraphicsDVIPortInfo
    {
        public ushort GraphicsWidth { get; set; }

        public ushort GraphicsHeight { get; set; }

        public int DviPortCols { get; set; }

        public int DviPortRows { get; set; }
    }
}
