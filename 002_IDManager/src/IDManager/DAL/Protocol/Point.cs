/*
 * Plain mutable pair of integer x and y coordinates with public fields.
 */
namespace IDManager.DAL.Protocol
{
    public class Point
    {
        public int x;
        public int y;

        public Point() { }

    }
}
