/*
 * Fills the drawing area with a solid color, giving it a curved bottom edge: straight sides stop
 * 50 units above the bottom and a quadratic curve joins them.
 */
using Microsoft.Maui.Graphics;
namespace LifeCertificateApp.BusinessLogic
{
    public class CurvedHeaderDrawable : IDrawable
    {
        public void Draw(ICanvas canvas, RectF dirtyRect)
        {
            float width = dirtyRect.Width;
            float height = dirtyRect.Height;

            canvas.FillColor = Color.FromArgb("#4CAF50"); // Primary color

            PathF path = new PathF();
            path.MoveTo(0, 0);
            path.LineTo(0, height - 50);
            // The control point sits 40 below the area, so the curve's midpoint lands at height
            // minus 5; for example, height 200 puts the corners at 150 and the lowest point at
            // 195.
            path.QuadTo(width / 2, height + 40, width, height - 50);
            path.LineTo(width, 0);
            path.Close();

            canvas.FillPath(path);
        }
    }
}
