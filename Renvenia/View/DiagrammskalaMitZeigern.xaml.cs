/*
 * A horizontal scale with six pointers, each described by a text, a brush and a position given as
 * a percentage of the control's width. Each position change and each size change moves the
 * matching pointer element with a TranslateTransform whose X is ActualWidth × position / 100, so
 * the pointers follow resizes. The size handler also clips the layout root to the control's
 * bounds, so pointers shifted past the edges are not drawn outside it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Renvenia.View
{
	public partial class DiagrammskalaMitZeigern : UserControl
	{
		/// <summary>
		/// The six pointers repeat the same trio of properties. Only the position properties have a
		/// change callback, so descriptor and colour changes act only through bindings.
		/// </summary>
		public static readonly DependencyProperty Pfeil1DescriptorProperty =
			DependencyProperty.Register("Pfeil1Descriptor", typeof(string), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(""));

		public static readonly DependencyProperty Pfeil1DescriptorColorProperty =
			DependencyProperty.Register("Pfeil1DescriptorColor", typeof(Brush), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

		/// <summary>
		/// The default of 50 puts the pointer in the middle. The callback runs only when the value
		/// actually changes, never for the default alone, which is why the SizeChanged handler also
		/// applies the positions.
		/// </summary>
		public static readonly DependencyProperty Pfeil1RelativePositionProperty =
			DependencyProperty.Register("Pfeil1RelativePosition", typeof(double), typeof(DiagrammskalaMitZeigern), new PropertyMetadata((double)50, DiagrammskalaMitZeigern.Pfeil1RelativePositionPropertyChanged));

		public static readonly DependencyProperty Pfeil2DescriptorProperty =
			DependencyProperty.Register("Pfeil2Descriptor", typeof(string), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(""));

		public static readonly DependencyProperty Pfeil2DescriptorColorProperty =
			DependencyProperty.Register("Pfeil2DescriptorColor", typeof(Brush), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

		/// <summary>
		/// Same default and callback pattern as pointer 1, moving the Pfeil2 element.
		/// </summary>
		public static readonly DependencyProperty Pfeil2RelativePositionProperty =
			DependencyProperty.Register("Pfeil2RelativePosition", typeof(double), typeof(DiagrammskalaMitZeigern), new PropertyMetadata((double)50, DiagrammskalaMitZeigern.Pfeil2RelativePositionPropertyChanged));

		public static readonly DependencyProperty Pfeil3DescriptorProperty =
			DependencyProperty.Register("Pfeil3Descriptor", typeof(string), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(""));

		public static readonly DependencyProperty Pfeil3DescriptorColorProperty =
			DependencyProperty.Register("Pfeil3DescriptorColor", typeof(Brush), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

		/// <summary>
		/// Same pattern again for Pfeil3, with its own callback so each pointer moves
		/// independently.
		/// </summary>
		public static readonly DependencyProperty Pfeil3RelativePositionProperty =
			DependencyProperty.Register("Pfeil3RelativePosition", typeof(double), typeof(DiagrammskalaMitZeigern), new PropertyMetadata((double)50, DiagrammskalaMitZeigern.Pfeil3RelativePositionPropertyChanged));

		public static readonly DependencyProperty Pfeil4DescriptorProperty =
			DependencyProperty.Register("Pfeil4Descriptor", typeof(string), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(""));

		public static readonly DependencyProperty Pfeil4DescriptorColorProperty =
			DependencyProperty.Register("Pfeil4DescriptorColor", typeof(Brush), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

		public static readonly DependencyProperty Pfeil4RelativePositionProperty =
			DependencyProperty.Register("Pfeil4RelativePosition", typeof(double), typeof(DiagrammskalaMitZeigern), new PropertyMetadata((double)50, DiagrammskalaMitZeigern.Pfeil4RelativePositionPropertyChanged));

		public static readonly DependencyProperty Pfeil5DescriptorProperty =
			DependencyProperty.Register("Pfeil5Descriptor", typeof(string), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(""));

		public static readonly DependencyProperty Pfeil5DescriptorColorProperty =
			DependencyProperty.Register("Pfeil5DescriptorColor", typeof(Brush), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

		public static readonly DependencyProperty Pfeil5RelativePositionProperty =
			DependencyProperty.Register("Pfeil5RelativePosition", typeof(double), typeof(DiagrammskalaMitZeigern), new PropertyMetadata((double)50, DiagrammskalaMitZeigern.Pfeil5RelativePositionPropertyChanged));

		public static readonly DependencyProperty Pfeil6DescriptorProperty =
			DependencyProperty.Register("Pfeil6Descriptor", typeof(string), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(""));

		public static readonly DependencyProperty Pfeil6DescriptorColorProperty =
			DependencyProperty.Register("Pfeil6DescriptorColor", typeof(Brush), typeof(DiagrammskalaMitZeigern), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

		public static readonly DependencyProperty Pfeil6RelativePositionProperty =
			DependencyProperty.Register("Pfeil6RelativePosition", typeof(double), typeof(DiagrammskalaMitZeigern), new PropertyMetadata((double)50, DiagrammskalaMitZeigern.Pfeil6RelativePositionPropertyChanged));

		public DiagrammskalaMitZeigern()
		{
			InitializeComponent();
			// On every size change all six positions are reapplied. A stored percentage becomes a
			// pixel offset only relative to the current ActualWidth, so without this the pointers
			// would stay at offsets computed for the old width.
			this.SizeChanged += new SizeChangedEventHandler((object sender, SizeChangedEventArgs e) =>
			{
				// The callbacks ignore their event argument, so passing a default value is enough
				// to reuse them here.
				Pfeil1RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
				Pfeil2RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
				Pfeil3RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
				Pfeil4RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
				Pfeil5RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
				Pfeil6RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
				// Clipping is redone after the pointers move because the clip rectangle must match
				// the new size.
				setClipping();
			});
		}

		/// <summary>
		/// Builds a new clip rectangle from the top-left corner at the control's current actual
		/// size each time it is called, since the size has just changed.
		/// </summary>
		private void setClipping()
		{
			RectangleGeometry rectangle = new RectangleGeometry();
			rectangle.Rect = new Rect(0, 0, this.ActualWidth, this.ActualHeight);
			// Anything in LayoutRoot that falls outside this rectangle is cut off, for example a
			// pointer translated beyond 100 percent.
			this.LayoutRoot.Clip = rectangle;
		}

		/// <summary>
		/// The descriptor has no callback and no code here reads it, so it only takes effect
		/// through bindings.
		/// </summary>
		public string Pfeil1Descriptor
		{
			get { return (string)GetValue(Pfeil1DescriptorProperty); }
			set { SetValue(Pfeil1DescriptorProperty, value); }
		}

		public Brush Pfeil1DescriptorColor
		{
			get { return (Brush)GetValue(Pfeil1DescriptorColorProperty); }
			set { SetValue(Pfeil1DescriptorColorProperty, value); }
		}

		/// <summary>
		/// The position is a percentage of the width. Values outside 0 to 100 are not clamped, and
		/// they move the pointer past the edges, where the clip hides it.
		/// </summary>
		public double Pfeil1RelativePosition
		{
			get { return (double)GetValue(Pfeil1RelativePositionProperty); }
			set { SetValue(Pfeil1RelativePositionProperty, value); }
		}

		/// <summary>
		/// Turns the percentage into a pixel offset. For ActualWidth 400 and position 25, X = 400 ×
		/// 25 / 100 = 100. Before the first layout pass ActualWidth is 0, so X stays 0 until the
		/// SizeChanged handler reapplies it.
		/// </summary>
		private static void Pfeil1RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			DiagrammskalaMitZeigern diagrammskalaMitZeigern = sender as DiagrammskalaMitZeigern;
			// A fresh transform replaces any earlier one, so the offset is measured from the
			// pointer's layout position and does not add up over repeated changes.
			var transform = new TranslateTransform();
			transform.X = diagrammskalaMitZeigern.ActualWidth * diagrammskalaMitZeigern.Pfeil1RelativePosition / 100;
			diagrammskalaMitZeigern.Pfeil1.RenderTransform = transform;
		}


		public string Pfeil2Descriptor
		{
			get { return (string)GetValue(Pfeil2DescriptorProperty); }
			set { SetValue(Pfeil2DescriptorProperty, value); }
		}

		public Brush Pfeil2DescriptorColor
		{
			get { return (Brush)GetValue(Pfeil2DescriptorColorProperty); }
			set { SetValue(Pfeil2DescriptorColorProperty, value); }
		}

		public double Pfeil2RelativePosition
		{
			get { return (double)GetValue(Pfeil2RelativePositionProperty); }
			set { SetValue(Pfeil2RelativePositionProperty, value); }
		}

		/// <summary>
		/// Same computation for Pfeil2. For example, width 300 and position 50 give X = 150.
		/// </summary>
		private static void Pfeil2RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			DiagrammskalaMitZeigern diagrammskalaMitZeigern = sender as DiagrammskalaMitZeigern;
			var transform = new TranslateTransform();
			transform.X = diagrammskalaMitZeigern.ActualWidth * diagrammskalaMitZeigern.Pfeil2RelativePosition / 100;
			diagrammskalaMitZeigern.Pfeil2.RenderTransform = transform;
		}


		public string Pfeil3Descriptor
		{
			get { return (string)GetValue(Pfeil3DescriptorProperty); }
			set { SetValue(Pfeil3DescriptorProperty, value); }
		}

		public Brush Pfeil3DescriptorColor
		{
			get { return (Brush)GetValue(Pfeil3DescriptorColorProperty); }
			set { SetValue(Pfeil3DescriptorColorProperty, value); }
		}

		public double Pfeil3RelativePosition
		{
			get { return (double)GetValue(Pfeil3RelativePositionProperty); }
			set { SetValue(Pfeil3RelativePositionProperty, value); }
		}
		
		/// <summary>
		/// Same computation for Pfeil3. Position 0 gives X = 0 and leaves the pointer at its layout
		/// position.
		/// </summary>
		private static void Pfeil3RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			DiagrammskalaMitZeigern diagrammskalaMitZeigern = sender as DiagrammskalaMitZeigern;
			var transform = new TranslateTransform();
			transform.X = diagrammskalaMitZeigern.ActualWidth * diagrammskalaMitZeigern.Pfeil3RelativePosition / 100;
			diagrammskalaMitZeigern.Pfeil3.RenderTransform = transform;
		}

		public string Pfeil4Descriptor
		{
			get { return (string)GetValue(Pfeil4DescriptorProperty); }
			set { SetValue(Pfeil4DescriptorProperty, value); }
		}

		public Brush Pfeil4DescriptorColor
		{
			get { return (Brush)GetValue(Pfeil4DescriptorColorProperty); }
			set { SetValue(Pfeil4DescriptorColorProperty, value); }
		}

		public double Pfeil4RelativePosition
		{
			get { return (double)GetValue(Pfeil4RelativePositionProperty); }
			set { SetValue(Pfeil4RelativePositionProperty, value); }
		}

		/// <summary>
		/// Same computation for Pfeil4. Position 100 gives X equal to the full width.
		/// </summary>
		private static void Pfeil4RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			DiagrammskalaMitZeigern diagrammskalaMitZeigern = sender as DiagrammskalaMitZeigern;
			var transform = new TranslateTransform();
			transform.X = diagrammskalaMitZeigern.ActualWidth * diagrammskalaMitZeigern.Pfeil4RelativePosition / 100;
			diagrammskalaMitZeigern.Pfeil4.RenderTransform = transform;
		}


		public string Pfeil5Descriptor
		{
			get { return (string)GetValue(Pfeil5DescriptorProperty); }
			set { SetValue(Pfeil5DescriptorProperty, value); }
		}

		public Brush Pfeil5DescriptorColor
		{
			get { return (Brush)GetValue(Pfeil5DescriptorColorProperty); }
			set { SetValue(Pfeil5DescriptorColorProperty, value); }
		}

		public double Pfeil5RelativePosition
		{
			get { return (double)GetValue(Pfeil5RelativePositionProperty); }
			set { SetValue(Pfeil5RelativePositionProperty, value); }
		}

		/// <summary>
		/// Same computation for Pfeil5. A negative position gives a negative X and shifts the
		/// pointer left.
		/// </summary>
		private static void Pfeil5RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			DiagrammskalaMitZeigern diagrammskalaMitZeigern = sender as DiagrammskalaMitZeigern;
			var transform = new TranslateTransform();
			transform.X = diagrammskalaMitZeigern.ActualWidth * diagrammskalaMitZeigern.Pfeil5RelativePosition / 100;
			diagrammskalaMitZeigern.Pfeil5.RenderTransform = transform;
		}

		public string Pfeil6Descriptor
		{
			get { return (string)GetValue(Pfeil6DescriptorProperty); }
			set { SetValue(Pfeil6DescriptorProperty, value); }
		}

		public Brush Pfeil6DescriptorColor
		{
			get { return (Brush)GetValue(Pfeil6DescriptorColorProperty); }
			set { SetValue(Pfeil6DescriptorColorProperty, value); }
		}

		public double Pfeil6RelativePosition
		{
			get { return (double)GetValue(Pfeil6RelativePositionProperty); }
			set { SetValue(Pfeil6RelativePositionProperty, value); }
		}

		/// <summary>
		/// Same computation for the sixth pointer, which is the last one the SizeChanged handler
		/// refreshes before clipping.
		/// </summary>
		private static void Pfeil6RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			DiagrammskalaMitZeigern diagrammskalaMitZeigern = sender as DiagrammskalaMitZeigern;
			var transform = new TranslateTransform();
			transform.X = diagrammskalaMitZeigern.ActualWidth * diagrammskalaMitZeigern.Pfeil6RelativePosition / 100;
			// Only the horizontal offset is set, so the pointer keeps its vertical layout
			// position.
			diagrammskalaMitZeigern.Pfeil6.RenderTransform = transform;
		}
	}
}
