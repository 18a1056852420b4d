/*
 * Backs a page with two toggle settings, SnsBlack and SnsBlock, for one user. OnNavigatedTo reads
 * a MomentRightNavigationParam, builds the Snser and seeds both settings from UsersProvider. It
 * must run before either handler fires, since both handlers read Snser and the stored values. Each
 * handler calls SnsHelper only when the switch differs from the stored value, and on failure it
 * puts both the control and the stored value back.
 */
using System;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;
using Windows.UI.Xaml.Navigation;
using nbiz.provider;

namespace prilalix.ViewModel
{
    public class MomentSetRightsVM : BaseViewModel
    {
        /// <summary>
        /// Starts false until OnNavigatedTo replaces it with the stored state.
        /// </summary>
        private SettingItem<SnsSetTag> snsblack_ = new SettingItem<SnsSetTag>(SnsSetTag.SnsBlack, false);
        public SettingItem<SnsSetTag> SnsBlack
        {
            get { return snsblack_; }
            set
            {
                snsblack_ = value;
                RaisePropertyChanged(() => SnsBlack);
            }
        }
        private SettingItem<SnsSetTag> snsblock_ = new SettingItem<SnsSetTag>(SnsSetTag.SnsBlock, false);
        public SettingItem<SnsSetTag> SnsBlock
        {
            get { return snsblock_; }
            set
            {
                snsblock_ = value;
                RaisePropertyChanged(() => SnsBlock);
            }
        }

        /// <summary>
        /// BlockRightChanged passes this whole object to SnsHelper.SetBlock, while
        /// BlacklistRightChanged uses only its Uid.
        /// </summary>
        protected Snser Snser { get; set; }
        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            var param = e.Parameter as MomentRightNavigationParam;
            var uid = param.Uid;
            var type = param.SType;
            Snser = SnsHelper.CreateSnser(uid, type, null, null);

            // New items are assigned instead of changing their Value, so the setters raise
            // PropertyChanged for the bound controls.
            SnsBlack = new SettingItem<SnsSetTag>(SnsSetTag.SnsBlack, UsersProvider.IsSNSInMyBlackList(uid));
            SnsBlock = new SettingItem<SnsSetTag>(SnsSetTag.SnsBlock, UsersProvider.IsSNSBlockedByMe(uid));
        }

        public EventHandler<bool> BlacklistRightChanged
        {
            get
            {
                // Each read of the property builds a new delegate.
                return new EventHandler<bool>(async (s, e) =>
                {
                    // Skips the server call when the toggle already matches the stored state, e.g.
                    // when a failure turns the switch back and re-fires this event.
                    if (e != SnsBlack.Value)
                    {
                        SnsResult result = await SnsHelper.SetBlack(Snser.Uid, e);
                        if (result.SnsError != SnsError.kSuccess)
                        {
                            // Example: switching on gives e as true. If the call fails, the
                            // control is unchecked and SnsBlack.Value stays false.
                            var setting_item = s as SettingItemControl;
                            setting_item.IsChecked = !e;
                            // The switch is bound two-way to the item, so this turns it back.
                            SnsBlack.Value = !e;
                        }
                        else
                        {
                            SnsBlack.Value = e;
                        }
                    }
                });
            }
        }

        public EventHandler<bool> BlockRightChanged
        {
            get
            {
                return new EventHandler<bool>(async (s, e) =>
                {
                    if (e != SnsBlock.Value)
                    {
                        SnsResult result = await SnsHelper.SetBlock(Snser, e);
                        if (result.SnsError != SnsError.kSuccess)
                        {
                            var setting_item = s as SettingItemControl;
                            setting_item.IsChecked = !e;
                            SnsBlock.Value = !e;
                        }
                        else
                        {
                            // The stored value changes only after a successful reply.
                            SnsBlock.Value = e;
                        }
                    }
                });
            }
        }
    }
}
