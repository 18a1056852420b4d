/*
 * Shows a header and content that switch between Opened and Closed visual states, driven by the
 * string StateName. A StateName change, the close button or template application all reach
 * UpdateState, which calls GoToState. The visual state group's CurrentStateChanged then raises
 * OpenedStateChanged with true or false. With IsAutoToggled, the control collapses after reaching
 * Closed and becomes visible again before any later state change.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Carries true when the control has entered the Opened state and false when it has entered
    /// Closed.
    /// </summary>
    public class OpenStateEventArgs : EventArgs
    {
        public OpenStateEventArgs(bool is_open)
        {
            IsOpened = is_open;
        }
        public bool IsOpened { get; set; }
    }

    [TemplateVisualState(GroupName = OpenedStatesGroupName, Name = ClosedStateName)]
    [TemplateVisualState(GroupName = OpenedStatesGroupName, Name = OpenedStateName)]
    public class CustomTipsControl : ContentControl
    {
    
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(CustomTipsControl), new PropertyMetadata(null));
        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(CustomTipsControl), new PropertyMetadata(null));
        /// <summary>
        /// The default is "Closed", matching ClosedStateName. A default value fires no change
        /// callback, so OnApplyTemplate applies the first state.
        /// </summary>
        public static readonly DependencyProperty StateNameProperty = DependencyProperty.Register("StateName", typeof(string), typeof(CustomTipsControl), 
            new PropertyMetadata(TipsVisualState.Closed.ToString(),OnStateNamePropertyChanged));

        public CustomTipsControl()
        {
            this.DefaultStyleKey = typeof(CustomTipsControl);
        }

        public event EventHandler<OpenStateEventArgs> OpenedStateChanged;

        /// <summary>
        /// A plain CLR property rather than a dependency property, so it can't be the target of a
        /// binding or style setter.
        /// </summary>
        public bool IsAutoToggled { get; set; }

        public object Header
        {
            get { return this.GetValue(HeaderProperty); }
            set { this.SetValue(HeaderProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)this.GetValue(HeaderTemplateProperty); }
            set { this.SetValue(HeaderTemplateProperty, value); }
        }

        public string StateName
        {
            get { return (string)this.GetValue(StateNameProperty); }
            set { this.SetValue(StateNameProperty, value); }
        }

        protected override void OnApplyTemplate()
        { 
            base.OnApplyTemplate();


            this.root_grid_ = this.GetTemplateChild("root_grid") as Grid;

            // The close button is optional; without it, only StateName can close the tip.
            this.close_button_ = GetTemplateChild("close") as Button;
            if (close_button_ != null)
            {
                close_button_.Click += close_button_Click;
            }

            // Without this group, OpenedStateChanged is never raised and auto-collapsing never
            // happens.
            this.visual_state_group_ = VisualStatesHelper.TryGetVisualStateGroup(root_grid_, OpenedStatesGroupName);
            if (visual_state_group_ != null)
            {
                visual_state_group_.CurrentStateChanged += visual_state_group_CurrentStateChanged;
            }

            // Re-applies the current StateName, because a change that arrived before the template
            // existed had no visual states to reach.
            this.UpdateState(StateName);
        }

        void visual_state_group_CurrentStateChanged(object sender, VisualStateChangedEventArgs e)
        {
            // OldState is null on the first transition. Reports that repeat the same state are
            // skipped, and state names other than Opened and Closed are ignored.
            if (e.OldState == null || e.NewState.Name != e.OldState.Name)
            {
                if (e.NewState.Name == ClosedStateName)
                {
                    OnOpenedStateChanged(false);
                    if (IsAutoToggled)
                    {
                        // Collapsing here, after the state change has completed, lets the closing
                        // animation play before the control disappears.
                        Visibility = Visibility.Collapsed;
                    }
                }
                else if (e.NewState.Name == OpenedStateName)
                {
                    OnOpenedStateChanged(true);
                }
            }
        }

        protected virtual void OnOpenedStateChanged(bool is_opened)
        {
            // Copying the delegate to a local keeps it from turning null between the check and the
            // call if a handler unsubscribes.
            var opened_state_changed = OpenedStateChanged;
            if (opened_state_changed != null)
            {
                opened_state_changed(this, new OpenStateEventArgs(is_opened));
            }
        }

        void close_button_Click(object sender, RoutedEventArgs e)
        {
            // Goes through the dependency property so StateName and a two-way binding stay in sync
            // with the shown state; a one-way binding is kept and only the shown state changes.
            var binding = GetBindingExpression(StateNameProperty);
            // SetValue on a property bound one-way would replace that binding with a local value,
            // so that case changes only the shown state.
            if (binding != null && binding.ParentBinding.Mode != BindingMode.TwoWay)
            {
                UpdateState(TipsVisualState.Closed.ToString());
            }
            else
            {
                SetValue(StateNameProperty, TipsVisualState.Closed.ToString());
            }
        }

        protected static void OnStateNamePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = d as CustomTipsControl;
            // A null new value is ignored, so setting StateName to null leaves the shown state as
            // it is.
            if (d != null && e.NewValue != null)
            {
                self.UpdateState(e.NewValue.ToString());
            }
        }

        private void UpdateState(string state)
        {
            // The control is made visible before the transition so that, for example, a collapsed
            // auto-toggled tip set to "Opened" shows its opening animation.
            if (IsAutoToggled)
            {
                if (this.Visibility == Visibility.Collapsed)
                {
                    this.Visibility = Visibility.Visible;
                }
            }
            VisualStateManager.GoToState(this, state, true);
        }


        /// <summary>
        /// These names must match the group and state names in the control's template, or GoToState
        /// and the group lookup find nothing.
        /// </summary>
        private const string OpenedStatesGroupName = "OpenedVisualStates";
        private const string OpenedStateName = "Opened";
        private const string ClosedStateName = "Closed";

        private Button close_button_;
        private VisualStateGroup visual_state_group_;
        private Grid root_grid_;

    }
}
