/*
 * Keeps a list's select-all state in step with its items in both directions. The attached
 * SelectAll flag and the behavior's IsAllSelected property both lead to SelectAll, which either
 * selects every item or clears a full selection. Once attached, the behavior handles
 * SelectionChanged, recomputes IsAllSelected from the selection and ItemsSource counts, and
 * exposes the control's selected items through SelectedItems. Counting needs an ItemsSource that
 * implements IList<object>; otherwise IsAllSelected stays false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Windows.ApplicationModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Markup;

    public class ListViewBaseBehavior : Behavior<ListViewBase>
    {
        public static readonly DependencyProperty SelectAllProperty = DependencyProperty.RegisterAttached(
            "SelectAll", typeof(bool), typeof(ListViewBaseBehavior),
            new PropertyMetadata(false, (s, e) =>
            {
                if (e.NewValue is bool)
                {
                    SelectAll(s as ListViewBase, (bool)e.NewValue);
                }
            })
            );

        /// <summary>
        /// Set by a binding or by the selection handler below; each change reaches SelectAll
        /// through OnIsAllSelected.
        /// </summary>
        public static readonly DependencyProperty IsAllSelectedProperty = DependencyProperty.Register(
            "IsAllSelected",typeof(bool),typeof(ListViewBaseBehavior),
            new PropertyMetadata(false,OnIsAllSelected)
            );

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            "SelectedItems",
            typeof(IList<object>),
            typeof(ListViewBaseBehavior),
            new PropertyMetadata(null)
            );
        public static bool GetSelectAll(DependencyObject obj)
        {
            return (bool)obj.GetValue(SelectAllProperty);
        }

        public static void SetSelectAll(DependencyObject obj, bool value)
        {
            obj.SetValue(SelectAllProperty, value);
        }

        public bool IsAllSelected
        {
            get { return (bool)GetValue(IsAllSelectedProperty); }
            set { SetValue(IsAllSelectedProperty, value); }
        }
        public IList<object> SelectedItems
        {
            get { return (IList<object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        private static void SelectAll(ListViewBase lvb, bool is_all_select)
        {
            if (lvb == null)
            {
                return;
            }
            if (is_all_select)
            {
                // In Single or None mode, true does nothing.
                if (lvb.SelectionMode == ListViewSelectionMode.Multiple
                    || lvb.SelectionMode == ListViewSelectionMode.Extended)
                {
                    lvb.SelectAll();
                }
            }
            else
            {
                var ds = lvb.ItemsSource as IList<object>;
                // Clears only when every item is selected, so turning the flag off after the user
                // picked a few items leaves those picks alone.
                if (lvb.SelectedItems.Count > 0 && ds != null && ds.Count == lvb.SelectedItems.Count)
                {
                    lvb.SelectedItems.Clear();
                }
            }
        }
        protected override void OnAttached()
        {
            base.OnAttached();
            if(this.AssociatedObject!=null)
            {
                this.AssociatedObject.SelectionChanged += AssociatedObject_SelectionChanged;
                
            }
        }

        protected override void OnDetaching()
        {
            if (this.AssociatedObject != null)
            {
                // Removed before base.OnDetaching, while AssociatedObject still points to the
                // list.
                this.AssociatedObject.SelectionChanged -= AssociatedObject_SelectionChanged;
            }
            base.OnDetaching();
        }

        private void AssociatedObject_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(this.AssociatedObject!=null)
            {
                // Filled on the first selection change with the control's collection; a value
                // already set, for example by a binding, is kept.
                if(this.SelectedItems==null)
                {
                    this.SelectedItems = this.AssociatedObject.SelectedItems;
                }
                var ds = this.AssociatedObject.ItemsSource as IList<object>;
                // Example: with 5 items, deselecting one gives 4 ≠ 5, so IsAllSelected becomes
                // false; SelectAll(false) then sees 4 ≠ 5 and clears nothing. An empty source
                // gives false.
                if (ds != null && ds.Count > 0 && this.AssociatedObject.SelectedItems.Count == ds.Count)
                {
                    this.IsAllSelected = true;
                }
                else
                {
                    this.IsAllSelected = false;
                }
            }
        }


    
        private static void OnIsAllSelected(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var behavior = d as ListViewBaseBehavior;
            if (behavior != null)
            {
                SelectAll(behavior.AssociatedObject, (bool)e.NewValue);
            }
        }
    }
}
