/*
 * Holds a mutable pair of float x and y values and renders them as text such as "[XY: 1, 2 ]".
 */
namespace SelsaRio.Forms.ColorMatcher
{
    public class XY
    {
        public float x;
        public float y;
        
        public XY(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return "[XY: " + x + ", " + y + " ]";
        }
    }
}
