/*
 * Holds one point of a 3D chart: its color, float x, y, z position, two integer fields and a
 * selection flag that starts false.
 */
using System.Windows;
using System.Windows.Media;

namespace WPFChart3D {
    internal class Vertex3D {
        public Color color;
        public float x;
        public float y;
        public float z;
        public int nMinI;
        public int nMaxI;
        public bool selected = false;
    }
}
