using System;
using System.Drawing.Drawing2D;
using ZenvoLix;

namespace ZenvoLix.Example
{
    /// <summary>
    /// Prints the points, with their types, and the bounds of the path that SVG path data gives.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            using (GraphicsPath path = SVGDataPathConvertor.CreatePath(string.Join(" ", args)))
            {
                for (int i = 0; i < path.PointCount; i++)
                {
                    byte type = path.PathTypes[i];
                    Console.WriteLine("{0} {1}{2}", path.PathPoints[i], (PathPointType)(type & (byte)PathPointType.PathTypeMask),
                        (type & (byte)PathPointType.CloseSubpath) != 0 ? " CloseSubpath" : "");
                }
                Console.WriteLine("Bounds: {0}", path.GetBounds());
            }
        }
    }
}
