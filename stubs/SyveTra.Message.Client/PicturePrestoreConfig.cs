// Replacement for the picture-prestore settings kept in the program configuration (one per key of
// ProgramConfig.PicturePrestoreConfigDict). Only the prestore window, a stand-in, would fill it, so it
// has no member of its own; it is saved and loaded with the program configuration as XML.
namespace SyveTra.Message.Client
{
    /// <summary>
    /// 图片预存配置
    /// </summary>
    public class PicturePrestoreConfig
    {
    }
}
