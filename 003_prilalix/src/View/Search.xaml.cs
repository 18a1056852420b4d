/*
 * Drives the search page: the constructor makes a SearchVM the data context and ties its load and
 * unload handlers to the page's lifetime, then adds its own handlers. Focus is moved
 * programmatically: to the search box when the page loads, away from a focused TextBox when the
 * list stretches, onto the list when a manipulation starts or enters inertia, and to the home
 * pivot when Enter is pressed in the box.
 */
namespace prilalix.View
{
    using global::Windows.System;
    using global::Windows.UI.Xaml;
    using global::Windows.UI.Xaml.Controls;
    using global::Windows.UI.Xaml.Controls.Primitives;
    using global::Windows.UI.Xaml.Input;
    using global::prilalix.Common.Controls;
    using global::prilalix.ViewModel;

    public partial class Search : AwarePage
    {
        public Search()
        {
            this.InitializeComponent();
            var vm = new SearchVM();
            this.DataContext = vm;
            this.Loaded += vm.OnLoaded;
            this.Unloaded += vm.OnUnload;
            // Subscribed after vm.OnLoaded, so the view model's load handler runs before the
            // search box takes focus.
            this.Loaded += Search_Loaded;
            this.lls_search.Stretching += lls_search_Stretching;
            this.lls_search.ManipulationStarted += lls_search_ManipulationStarted;
            this.lls_search.ManipulationInertiaStarting += lls_search_ManipulationStarting;
        }

        private void lls_search_Stretching(object sender, System.EventArgs e)
        {
            var focusControl = FocusManager.GetFocusedElement();
            // Only a focused TextBox is moved off; focus on any other element is left where it is.
            if (focusControl is TextBox)
            {
                FocusManager.TryMoveFocus(FocusNavigationDirection.Next);
            }
        }

        private void Search_Loaded(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
        {
            // 加载完成以后让搜索输入框获取焦点
            this.tb_search.Focus(global::Windows.UI.Xaml.FocusState.Programmatic);
        }

        private void lls_search_ManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            var control = sender as Control;
            control.Focus(FocusState.Programmatic);
        }

        private void lls_search_ManipulationStarting(object sender, ManipulationInertiaStartingRoutedEventArgs e)
        {
            var control = sender as Control;
            control.Focus(FocusState.Programmatic);
        }

        private void tb_search_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Enter)
            {
                HomePivotHelper.SetFocus();
            }
        }

    }
}
