/*
 * Serves application-wide colours, brushes, sizes, font sizes, header texts and an icon location
 * as static read-only properties over private static fields. The fields start at their initializer
 * values, a grey scheme. SetTourManagerSkin overwrites every field with a darker scheme, larger
 * fonts and icons, a taller vertical spinner and a visible launch button. Nothing raises change
 * notifications, so only values read after SetTourManagerSkin reflect it; anything read earlier
 * keeps the old values. Several pairs of getters split one stored Size into width and height.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Foundation.Interfaces
{
    public class SystemArchitectSkins
    {
        /// <summary>
        /// Horizontal by default and vertical after SetTourManagerSkin, along with the spinner size
        /// changing from 40×22 to 40×77.
        /// </summary>
        public static Orientation DeviceToolBoxSpinnerOrientation
        {
            get { return _deviceToolBoxSpinnerOrientation; }
        }

        /// <summary>
        /// Height and width both come from _deviceToolBoxSpinnerSize, so one assignment to that
        /// field changes both.
        /// </summary>
        public static double DeviceToolBoxSpinnerHeight
        {
            get { return _deviceToolBoxSpinnerSize.Height; }    
        }

        public static double DeviceToolBoxSpinnerWidth
        {
            get { return _deviceToolBoxSpinnerSize.Width; }
        }

        public static Color BackgroundColor
        {
            get { return _backgroundColor; }
        }

        /// <summary>
        /// By default this brush is built once from the default BackgroundColor. SetTourManagerSkin
        /// sets the brush and the colour separately, so an edit to one does not carry over to the
        /// other.
        /// </summary>
        public static Brush BackgroundBrush
        {
            get { return _backgroundBrush; }
        }

        public static Color ZoomSliderBackgroundBottomColor
        {
            get {return _zoomSliderBackgroundBottomColor; }
        }

        public static Color ZoomSliderTopGradientColor
        {
            get {return _zoomSliderTopGradientColor; }
        }

        public static Brush ZoomSliderBackgroundBrush
        {
            get { return _zoomSliderBackgroundBrush; }
        }

        public static Color NormalColor
        {
            get { return _normalColor; }
        }

        public static Color ScrollBarBackgroundBottomColor
        {
            get { return _scrollBarBackgroundBottomColor; }
        }

        public static Brush HorizontalSliderBrush
        {
            get { return _horizontalSliderBrush; }
        }

        public static Color SliderTopGradientColor
        {
            get { return _sliderTopGradientColor; }
        }

        public static Color SliderMiddleGradientColor
        {
            get { return _sliderMiddleGradientColor; }
        }

        public static Color SliderBottomGradientColor
        {
            get { return _sliderBottomGradientColor; }
        }

        /// <summary>
        /// Returns a Color, not a Brush, despite its name. SimpleStylesWindowbackgroundBrush does
        /// the same.
        /// </summary>
        public static Color SimpleStylesSolidBorderBrush
        {
            get { return _simpleStylesSolidBorderBrush; }
        }

        public static Color SimpleStylesWindowbackgroundBrush
        {
            get { return _simpleStylesWindowbackgroundBrush; }
        }

        public static Color TabControlTopGradient
        {
            get { return _tabControlTopGradient; }
        }

        public static Color TabControlBottomBackground
        {
            get { return _tabControlBottomBackground; }
        }

        public static Color TabItemBorderTopGradient
        {
            get { return _tabItemBorderTopGradient; }
        }

        public static Color TabItemBackgroundTopGradient
        {
            get { return _tabItemBackgroundTopGradient; }
        }

        public static Brush PropertiesGridBackgroundBrush
        {
            get { return _propertiesGridBackgroundBrush; }
        }

        public static string PropertiesContentPaneHeader
        {
            get { return _propertiesContentPaneHeader; }
        }

        /// <summary>
        /// SetTourManagerSkin sets the devices and navigator headers to empty strings and leaves
        /// the properties header as Properties.
        /// </summary>
        public static string DevicesContentPaneHeader
        {
            get { return _devicesContentPaneHeader; }
        }

        public static string NavigContentPaneHeader
        {
            get { return _navigContentPaneHeader; }
        }

        public static Color PressedScrollBarBrushColor
        {
            get {return _pressedScrollBarBrushColor; }
        }

        /// <summary>
        /// Returns a Brush although its name ends in Color. TabGroupPaneCaptionColor, both
        /// NumericSpinner properties and ZoomControlBackgroundColor do the same.
        /// </summary>
        public static Brush PropertyGridSplittersBrushColor
        {
            get { return _propertyGridSplittersBrushColor; }
        }

        public static Brush TabControlBorderBrush
        {
            get { return _tabControlBorderBrush; }
        }

        public static Color TabItemGridBorderBottomBackground
        {
            get { return _tabItemGridBorderBottomBackground; }
        }

        public static Color TabItemGridBorderTopGradient
        {
            get { return _tabItemGridBorderTopGradient; }
        }

        public static Brush DockManagerBorderBrush
        {
            get { return _dockManagerBorderBrush; }
        }

        public static Color RibbonGroupHeaderBackground
        {
            get { return _ribbonGroupHeaderBackground; }
        }

        /// <summary>
        /// By default this is the same brush object as BackgroundBrush. After SetTourManagerSkin it
        /// is its own gradient brush.
        /// </summary>
        public static Brush ActiveContentPaneBackground
        {
            get { return _activeContentPaneBackground; }
        }

        public static Brush ExpanderBackgroundBrush
        {
            get { return _expanderBackgroundBrush; }
        }

        public static Brush ExpanderBorderBrush
        {
            get { return _expanderBorderBrush; }
        }

        public static Color TabGroupPaneBorderColor
        {
            get { return _tabGroupPaneBorderColor; }
        }

        public static Brush TabGroupPaneCaptionColor
        {
            get { return _tabGroupPaneCaptionColor; }
        }

        public static Color ScrollBarThumbColor
        {
            get { return _scrollBarThumbColor; }
        }

        public static Color NonActiveTabGroupPaneBorder
        {
            get{ return _nonActiveTabGroupPaneBorder; }
        }

        public static Color TabGroupPaneFillBottomColor
        {
            get {return _tabGroupPaneFillBottomColor; }
        }

        public static Color TabGroupPaneFillMiddleDarkColor
        {
            get {return _tabGroupPaneFillMiddleDarkColor; }
        }

        public static Color TabGroupPaneFillMiddleDiagColor
        {
            get {return _tabGroupPaneFillMiddleDiagColor; }
        }

        public static Color TabGroupPaneFillMiddleLightColor
        {
            get {return _tabGroupPaneFillMiddleLightColor; }
        }

        public static Color TabGroupPaneFillMiddleWhiteColor
        {
            get {return _tabGroupPaneFillMiddleWhiteColor; }
        }

        public static Color TabGroupPaneFillTopColor
        {
            get {return _tabGroupPaneFillTopColor; }
        }

        public static Brush NumericSpinnerTextBoxColor
        {
            get { return _numericSpinnerTextBoxColor; }
        }

        public static Brush NumericSpinnerRepeatButtonColor
        {
            get { return _numericSpinnerRepeatButtonColor; }
        }

        /// <summary>
        /// Collapsed by default, and Visible only after SetTourManagerSkin has run.
        /// </summary>
        public static Visibility LacLaunchButtonVisibility
        {
            get { return _lacLaunchButtonVisibility; }
        }

        /// <summary>
        /// Transparent in both schemes.
        /// </summary>
        public static Brush ZoomControlBackgroundColor
        {
            get {return _zoomControlBackgroundColor; }
        }

        /// <summary>
        /// An int, while ArrayDialogFontSize is a double. The defaults are 12 and 12;
        /// SetTourManagerSkin sets them to 16 and 14.
        /// </summary>
        public static int ToolboxFontSize
        {
            get { return _toolboxFontSize; }
        }

        public static double ArrayDialogFontSize
        {
            get { return _arrayDialogFontSize; }
        }

        /// <summary>
        /// Height and width both come from _rackAndArrayMoveIconSize: 72×72 by default and 128×128
        /// after SetTourManagerSkin.
        /// </summary>
        public static double RackAndArrayMoveIconHeight
        {
            get { return _rackAndArrayMoveIconSize.Height; }
        }

        public static double RackAndArrayMoveIconWidth
        {
            get { return _rackAndArrayMoveIconSize.Width; }
        }

        /// <summary>
        /// 0.30 by default and 0.2 after SetTourManagerSkin.
        /// </summary>
        public static double DefaultScale
        {
            get { return _defaultScale; }
        }

        /// <summary>
        /// SetTourManagerSkin points this at a different image file in the same assembly's
        /// resources.
        /// </summary>
        public static Uri MainMenuIconSource
        {
            get { return _mainMenuIconSource; }
        }
        


        /// <summary>
        /// Overwrites the fields in place. Nothing in this class restores the defaults, so the grey
        /// scheme is gone for the rest of the process. Every value assigned is fixed, so a second
        /// call gives the same scheme but creates new brush objects.
        /// </summary>
        public static void SetTourManagerSkin()
        {
            _backgroundBrush = Brushes.Black;
            _zoomSliderBackgroundBrush = Brushes.Black;
            _normalColor = Colors.Black;
            _backgroundColor = Colors.Black;
            _zoomSliderBackgroundBottomColor = Colors.Black;
            _zoomSliderTopGradientColor = Colors.Black;

            _scrollBarBackgroundBottomColor = Colors.Black;
            
            // All three slider gradient colours get the same grey, 128,128,128, so any gradient
            // built from them shows as one flat colour.
            _horizontalSliderBrush = new SolidColorBrush(Color.FromRgb(128,128,128));
            _sliderBottomGradientColor = Color.FromRgb(128,128,128);
            _sliderMiddleGradientColor = Color.FromRgb(128, 128, 128);
            _sliderTopGradientColor = Color.FromRgb(128, 128, 128);

            _simpleStylesSolidBorderBrush = Colors.Black;
            _simpleStylesWindowbackgroundBrush = Colors.Black;

            _tabControlBottomBackground = Colors.Black;
            _tabControlTopGradient = Colors.Black;

            _tabItemBackgroundTopGradient = Colors.Black;
            _tabItemBorderTopGradient = Colors.Black;

            // Each call to ContentPaneBackgroundBrush creates a new object, so the properties grid
            // and the active pane get separate brushes with the same gradient.
            _propertiesGridBackgroundBrush = ContentPaneBackgroundBrush();

            _navigContentPaneHeader = string.Empty;
            _propertiesContentPaneHeader = "Properties";
            _devicesContentPaneHeader = string.Empty;

            _pressedScrollBarBrushColor = Color.FromRgb(128,128,128);

            _propertyGridSplittersBrushColor = new SolidColorBrush(Color.FromRgb(16,16,16));

            _tabControlBorderBrush = Brushes.Black;

            _tabItemGridBorderTopGradient = Colors.Black;
            _tabItemGridBorderBottomBackground = Colors.Black;

            _dockManagerBorderBrush = Brushes.Black;

            _ribbonGroupHeaderBackground = Color.FromRgb(100,100,100);

            _activeContentPaneBackground = ContentPaneBackgroundBrush();

            _expanderBackgroundBrush = Brushes.Black;
            _expanderBorderBrush = Brushes.Black;

            _tabGroupPaneCaptionColor = Brushes.White;
            // The border, the thumb and all six tab-group fill colours become the same opaque
            // 80,80,80, so the tab-group fill shows no gradient in this scheme.
            _tabGroupPaneBorderColor = Color.FromArgb(255, 80, 80, 80);
            _scrollBarThumbColor = Color.FromArgb(255, 80, 80, 80);

            _nonActiveTabGroupPaneBorder = Color.FromRgb(37, 37, 37);
            _tabGroupPaneFillTopColor = Color.FromArgb(255, 80, 80, 80);
            _tabGroupPaneFillMiddleWhiteColor = Color.FromArgb(255, 80, 80, 80);
            _tabGroupPaneFillMiddleLightColor = Color.FromArgb(255, 80, 80, 80);
            _tabGroupPaneFillMiddleDiagColor = Color.FromArgb(255, 80, 80, 80);
            _tabGroupPaneFillMiddleDarkColor = Color.FromArgb(255, 80, 80, 80);
            _tabGroupPaneFillBottomColor = Color.FromArgb(255, 80, 80, 80);

            _numericSpinnerTextBoxColor = new SolidColorBrush(Color.FromRgb(16,16,16));
            _numericSpinnerRepeatButtonColor = Brushes.Black;
            _lacLaunchButtonVisibility = Visibility.Visible;

            // Same value as the default. With this line, every private field in this class is
            // assigned in this method.
            _zoomControlBackgroundColor = Brushes.Transparent;

            _toolboxFontSize = 16;

            _arrayDialogFontSize = 14;

            _rackAndArrayMoveIconSize = new Size(128, 128);

            // The spinner grows from 40×22 to 40×77, matching the vertical orientation set below.
            _deviceToolBoxSpinnerSize = new Size(40, 77);

            _deviceToolBoxSpinnerOrientation = Orientation.Vertical;

            _defaultScale = .2;

            _mainMenuIconSource = new Uri(@"pack://application:,,,/PerformanceManager;component/Resources/Performance Manager p button 32 x 32.png");
        }

        /// <summary>
        /// Builds a new brush on each call. StartPoint (0,0) to EndPoint (0,1) runs the gradient
        /// top to bottom in the brush's relative coordinates. The stops at about 0.299 and 0.300
        /// nearly coincide, so the colour jumps from 59,62,70 to 47,48,48 at roughly 30% of the
        /// height instead of blending.
        /// </summary>
        private static LinearGradientBrush ContentPaneBackgroundBrush()
        {
            return new LinearGradientBrush()
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(0,1),
                GradientStops = { new GradientStop(Color.FromRgb(67,71,82), 0),
                                    new GradientStop(Color.FromRgb(59,62,70), .29899999499320984),
                                    new GradientStop(Color.FromRgb(47,48,48), .30000001192092896),
                                    new GradientStop(Color.FromRgb(49,49,48), .4672999978065491),
                                    new GradientStop(Color.FromRgb(60,60,60), .8736000061035156),
                                    new GradientStop(Color.FromRgb(76,76,76), 1) }
            };
        }

        


        #region PrivateMembers

        /// <summary>
        /// Static initializers run in the order they are written. _backgroundColor must stay above
        /// _backgroundBrush, and _backgroundBrush above _activeContentPaneBackground; otherwise
        /// they would read unset default values (an all-zero colour or null).
        /// </summary>
        private static Color _backgroundColor = Color.FromArgb(255, 83, 83, 83);

        private static Brush _backgroundBrush = new SolidColorBrush(_backgroundColor);

        private static Brush _zoomSliderBackgroundBrush = new SolidColorBrush(Color.FromRgb(66,66,66));
        private static Color _zoomSliderTopGradientColor = Color.FromRgb(66, 66, 66);
        private static Color _zoomSliderBackgroundBottomColor = Color.FromRgb(55, 55, 55);
        private static Color _normalColor = Color.FromRgb(71,71,71);
        private static Color _scrollBarBackgroundBottomColor = Color.FromRgb(76,76,76);
        private static Brush _horizontalSliderBrush = new SolidColorBrush(Color.FromArgb(64, 127, 127, 127));
        private static Color _sliderTopGradientColor = Color.FromRgb(6,6,6);
        private static Color _sliderMiddleGradientColor = Color.FromRgb(64,64,64);
        private static Color _sliderBottomGradientColor = Color.FromArgb(255,34,34,34);
        private static Color _simpleStylesWindowbackgroundBrush = Color.FromRgb(83,83,83);
        private static Color _simpleStylesSolidBorderBrush = Color.FromRgb(8, 8, 8);
        private static Color _tabControlTopGradient = Color.FromRgb(80,80,80);
        private static Color _tabControlBottomBackground = Color.FromRgb(40,40,40);
        private static Color _tabItemBorderTopGradient = Color.FromRgb(144,144,144);
        private static Color _tabItemBackgroundTopGradient = Color.FromRgb(192,192,192);
        private static Brush _propertiesGridBackgroundBrush = new SolidColorBrush(Color.FromRgb(102,102,102));
        private static string _devicesContentPaneHeader = "Devices";
        private static string _propertiesContentPaneHeader = "Properties";
        private static string _navigContentPaneHeader = "Navigator";
        private static Color _pressedScrollBarBrushColor = Color.FromRgb(26,26,26);
        private static Brush _propertyGridSplittersBrushColor = new SolidColorBrush(Color.FromArgb(255, 70, 70, 70));
        private static Brush _tabControlBorderBrush = Brushes.White;
        private static Color _tabItemGridBorderTopGradient = Color.FromRgb(119,119,119);
        private static Color _tabItemGridBorderBottomBackground = Color.FromRgb(42,42,42);
        private static Brush _dockManagerBorderBrush = new SolidColorBrush(Color.FromRgb(234, 234, 238));
        private static Color _ribbonGroupHeaderBackground = Color.FromRgb(169,169,169);
        /// <summary>
        /// Holds the same brush object as _backgroundBrush until SetTourManagerSkin replaces both.
        /// </summary>
        private static Brush _activeContentPaneBackground = _backgroundBrush;
        private static Brush _expanderBackgroundBrush = new SolidColorBrush(Color.FromRgb(128,128,128));
        private static Brush _expanderBorderBrush = new SolidColorBrush(Color.FromArgb(252, 80, 80, 80));
        private static Color _tabGroupPaneBorderColor = Color.FromRgb(245,255,250);
        private static Brush _tabGroupPaneCaptionColor = Brushes.Black;
        private static Color _scrollBarThumbColor = Color.FromArgb(255, 128, 128, 128);
        private static Color _nonActiveTabGroupPaneBorder = Color.FromRgb(245,255,250);
        /// <summary>
        /// In the default scheme the six tab-group fill colours are distinct light tones.
        /// SetTourManagerSkin sets all six to one value.
        /// </summary>
        private static Color _tabGroupPaneFillTopColor = Color.FromArgb(255,215,219,224);
        private static Color _tabGroupPaneFillMiddleWhiteColor = Color.FromArgb(255,193,198,207);
        private static Color _tabGroupPaneFillMiddleLightColor = Color.FromArgb(255,196,201,208);
        private static Color _tabGroupPaneFillMiddleDiagColor = Color.FromArgb(255,218,223,225);
        private static Color _tabGroupPaneFillMiddleDarkColor = Color.FromArgb(255,181,188,198);
        private static Color _tabGroupPaneFillBottomColor = Color.FromArgb(255,230,239,240);
        private static Brush _numericSpinnerTextBoxColor = new SolidColorBrush(Color.FromRgb(68,68,68));
        private static Brush _numericSpinnerRepeatButtonColor = new SolidColorBrush(Color.FromRgb(37,37,37));
        private static Visibility _lacLaunchButtonVisibility = Visibility.Collapsed;
        private static Brush _zoomControlBackgroundColor = Brushes.Transparent;
        private static int _toolboxFontSize = 12;
        private static double _arrayDialogFontSize = 12;
        private static Size _rackAndArrayMoveIconSize = new Size(72,72);
        private static double _defaultScale = .30;
        private static Uri _mainMenuIconSource = new Uri(@"pack://application:,,,/PerformanceManager;component/Resources/Q circle 32.png");
        private static Size _deviceToolBoxSpinnerSize = new Size(40,22);
        private static Orientation _deviceToolBoxSpinnerOrientation = Orientation.Horizontal;

        #endregion



    }
}
