// Replacement for the maker's double-buffered grid.
using System.Windows.Forms;

namespace Nova.Control.DoubleBufferControl
{
    /// <summary>
    /// 双缓冲表格
    /// </summary>
    public class DoublebufferDataGridView : DataGridView
    {
        public DoublebufferDataGridView()
        {
            DoubleBuffered = true;
        }
    }
}
