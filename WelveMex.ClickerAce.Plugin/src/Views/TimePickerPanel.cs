/*
 * User control that exposes a WaitTime dependency property of type TimeSpan, which is zero by
 * default.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WelveMex.ClickerAce.Plugin.Views
{
    /// <summary>
    /// TimePickerPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class TimePickerPanel : UserControl
    {
        public TimePickerPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With BindsTwoWayByDefault, a binding on WaitTime written without a Mode pushes changes
        /// made in the picker back to the bound source property.
        /// </summary>
        public static readonly DependencyProperty WaitTimeProperty = DependencyProperty.Register(
            nameof(WaitTime),
            typeof(TimeSpan),
            typeof(TimePickerPanel),
            new FrameworkPropertyMetadata(TimeSpan.Zero, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public TimeSpan WaitTime
        {
            get { return (TimeSpan)GetValue(WaitTimeProperty); }
            set { SetValue(WaitTimeProperty, value); }
        }
    }
}
