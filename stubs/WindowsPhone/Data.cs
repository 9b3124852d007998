// Stand-in for the Windows Phone 8 platform (System.Windows.Data), not the app.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Controls;

namespace System.Windows.Data
{
	public enum BindingMode { OneWay = 1, TwoWay = 3 }

	public interface IValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}

	/// <summary>
	/// Reads a dotted path from Source or the target's DataContext into a target property, following
	/// INotifyPropertyChanged and dependency property changes on every step; TwoWay writes back.
	/// </summary>
	public class Binding
	{
		FrameworkElement target;
		DependencyProperty targetProperty;
		readonly List<Action> unhooks = new List<Action>();
		bool updating;
		bool applied;

		public Binding() { }
		public Binding(string path) { Path = new PropertyPath(path); }

		public PropertyPath Path { get; set; }
		public BindingMode Mode { get; set; } = BindingMode.OneWay;
		public IValueConverter Converter { get; set; }
		public object ConverterParameter { get; set; }
		public object Source { get; set; }

		internal void Attach(FrameworkElement element, DependencyProperty dp)
		{
			target = element;
			targetProperty = dp;
			if (Mode == BindingMode.TwoWay && element is TextBox box && dp == TextBox.TextProperty)
			{
				// As in Silverlight, a text box updates its source when it loses the focus.
				box.LostFocus += (s, e) => WriteBack(box.Text);
			}
			else if (Mode == BindingMode.TwoWay)
			{
				element.ValueChanged += (d, e) =>
				{
					if (e.Property == targetProperty && !updating)
					{
						WriteBack(e.NewValue);
					}
				};
			}
			Refresh();
		}

		object Root => Source ?? target.DataContext;

		/// <summary>Re-reads a binding that depends on the element's place (its DataContext).</summary>
		internal void RefreshIfInherited()
		{
			if (Source == null)
			{
				Refresh();
			}
		}
		string[] Steps => string.IsNullOrEmpty(Path?.Path) ? new string[0] : Path.Path.Split('.');

		/// <summary>Re-reads the source (also after the target's DataContext changes).</summary>
		internal void Refresh()
		{
			foreach (var u in unhooks)
			{
				u();
			}
			unhooks.Clear();
			object v = Root;
			bool found = v != null;
			foreach (var step in Steps)
			{
				if (v == null)
				{
					found = false;
					break;
				}
				Hook(v, step);
				v = Read(v, step, out found);
				if (!found)
				{
					break;
				}
			}
			object value;
			if (found)
			{
				value = Converter == null ? v : Converter.Convert(v, targetProperty.PropertyType, ConverterParameter, CultureInfo.CurrentCulture);
				applied = true;
			}
			else if (applied)
			{
				// The path can't be read (no DataContext yet, or a null on the way): no conversion;
				// once a value was shown, the property's default.
				value = targetProperty.Metadata.DefaultValue;
			}
			else
			{
				return;
			}
			updating = true;
			try
			{
				target.SetValue(targetProperty, Coerce(value, targetProperty.PropertyType));
			}
			finally
			{
				updating = false;
			}
		}

		void Hook(object source, string step)
		{
			if (source is INotifyPropertyChanged npc)
			{
				PropertyChangedEventHandler h = (s, e) =>
				{
					if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == step)
					{
						Refresh();
					}
				};
				npc.PropertyChanged += h;
				unhooks.Add(() => npc.PropertyChanged -= h);
			}
			if (source is DependencyObject d)
			{
				Action<DependencyObject, DependencyPropertyChangedEventArgs> h = (s, e) =>
				{
					if (e.Property.Name == step)
					{
						Refresh();
					}
				};
				d.ValueChanged += h;
				unhooks.Add(() => d.ValueChanged -= h);
			}
		}

		/// <summary>A step may name a static property too, read through the instance (as the generated resource class's strings are).</summary>
		static object Read(object source, string step, out bool found)
		{
			PropertyInfo p = source.GetType().GetProperty(step, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			found = p != null;
			return p?.GetValue(source);
		}

		void WriteBack(object value)
		{
			var steps = Steps;
			object v = Root;
			for (int i = 0; i < steps.Length - 1 && v != null; i++)
			{
				v = Read(v, steps[i], out _);
			}
			PropertyInfo p = v == null || steps.Length == 0 ? null : v.GetType().GetProperty(steps[steps.Length - 1]);
			if (p == null || !p.CanWrite)
			{
				return;
			}
			if (Converter != null)
			{
				value = Converter.ConvertBack(value, p.PropertyType, ConverterParameter, CultureInfo.CurrentCulture);
			}
			p.SetValue(v, Coerce(value, p.PropertyType));
		}

		/// <summary>Plain conversions a binding does between source and target types.</summary>
		static object Coerce(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
			{
				return value == null && type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : value;
			}
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			if (t == typeof(string))
			{
				return value.ToString();
			}
			if (t == typeof(Media.ImageSource) && (value is string || value is Uri))
			{
				return new Media.Imaging.BitmapImage(value as Uri ?? new Uri((string)value, UriKind.RelativeOrAbsolute));
			}
			if (t.IsEnum && value is string s)
			{
				return Enum.Parse(t, s);
			}
			try
			{
				return System.Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
			}
			catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
			{
				// As in Silverlight, a value the binding cannot convert shows as the default.
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			}
		}
	}
}
