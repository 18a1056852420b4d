/*
 * Drives the page for reporting a public account. One ReportResonItem is built per
 * ReportPaResonType name, holding the reason's code, its localized text and a notifying IsSelected
 * flag. The view model preselects Other, moves the IsSelected flag as the list selection changes,
 * and ReportPA sends the account id, the chosen code and the comment to the provider before
 * navigating back. After that navigation completes, a toast is shown following a short delay. Only
 * the constructor that takes a pid gives the report a target account.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.View;
using prilalix.Service;
using nbiz.provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Navigation;
using prilalix.Da;
using prilalix.Resources;
using System.Threading.Tasks;

namespace prilalix.ViewModel
{
    public class ReportResonItem : NotificationObject
    {
        private bool _isSelected;

        public int Code 
        {
            get;
            set;
        }

        public string ResonString
        {
            get;
            set;
        }       

        public bool IsSelected 
        {
            get
            {
                return _isSelected;
            }

            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    // Notification is raised only on an actual change, so repeated assignments
                    // stay quiet.
                    RaisePropertyChanged(() => this.IsSelected);
                }
            }
        }

        /// <summary>
        /// Each item starts unselected; the view model marks the default afterwards.
        /// </summary>
        public ReportResonItem(int code, string reson) 
        {
            this.Code = code;
            this.ResonString = reson;
            this.IsSelected = false;
        }
    }

    public class ReportPublicAccountVM : NotificationObject
    {
        private string _reportPaComment = string.Empty;
        /// <summary>
        /// Starts collapsed, and nothing in this class changes it.
        /// </summary>
        private Visibility _reportResultPanelVisibility = Visibility.Collapsed;
        private string _pid;
        private ReportResonItem _selectedItem;

        public List<ReportResonItem> PAReportResonTypes
        {
            get;
            private set;
        }

        public Visibility ReportResultPanelVisibility
        {
            get 
            {
                return _reportResultPanelVisibility;
            }

            set
            {
                if (_reportResultPanelVisibility != value)
                {
                    _reportResultPanelVisibility = value;
                    RaisePropertyChanged(() => this.ReportResultPanelVisibility);
                }
            }
        }

        public string ReportPaComment 
        {
            get 
            {
                return _reportPaComment;
            }

            set
            {
                if (_reportPaComment != value)
                {
                    _reportPaComment = value;
                    RaisePropertyChanged(() => this.ReportPaComment);
                }
            }
        }

        public ReportPublicAccountVM()
        {
            CreateReportResonItems();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the reason list exists before the pid is
        /// stored. The parameterless constructor leaves _pid null.
        /// </summary>
        public ReportPublicAccountVM(string pid) : this()
        {
            _pid = pid;
        }

        private void CreateReportResonItems()
        {
            Type tReson = typeof(ReportPaResonType);
            // Enum.GetNames returns the names ordered by underlying value, and that order becomes
            // the list order.
            string[] temp = Enum.GetNames(tReson);
            PAReportResonTypes = new List<ReportResonItem>();

            string resonString;
            int code;
            ReportResonItem item;

            foreach (var reson in temp)
            {
                // The resource key is the enum name with all leading 'k' characters removed; for
                // example, a name "kSpam" would look up "Spam".
                resonString = AppResources.Current[reson.TrimStart('k')];
                code = (int)Enum.Parse(tReson,reson);

                item = new ReportResonItem(code, resonString);
                // Other is preselected and remembered, so ReportPA has a reason even if the user
                // never picks one.
                if (code == (int)ReportPaResonType.Other)
                {
                    item.IsSelected = true;
                    this._selectedItem = item;
                }

                PAReportResonTypes.Add(item);
            }
        }

        public void OnSelectedReportResonTypeChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                // Only the first added item is considered; anything that is not a ReportResonItem
                // is ignored.
                ReportResonItem item = e.AddedItems[0] as ReportResonItem;

                if (item == null)
                {
                    return;
                }

                if (item == this._selectedItem)
                {
                    return;
                }

                // The old item's flag is cleared before the new one is marked, so at most one item
                // shows as selected.
                if (this._selectedItem != null)
                {
                    this._selectedItem.IsSelected = false;
                    this._selectedItem = item;
                    this._selectedItem.IsSelected = true;
                }
            }
        }

        public void ReportPA()
        {
            if (this._selectedItem != null)
            {
                // Sends the account id, the reason code and the comment, with an empty string as
                // the last argument, then leaves the page.
                PublicAccountProvider.InvokeReport(_pid, _selectedItem.Code, ReportPaComment, "");
                GoBack();
            }
        }

        public void GoBack()
        {
            var frame = Window.Current.Content as Frame;

            // The handler is attached before GoBack so it catches the navigation this call starts.
            frame.Navigated += frame_Navigated;
            frame.GoBack();
        }

        private async void frame_Navigated(object sender, NavigationEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            // The handler detaches immediately, so the toast appears only after this one
            // navigation.
            frame.Navigated -= frame_Navigated;

            // Waits 300 ms after the previous page appears, then shows the result tip with 2000 as
            // its duration argument.
            await Task.Delay(300);

            SlidePrompt.Toast(AppResources.Current["ReportPAResultTip"], 2000, null);
        }
    }
}
