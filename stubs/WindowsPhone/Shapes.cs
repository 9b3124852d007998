// Stand-in for the Windows Phone 8 platform (System.Windows.Shapes), not the app.
using System;
using System.Windows.Media;

namespace System.Windows.Shapes
{
	public abstract class Shape : FrameworkElement
	{
		public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(Shape), null);
		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(Shape), null);
		public Brush Fill { get => (Brush)GetValue(FillProperty); set => SetValue(FillProperty, value); }
		public Brush Stroke { get => (Brush)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }
		/// <summary>
		/// A plain property in this stub, unlike Silverlight, where StrokeThicknessProperty lets
		/// bindings and styles set it.
		/// </summary>
		public double StrokeThickness { get; set; } = 1;
	}

	public sealed class Ellipse : Shape { }

	public sealed class Line : Shape
	{
		public double X1 { get; set; }
		public double Y1 { get; set; }
		public double X2 { get; set; }
		public double Y2 { get; set; }
	}
}
