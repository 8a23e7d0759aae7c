using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// The panel that carries the dragged plan image (movePanel) and the mini-map (panelLoc)
    /// while the plan is panned. It is double-buffered, so it does not flicker when it is moved
    /// or refreshed on every mouse move.
    /// </summary>
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            DoubleBuffered = true;
        }
    }
}
