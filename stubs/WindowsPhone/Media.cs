// Stand-in for the Windows Phone 8 platform (System.Windows.Media and Media.Imaging), not the app.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Windows.Media
{
	public enum Stretch { None, Fill, Uniform, UniformToFill }

	public struct Color
	{
		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }
		public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
		public static bool operator ==(Color color1, Color color2) => color1.Equals(color2);
		public static bool operator !=(Color color1, Color color2) => !color1.Equals(color2);
		public override bool Equals(object o) => o is Color c && c.A == A && c.R == R && c.G == G && c.B == B;
		public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;
	}

	/// <summary>The named colours the app and its XAML use.</summary>
	public static class Colors
	{
		public static Color Black => Color.FromArgb(255, 0, 0, 0);
		public static Color Gray => Color.FromArgb(255, 128, 128, 128);
		public static Color Transparent => Color.FromArgb(0, 255, 255, 255);
	}

	public class Brush : DependencyObject { }

	public class SolidColorBrush : Brush
	{
		public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(SolidColorBrush), null);
		public SolidColorBrush() { }
		public SolidColorBrush(Color color) { Color = color; }
		public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
	}

	public class ImageSource : DependencyObject { }

	public class Geometry : DependencyObject { }

	public sealed class RectangleGeometry : Geometry
	{
		public Rect Rect { get; set; }
	}

	/// <summary>
	/// This stub's body is empty. The platform's EllipseGeometry carries Center, RadiusX and
	/// RadiusY.
	/// </summary>
	public sealed class EllipseGeometry : Geometry { }

	public class Transform : DependencyObject { }

	public sealed class TransformCollection : Collection<Transform> { }

	public sealed class TransformGroup : Transform
	{
		public TransformCollection Children { get; } = new TransformCollection();
	}

	public sealed class TranslateTransform : Transform
	{
		/// <summary>
		/// Only Y is kept here, while the platform's TranslateTransform also has X. That is enough
		/// for the keyboard shift that FocusManager applies to the root frame.
		/// </summary>
		public static readonly DependencyProperty YProperty = DependencyProperty.Register("Y", typeof(double), typeof(TranslateTransform), null);
		public double Y { get => (double)GetValue(YProperty); set => SetValue(YProperty, value); }
	}

	public sealed class CompositeTransform : Transform
	{
		public static readonly DependencyProperty ScaleXProperty = DependencyProperty.Register("ScaleX", typeof(double), typeof(CompositeTransform), new PropertyMetadata(1.0));
		public static readonly DependencyProperty ScaleYProperty = DependencyProperty.Register("ScaleY", typeof(double), typeof(CompositeTransform), new PropertyMetadata(1.0));
		public static readonly DependencyProperty TranslateXProperty = DependencyProperty.Register("TranslateX", typeof(double), typeof(CompositeTransform), null);
		public static readonly DependencyProperty TranslateYProperty = DependencyProperty.Register("TranslateY", typeof(double), typeof(CompositeTransform), null);
		public double ScaleX { get => (double)GetValue(ScaleXProperty); set => SetValue(ScaleXProperty, value); }
		public double ScaleY { get => (double)GetValue(ScaleYProperty); set => SetValue(ScaleYProperty, value); }
		public double TranslateX { get => (double)GetValue(TranslateXProperty); set => SetValue(TranslateXProperty, value); }
		public double TranslateY { get => (double)GetValue(TranslateYProperty); set => SetValue(TranslateYProperty, value); }
	}

	public static class VisualTreeHelper
	{
		public static int GetChildrenCount(DependencyObject reference) => (reference as UIElement)?.VisualChildren.Count() ?? 0;
		public static DependencyObject GetChild(DependencyObject reference, int childIndex) => ((UIElement)reference).VisualChildren.ElementAt(childIndex);
	}
}

namespace System.Windows.Media.Imaging
{
	public sealed class BitmapImage : ImageSource
	{
		public BitmapImage(Uri uriSource) { UriSource = uriSource; }
		public Uri UriSource { get; }
		public override string ToString() => UriSource.OriginalString;
	}
}
