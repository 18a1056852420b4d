/*
 * Wraps a toggle switch and mirrors its IsOn state into an IsChecked property that raises
 * PropertyChanged, so bindings can observe the switch. Other code can change the switch with
 * SetChecked, read it with IsSwitchOn, and add or remove its own Toggled handlers, which run on
 * the same switch event as the internal mirror.
 */
using System.ComponentModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 定义设置项的公共属性
    /// </summary>
    public partial class SettingItemControl : UserControl, INotifyPropertyChanged
    {
        private bool _isChecked;
        public SettingItemControl()
        {
            InitializeComponent();
            // Copy the initial switch state before subscribing, so IsChecked is correct even if
            // the switch never toggles.
            IsChecked = SwitchControl.IsOn;
            SwitchControl.Toggled += SwitchControl_Toggled;
        }

        void SwitchControl_Toggled(object sender, RoutedEventArgs e)
        {
            IsChecked = SwitchControl.IsOn;
        }

        /// <summary>
        /// 如果为true表示是开的，否则表示是关闭的
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // PropertyChanged is raised only on a real change; assigning IsChecked does not
                // move the switch, SetChecked does that.
                if (_isChecked != value)
                {
                    _isChecked = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
                    }
                }
            }
        }

        /// <summary>
        /// 添加开关事件，拥有事件触发功能
        /// </summary>
        /// <param name="handler"></param>
        public void AttachToggledEventHandler(RoutedEventHandler handler)
        {
            SwitchControl.Toggled += handler;
        }

        public void DetachToggledEventHandler(RoutedEventHandler handler)
        {
            SwitchControl.Toggled -= handler;
        }

        public bool IsSwitchOn()
        {
            return SwitchControl.IsOn;
        }

        /// <summary>
        /// 例如要设置点赞开关，要设置关闭：SwitchControl.SetChecked(false);
        /// </summary>
        public void SetChecked(bool check)
        {
            SwitchControl.IsOn = check;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
