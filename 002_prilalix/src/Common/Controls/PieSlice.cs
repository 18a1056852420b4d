/*
 * Draws a pie wedge as a Path whose geometry is rebuilt from scratch whenever any of its four
 * dependency properties changes. Angles map to points on a circle centred at (Radius, Radius). The
 * wedge is a closed figure that runs from the centre out to the rim at the start angle and then
 * along an arc to the end angle. Closing the figure draws the second straight edge back to the
 * centre.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// A pie wedge of the given Radius from StartAngle to EndAngle (degrees, clockwise from 12
    /// o'clock), used as a progress pie; StrokeThicknessValue insets the wedge so its outline stays
    /// inside the 2 * Radius square.
    /// </summary>
    public class PieSlice : Path
    {
        public static readonly DependencyProperty RadiusProperty =
            DependencyProperty.Register("Radius", typeof(double), typeof(PieSlice), new PropertyMetadata(0d, OnShapeChanged));

        public static readonly DependencyProperty StartAngleProperty =
            DependencyProperty.Register("StartAngle", typeof(double), typeof(PieSlice), new PropertyMetadata(0d, OnShapeChanged));

        public static readonly DependencyProperty EndAngleProperty =
            DependencyProperty.Register("EndAngle", typeof(double), typeof(PieSlice), new PropertyMetadata(0d, OnShapeChanged));

        public static readonly DependencyProperty StrokeThicknessValueProperty =
            DependencyProperty.Register("StrokeThicknessValue", typeof(double), typeof(PieSlice), new PropertyMetadata(0d, OnShapeChanged));

        public double Radius
        {
            get { return (double)GetValue(RadiusProperty); }
            set { SetValue(RadiusProperty, value); }
        }

        public double StartAngle
        {
            get { return (double)GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }

        public double EndAngle
        {
            get { return (double)GetValue(EndAngleProperty); }
            set { SetValue(EndAngleProperty, value); }
        }

        public double StrokeThicknessValue
        {
            get { return (double)GetValue(StrokeThicknessValueProperty); }
            set { SetValue(StrokeThicknessValueProperty, value); }
        }

        /// <summary>
        /// All four properties share this callback, so setting several of them rebuilds the
        /// geometry once per property.
        /// </summary>
        private static void OnShapeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((PieSlice)d).UpdatePath();
        }

        /// <summary>
        /// Converts degrees, measured clockwise from the top, into a point at the given distance
        /// from the centre. With Radius 50 and radius 48, angle 90 gives (98, 50) and angle 0 gives
        /// (50, 2); the centre always comes from Radius, not from the inset radius.
        /// </summary>
        private Point PointAt(double angle, double radius)
        {
            double rad = angle * Math.PI / 180;
            return new Point(Radius + radius * Math.Sin(rad), Radius - radius * Math.Cos(rad));
        }

        private void UpdatePath()
        {
            // Copies the thickness onto the stroke, so the drawn outline and the inset computed
            // below always agree.
            this.StrokeThickness = StrokeThicknessValue;
            // Half of the stroke falls outside the geometry, so the arc is pulled in by half the
            // thickness; Radius 50 with thickness 4 gives 48. The result is clamped at zero when
            // the stroke is thicker than the diameter.
            double radius = Math.Max(0, Radius - StrokeThicknessValue / 2);
            double sweep = EndAngle - StartAngle;
            // By default the figure holds only the centre point, so a zero radius or a zero sweep
            // leaves an empty wedge.
            var figure = new PathFigure { IsClosed = true, StartPoint = new Point(Radius, Radius) };
            if (radius > 0 && sweep != 0)
            {
                // A full circle cannot be one arc, so 360 degrees is drawn as two halves.
                if (Math.Abs(sweep) >= 360)
                {
                    // A full circle starts on the rim instead of the centre, so no radius line is
                    // drawn across it.
                    figure.StartPoint = PointAt(StartAngle, radius);
                    figure.Segments.Add(new ArcSegment { Point = PointAt(StartAngle + 180, radius), Size = new Size(radius, radius), SweepDirection = SweepDirection.Clockwise });
                    figure.Segments.Add(new ArcSegment { Point = PointAt(StartAngle + 360, radius), Size = new Size(radius, radius), SweepDirection = SweepDirection.Clockwise });
                }
                else
                {
                    // Straight edge from the centre to the rim at the start angle.
                    figure.Segments.Add(new LineSegment { Point = PointAt(StartAngle, radius) });
                    // IsLargeArc selects the longer of the two possible arcs; start 0 and end 270
                    // give a sweep of 270, a large arc drawn clockwise, and a negative sweep is
                    // drawn counterclockwise.
                    figure.Segments.Add(new ArcSegment
                    {
                        Point = PointAt(EndAngle, radius),
                        Size = new Size(radius, radius),
                        IsLargeArc = Math.Abs(sweep) > 180,
                        SweepDirection = sweep > 0 ? SweepDirection.Clockwise : SweepDirection.Counterclockwise,
                    });
                }
            }
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            // Assigning a new geometry replaces the old one instead of modifying it.
            this.Data = geometry;
        }
    }
}
