using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace WPFChart3D {
    /// <summary>
    /// A map's 3D chart: its values as a surface in a WPF Viewport3D with a camera and a light,
    /// hosted in an ElementHost that fills the given WinForms control.
    /// </summary>
    internal class Chart3D {
        private ModelVisual3D _surface = new ModelVisual3D();

        public Chart3D(System.Windows.Forms.Control parent) {
            Model3DGroup lights = new Model3DGroup();
            lights.Children.Add(new AmbientLight(Colors.Gray));
            lights.Children.Add(new DirectionalLight(Colors.White, new Vector3D(-1, 1, -2)));
            Viewport3D view = new Viewport3D();
            // The surface lies in the unit cube; the camera looks at its centre from the front right, above
            view.Camera = new PerspectiveCamera(new Point3D(2.2, -1.4, 2), new Vector3D(-1.7, 1.9, -1.5), new Vector3D(0, 0, 1), 45);
            view.Children.Add(new ModelVisual3D { Content = lights });
            view.Children.Add(_surface);
            parent.Controls.Add(new ElementHost { Dock = System.Windows.Forms.DockStyle.Fill, Child = view });
        }

        /// <summary> Draws values[row, column]: a point a cell, two triangles a square of four neighbours </summary>
        public void Refresh(float[,] values) {
            int rows = values.GetLength(0), columns = values.GetLength(1);
            float min = values.Cast<float>().Min(), range = Math.Max(values.Cast<float>().Max() - min, float.Epsilon);
            Vertex3D[,] points = new Vertex3D[rows, columns];
            for (int r = 0; r < rows; r++) {
                for (int c = 0; c < columns; c++) {
                    // Graded from blue at the lowest value to red at the highest
                    float t = (values[r, c] - min) / range;
                    points[r, c] = new Vertex3D { x = c, y = r, z = values[r, c], color = Color.FromRgb((byte)(255 * t), 0, (byte)(255 * (1 - t))) };
                }
            }

            // One triangle in the unit cube, in the mean colour of its corners
            GeometryModel3D Triangle(params Vertex3D[] corners) {
                MeshGeometry3D mesh = new MeshGeometry3D();
                foreach (Vertex3D v in corners) {
                    mesh.Positions.Add(new Point3D(v.x / Math.Max(columns - 1, 1), v.y / Math.Max(rows - 1, 1), (v.z - min) / range));
                }
                Material material = new DiffuseMaterial(new SolidColorBrush(Color.Multiply(corners[0].color + corners[1].color + corners[2].color, 1f / 3)));
                return new GeometryModel3D(mesh, material) { BackMaterial = material };
            }

            Model3DGroup surface = new Model3DGroup();
            for (int r = 0; r + 1 < rows; r++) {
                for (int c = 0; c + 1 < columns; c++) {
                    surface.Children.Add(Triangle(points[r, c], points[r, c + 1], points[r + 1, c + 1]));
                    surface.Children.Add(Triangle(points[r, c], points[r + 1, c + 1], points[r + 1, c]));
                }
            }
            _surface.Content = surface;
        }
    }
}
