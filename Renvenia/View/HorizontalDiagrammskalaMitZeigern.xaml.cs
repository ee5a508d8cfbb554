/*
 * Draws a vertical scale with six pointers, each shifted down by a percentage of the control's
 * current height. Each pointer has a text, a brush and a relative position held in dependency
 * properties. Only the position has a change callback: it builds a new TranslateTransform with Y =
 * ActualHeight * position / 100 and puts it on the matching XAML element Pfeil1 to Pfeil6. The
 * offset depends on ActualHeight, so every size change reruns all six callbacks and then rebuilds
 * the clip rectangle on LayoutRoot.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Renvenia.View
{
    public partial class HorizontalDiagrammskalaMitZeigern : UserControl
    {
        public HorizontalDiagrammskalaMitZeigern()
        {
            InitializeComponent();
            // Reruns the position callbacks on every resize, because their offsets were computed
            // from the old ActualHeight. Passing default event args works because none of the
            // callbacks reads e.
            SizeChanged += (sender, e) =>
            {
                Pfeil1RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
                Pfeil2RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
                Pfeil3RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
                Pfeil4RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
                Pfeil5RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
                Pfeil6RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
                // The clip is rebuilt after the pointers move so it matches the new size.
                setClipping();
            };
        }

        /// <summary>
        /// Clips LayoutRoot to a rectangle from (0,0) to the current ActualWidth by ActualHeight.
        /// Positions are not clamped, so a pointer at 120 on a 200 px high control gets Y = 240 and
        /// is cut off instead of drawing past the control.
        /// </summary>
        private void setClipping()
        {
            RectangleGeometry myClip = new RectangleGeometry();
            myClip.Rect = new Rect(0, 0, ActualWidth, ActualHeight);
            LayoutRoot.Clip = myClip;
        }

        public string Pfeil1Descriptor
        {
            get { return (string)GetValue(Pfeil1DescriptorProperty); }
            set { SetValue(Pfeil1DescriptorProperty, value); }
        }
        /// <summary>
        /// Defaults to an empty string and has no change callback, so setting it runs no code in
        /// this class.
        /// </summary>
        public static readonly DependencyProperty Pfeil1DescriptorProperty = DependencyProperty.Register(
            "Pfeil1Descriptor", typeof(string), typeof(HorizontalDiagrammskalaMitZeigern), new PropertyMetadata(""));

        public Brush Pfeil1DescriptorColor
        {
            get { return (Brush)GetValue(Pfeil1DescriptorColorProperty); }
            set { SetValue(Pfeil1DescriptorColorProperty, value); }
        }
        /// <summary>
        /// The default brush is created once in the metadata, so every instance that leaves this
        /// unset shares the same transparent SolidColorBrush object.
        /// </summary>
        public static readonly DependencyProperty Pfeil1DescriptorColorProperty = DependencyProperty.Register(
            "Pfeil1DescriptorColor", typeof(Brush), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        /// <summary>
        /// A percentage of ActualHeight, not pixels: 0 puts the pointer at its untransformed spot,
        /// 100 moves it down by the full height. Values outside 0 to 100 are accepted unchanged.
        /// </summary>
        public double Pfeil1RelativePosition
        {
            get { return (double)GetValue(Pfeil1RelativePositionProperty); }
            set { SetValue(Pfeil1RelativePositionProperty, value); }
        }
        /// <summary>
        /// The default of 50 places the pointer halfway down, for example Y = 150 on a control 300
        /// px high.
        /// </summary>
        public static readonly DependencyProperty Pfeil1RelativePositionProperty = DependencyProperty.Register(
            "Pfeil1RelativePosition", typeof(double), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(50d, Pfeil1RelativePositionPropertyChanged));
        /// <summary>
        /// Static because WPF calls it through the property metadata with the owning control as
        /// sender. The callback ignores e, which lets the resize handlers call it directly with
        /// default args.
        /// </summary>
        private static void Pfeil1RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            HorizontalDiagrammskalaMitZeigern typedSender = sender as HorizontalDiagrammskalaMitZeigern;
            // A fresh transform is assigned on each call, replacing whatever RenderTransform
            // Pfeil1 had, including one set in XAML.
            TranslateTransform pfeilTransformation = new TranslateTransform();
            // Before the first layout pass ActualHeight is 0, so a position set early gives Y = 0
            // until the SizeChanged handler recomputes it. Example: height 300, position 25 gives
            // Y = 300 * 25 / 100 = 75.
            pfeilTransformation.Y = typedSender.ActualHeight * typedSender.Pfeil1RelativePosition / 100;
            typedSender.Pfeil1.RenderTransform = pfeilTransformation;
        }

        public string Pfeil2Descriptor
        {
            get { return (string)GetValue(Pfeil2DescriptorProperty); }
            set { SetValue(Pfeil2DescriptorProperty, value); }
        }
        /// <summary>
        /// Second pointer's text, with an empty default and no callback, like the first.
        /// </summary>
        public static readonly DependencyProperty Pfeil2DescriptorProperty = DependencyProperty.Register(
            "Pfeil2Descriptor", typeof(string), typeof(HorizontalDiagrammskalaMitZeigern), new PropertyMetadata(""));

        public Brush Pfeil2DescriptorColor
        {
            get { return (Brush)GetValue(Pfeil2DescriptorColorProperty); }
            set { SetValue(Pfeil2DescriptorColorProperty, value); }
        }
        /// <summary>
        /// Shares its default transparent brush across instances, as with pointer 1.
        /// </summary>
        public static readonly DependencyProperty Pfeil2DescriptorColorProperty = DependencyProperty.Register(
            "Pfeil2DescriptorColor", typeof(Brush), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public double Pfeil2RelativePosition
        {
            get { return (double)GetValue(Pfeil2RelativePositionProperty); }
            set { SetValue(Pfeil2RelativePositionProperty, value); }
        }
        /// <summary>
        /// Default 50, a percentage of ActualHeight like the first pointer.
        /// </summary>
        public static readonly DependencyProperty Pfeil2RelativePositionProperty = DependencyProperty.Register(
            "Pfeil2RelativePosition", typeof(double), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(50d, Pfeil2RelativePositionPropertyChanged));
        /// <summary>
        /// Moves Pfeil2 by the same formula as pointer 1. For example, height 400 and position 10
        /// give Y = 40.
        /// </summary>
        private static void Pfeil2RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            HorizontalDiagrammskalaMitZeigern typedSender = sender as HorizontalDiagrammskalaMitZeigern;
            TranslateTransform pfeilTransformation = new TranslateTransform();
            pfeilTransformation.Y = typedSender.ActualHeight * typedSender.Pfeil2RelativePosition / 100;
            typedSender.Pfeil2.RenderTransform = pfeilTransformation;
        }

        public string Pfeil3Descriptor
        {
            get { return (string)GetValue(Pfeil3DescriptorProperty); }
            set { SetValue(Pfeil3DescriptorProperty, value); }
        }
        /// <summary>
        /// Third pointer's text, with no change callback.
        /// </summary>
        public static readonly DependencyProperty Pfeil3DescriptorProperty = DependencyProperty.Register(
            "Pfeil3Descriptor", typeof(string), typeof(HorizontalDiagrammskalaMitZeigern), new PropertyMetadata(""));

        public Brush Pfeil3DescriptorColor
        {
            get { return (Brush)GetValue(Pfeil3DescriptorColorProperty); }
            set { SetValue(Pfeil3DescriptorColorProperty, value); }
        }
        public static readonly DependencyProperty Pfeil3DescriptorColorProperty = DependencyProperty.Register(
            "Pfeil3DescriptorColor", typeof(Brush), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public double Pfeil3RelativePosition
        {
            get { return (double)GetValue(Pfeil3RelativePositionProperty); }
            set { SetValue(Pfeil3RelativePositionProperty, value); }
        }
        /// <summary>
        /// Position of the third pointer, as a percentage with a default of 50.
        /// </summary>
        public static readonly DependencyProperty Pfeil3RelativePositionProperty = DependencyProperty.Register(
            "Pfeil3RelativePosition", typeof(double), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(50d, Pfeil3RelativePositionPropertyChanged));
        /// <summary>
        /// Moves Pfeil3 vertically by ActualHeight * Pfeil3RelativePosition / 100, replacing its
        /// previous transform.
        /// </summary>
        private static void Pfeil3RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            HorizontalDiagrammskalaMitZeigern typedSender = sender as HorizontalDiagrammskalaMitZeigern;
            TranslateTransform pfeilTransformation = new TranslateTransform();
            pfeilTransformation.Y = typedSender.ActualHeight * typedSender.Pfeil3RelativePosition / 100;
            typedSender.Pfeil3.RenderTransform = pfeilTransformation;
        }

        public string Pfeil4Descriptor
        {
            get { return (string)GetValue(Pfeil4DescriptorProperty); }
            set { SetValue(Pfeil4DescriptorProperty, value); }
        }
        /// <summary>
        /// Fourth pointer's text, with an empty default.
        /// </summary>
        public static readonly DependencyProperty Pfeil4DescriptorProperty = DependencyProperty.Register(
            "Pfeil4Descriptor", typeof(string), typeof(HorizontalDiagrammskalaMitZeigern), new PropertyMetadata(""));

        public Brush Pfeil4DescriptorColor
        {
            get { return (Brush)GetValue(Pfeil4DescriptorColorProperty); }
            set { SetValue(Pfeil4DescriptorColorProperty, value); }
        }
        public static readonly DependencyProperty Pfeil4DescriptorColorProperty = DependencyProperty.Register(
            "Pfeil4DescriptorColor", typeof(Brush), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public double Pfeil4RelativePosition
        {
            get { return (double)GetValue(Pfeil4RelativePositionProperty); }
            set { SetValue(Pfeil4RelativePositionProperty, value); }
        }
        /// <summary>
        /// Position of the fourth pointer, as a percentage of height with a default of 50.
        /// </summary>
        public static readonly DependencyProperty Pfeil4RelativePositionProperty = DependencyProperty.Register(
            "Pfeil4RelativePosition", typeof(double), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(50d, Pfeil4RelativePositionPropertyChanged));
        /// <summary>
        /// Moves Pfeil4 and gives Y = 0 while ActualHeight is still 0.
        /// </summary>
        private static void Pfeil4RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            HorizontalDiagrammskalaMitZeigern typedSender = sender as HorizontalDiagrammskalaMitZeigern;
            TranslateTransform pfeilTransformation = new TranslateTransform();
            pfeilTransformation.Y = typedSender.ActualHeight * typedSender.Pfeil4RelativePosition / 100;
            typedSender.Pfeil4.RenderTransform = pfeilTransformation;
        }

        public string Pfeil5Descriptor
        {
            get { return (string)GetValue(Pfeil5DescriptorProperty); }
            set { SetValue(Pfeil5DescriptorProperty, value); }
        }
        /// <summary>
        /// Fifth pointer's text, with no change callback.
        /// </summary>
        public static readonly DependencyProperty Pfeil5DescriptorProperty = DependencyProperty.Register(
            "Pfeil5Descriptor", typeof(string), typeof(HorizontalDiagrammskalaMitZeigern), new PropertyMetadata(""));

        public Brush Pfeil5DescriptorColor
        {
            get { return (Brush)GetValue(Pfeil5DescriptorColorProperty); }
            set { SetValue(Pfeil5DescriptorColorProperty, value); }
        }
        public static readonly DependencyProperty Pfeil5DescriptorColorProperty = DependencyProperty.Register(
            "Pfeil5DescriptorColor", typeof(Brush), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public double Pfeil5RelativePosition
        {
            get { return (double)GetValue(Pfeil5RelativePositionProperty); }
            set { SetValue(Pfeil5RelativePositionProperty, value); }
        }
        /// <summary>
        /// Position of the fifth pointer, default 50 percent; values are not clamped.
        /// </summary>
        public static readonly DependencyProperty Pfeil5RelativePositionProperty = DependencyProperty.Register(
            "Pfeil5RelativePosition", typeof(double), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(50d, Pfeil5RelativePositionPropertyChanged));
        /// <summary>
        /// Moves Pfeil5. A negative position gives a negative Y and shifts the pointer upward.
        /// </summary>
        private static void Pfeil5RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            HorizontalDiagrammskalaMitZeigern typedSender = sender as HorizontalDiagrammskalaMitZeigern;
            TranslateTransform pfeilTransformation = new TranslateTransform();
            pfeilTransformation.Y = typedSender.ActualHeight * typedSender.Pfeil5RelativePosition / 100;
            typedSender.Pfeil5.RenderTransform = pfeilTransformation;
        }

        public string Pfeil6Descriptor
        {
            get { return (string)GetValue(Pfeil6DescriptorProperty); }
            set { SetValue(Pfeil6DescriptorProperty, value); }
        }
        /// <summary>
        /// Sixth pointer's text, with an empty default.
        /// </summary>
        public static readonly DependencyProperty Pfeil6DescriptorProperty = DependencyProperty.Register(
            "Pfeil6Descriptor", typeof(string), typeof(HorizontalDiagrammskalaMitZeigern), new PropertyMetadata(""));

        public Brush Pfeil6DescriptorColor
        {
            get { return (Brush)GetValue(Pfeil6DescriptorColorProperty); }
            set { SetValue(Pfeil6DescriptorColorProperty, value); }
        }
        public static readonly DependencyProperty Pfeil6DescriptorColorProperty = DependencyProperty.Register(
            "Pfeil6DescriptorColor", typeof(Brush), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public double Pfeil6RelativePosition
        {
            get { return (double)GetValue(Pfeil6RelativePositionProperty); }
            set { SetValue(Pfeil6RelativePositionProperty, value); }
        }
        /// <summary>
        /// Position of the sixth pointer, a percentage of height with a default of 50.
        /// </summary>
        public static readonly DependencyProperty Pfeil6RelativePositionProperty = DependencyProperty.Register(
            "Pfeil6RelativePosition", typeof(double), typeof(HorizontalDiagrammskalaMitZeigern),
            new PropertyMetadata(50d, Pfeil6RelativePositionPropertyChanged));
        /// <summary>
        /// Moves Pfeil6 by the same formula and replaces its RenderTransform with a new instance.
        /// </summary>
        private static void Pfeil6RelativePositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            HorizontalDiagrammskalaMitZeigern typedSender = sender as HorizontalDiagrammskalaMitZeigern;
            TranslateTransform pfeilTransformation = new TranslateTransform();
            pfeilTransformation.Y = typedSender.ActualHeight * typedSender.Pfeil6RelativePosition / 100;
            typedSender.Pfeil6.RenderTransform = pfeilTransformation;
        }

        /// <summary>
        /// Does the same work as the SizeChanged lambda in the constructor: it recomputes all six
        /// offsets from the current ActualHeight, then resets the clip.
        /// </summary>
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            Pfeil1RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
            Pfeil2RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
            Pfeil3RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
            Pfeil4RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
            Pfeil5RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
            Pfeil6RelativePositionPropertyChanged(this, default(DependencyPropertyChangedEventArgs));
            setClipping();
        }
    }
}
