/*
 * Builds the page of tabbed VoIP information. Each item pairs a localized header with the view it
 * shows. A navigation parameter chooses which tab opens first.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    public class VoipExtraItem
    {
        public string Header { get; set; }
        public UserControl DetailView { get; set; }
    }

    public class VoipExtraInformationVM : BaseViewModel
    {
        public List<VoipExtraItem> VoipExtraInformation { get; set; }

        private int _initialIndex;
        public int InitialIndex
        {
            get { return _initialIndex; }
            set { SetProperty(ref _initialIndex, value); }
        }

        public VoipExtraInformationVM()
        {
            InitVoipExtraInfo();
        }

        /// <summary>
        /// The order fixes the indexes that InitialIndex refers to: 0 is remaining time, 1 is
        /// specification, 2 is the savings record.
        /// </summary>
        private void InitVoipExtraInfo()
        {
            VoipExtraInformation = new List<VoipExtraItem>();

            var voipExtraP1 = new VoipExtraItem();
            voipExtraP1.Header = AppResources.Current["VoipRemainingTime"];
            voipExtraP1.DetailView = new View.VoipRemainingTime();
            VoipExtraInformation.Add(voipExtraP1);

            var voipExtraP2 = new VoipExtraItem();
            voipExtraP2.Header = AppResources.Current["VoipSpecification"];
            voipExtraP2.DetailView = new View.VoipSpecification();
            VoipExtraInformation.Add(voipExtraP2);

            var voipExtraP3 = new VoipExtraItem();
            voipExtraP3.Header = AppResources.Current["VoipSavingMoneyRecord"];
            VoipExtraInformation.Add(voipExtraP3);
            // The savings view gets its own view model here, so its data is read from the services
            // when this page's view model is built.
            voipExtraP3.DetailView = new View.SaveMoneyRecord();
            voipExtraP3.DetailView.DataContext = new SaveMoneyRecordVM();
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            int index;
            // The parameter is parsed from its string form. A missing or non-numeric parameter
            // leaves InitialIndex at its current value.
            if (e.Parameter != null && int.TryParse(e.Parameter.ToString(), out index))
            {
                InitialIndex = index;
            }
        }
    }
}
