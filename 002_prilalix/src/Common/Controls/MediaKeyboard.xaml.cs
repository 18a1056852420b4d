/*
 * User control that shows media function buttons and raises ClickCommandHandler with the clicked
 * function's ID. Its FunctionCombination dependency property drives the content. When the property
 * changes to a value other than kNone, the control asks its DataContext to rebuild the button list
 * for that combination. The DataContext must already be a MediaKeyboardVM when that happens, or
 * the cast gives null and the call throws.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using System;

namespace prilalix.Common.Controls
{
    public sealed partial class MediaKeyboard : UserControl
    {
        /// <summary>
        /// The kNone default makes the change callback skip initialization until a binding or
        /// setter supplies a real combination.
        /// </summary>
        public static DependencyProperty FunctionCombinationProperty =
            DependencyProperty.Register("FunctionCombination",
            typeof(FunctionCombinationEnum), typeof(MediaKeyboard),
            new PropertyMetadata(FunctionCombinationEnum.kNone, OnFunctionCombinationChanged));

        public event EventHandler<MediaKBEventArgs> ClickCommandHandler;

        public MediaKeyboard()
        {
            this.InitializeComponent();
        }

        private void GridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ClickCommandHandler != null)
            {
                // ClickedItem must be a MediaFunctionData; any other item gives null here, and
                // reading FunctionID then throws.
                MediaFunctionData kbEvent = e.ClickedItem as MediaFunctionData;
                ClickCommandHandler(this, new MediaKBEventArgs(kbEvent.FunctionID));
            }
        }

        /// <summary>
        /// 功能项组合模式，以标示不同功能的扩展
        /// </summary>
        public FunctionCombinationEnum FunctionCombination
        {
            get { return (FunctionCombinationEnum)GetValue(FunctionCombinationProperty); }
            set { SetValue(FunctionCombinationProperty, value); }
        }

        private static void OnFunctionCombinationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null && d is MediaKeyboard)
            {
                FunctionCombinationEnum oldFunctionCombination = (FunctionCombinationEnum)e.OldValue;
                FunctionCombinationEnum newFunctionCombination = (FunctionCombinationEnum)e.NewValue;
                // Setting the same value again, or resetting to kNone, leaves the current buttons
                // in place.
                if (oldFunctionCombination != newFunctionCombination && newFunctionCombination != FunctionCombinationEnum.kNone)
                {
                    ((d as MediaKeyboard).DataContext as MediaKeyboardVM).InitFunctionEnum(newFunctionCombination);
                }
            }
        }
    }
}
