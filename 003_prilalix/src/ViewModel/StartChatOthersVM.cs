/*
 * Lists phone-book contacts in keyed groups for starting a chat of one session type, with recent
 * sessions of that type taking the place of the matching group, and filters them as the user
 * types. On forward navigation the session type is read from the parameters and LoadAsync builds
 * the groups on a background task; after the phone contacts are refreshed, the list is rebuilt
 * once more if the refresh reports true. One cancellation source, shared by these loads, is
 * cancelled on re-entry and on back navigation. Init turns Filter changes into throttled
 * background searches whose results land in SearchResult. Tapping an entry opens SessionPage with
 * its id, phone number and session type.
 */
#region Namespaces

using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using prilalix.Common;
using prilalix.Resources;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;
using nbiz.provider;
using System.Reactive.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

#endregion

namespace prilalix.ViewModel
{
	public class StartChatOthersVM : BaseViewModel
	{
		#region Declaration
		private string title_;
		private ObservableCollection<AlphaKeyGroup<Stranger>> stranger_collection_ = 
			new ObservableCollection<AlphaKeyGroup<Stranger>>();
		private List<AlphaKeyGroup<Stranger>> strangers_;
		/// <summary>
		/// Shared empty list assigned instead of null, both at construction and whenever a search
		/// yields nothing.
		/// </summary>
		private static List<Stranger> SearchEmpty = new List<Stranger>();
		private List<Stranger> search_result_;
		/// <summary>
		/// Starts empty, so assigning an empty Filter before any typing raises no change and starts
		/// no search.
		/// </summary>
		private string filter_ = string.Empty;
		private double search_opacity_ = 1.0;
		#endregion

		public StartChatOthersVM()
			: base(true)
		{
			SearchResult = SearchEmpty;
			Title = AppResources.Current["FreeSMS.Text"];
			// Init reads SynchronizationContext.Current, so the constructor is expected to run on
			// the UI thread that should receive search results.
			Init();
		}

		public SessionType SessionType { get; set; }

		public string Title
		{
			get
			{
				return title_;
			}
			set
			{
				if (title_ == value)
				{
					return;
				}
				title_ = value;
				RaisePropertyChanged(() => Title);
			}
		}

		public List<AlphaKeyGroup<Stranger>> Strangers
		{
			get
			{
				return strangers_;
			}
			set
			{
				strangers_ = value;
				RaisePropertyChanged(() => Strangers);
			}
		}

		public ObservableCollection<AlphaKeyGroup<Stranger>> StrangerCollection { get { return stranger_collection_; } }

		public List<Stranger> SearchResult
		{
			get
			{
				return search_result_;
			}
			set
			{
				search_result_ = value;
				RaisePropertyChanged(() => SearchResult);
			}
		}

		public string Filter
		{
			get
			{
				return filter_;
			}
			set
			{
				if (filter_ == value)
				{
					return;
				}
				filter_ = value;
				RaisePropertyChanged(() => Filter);
			}
		}

		#region Private property
		private CancellationTokenSource CancelTokenSource { get; set; }
		#endregion

		bool is_contacts_reloading_ = false;// 初始化
		/// <summary>
		/// Set to true only while the second load after a contacts refresh runs; it is reset on
		/// cancellation as well.
		/// </summary>
		public bool IsContactsReloading
		{
			get { return is_contacts_reloading_; }
			set
			{
				if (is_contacts_reloading_ != value)
				{
					is_contacts_reloading_ = value;
					this.RaisePropertyChanged(() => IsContactsReloading);
				}
			}
		}

		public double SearchOpacity
		{
			get
			{
				return search_opacity_;
			}
			set
			{
				if (search_opacity_ == value)
				{
					return;
				}
				search_opacity_ = value;
				RaisePropertyChanged(() => SearchOpacity);
			}
		}

		private void Init()
		{
			var delay = new TimeSpan(0, 0, 0, 0, 200);
			// Strangers is copied with ToList so the background search walks its own copy of the
			// group list, even if Strangers is replaced meanwhile.
			Func<string, IObservable<List<Stranger>>> search = filter =>
				Observable.Start(() => SearchPhoneBook(Strangers == null ? null : Strangers.ToList(), filter));
			var changed = from e in Observable.FromEventPattern<System.ComponentModel.PropertyChangedEventHandler,
													System.ComponentModel.PropertyChangedEventArgs>(
													handler => new System.ComponentModel.PropertyChangedEventHandler((s, e) => handler(s, e)),
													handler => PropertyChanged += handler,
													handler => PropertyChanged -= handler)
						  where e.EventArgs.PropertyName == "Filter"
						  select (e.Sender as StartChatOthersVM).Filter;
			// Throttle waits for 200 ms of quiet: typing "a" then "ab" within 200 ms searches only
			// "ab".
			var delayChanged = from n in changed.Throttle(delay)
							   select n;
			// Switch drops the result of an older search once a newer filter arrives, so a slow
			// earlier search cannot overwrite a later one; opacity is dimmed before the search and
			// restored after a result, both on the UI context.
			delayChanged.ObserveOn(SynchronizationContext.Current)
						.Do(f => SearchOpacity = 0.5)
						.Select(filter => search(filter)).Switch()
						.ObserveOn(SynchronizationContext.Current)
						.Do(r => SearchOpacity = 1.0)
						.Subscribe(r =>
						{
							// SearchPhoneBook returns null for an empty filter or an empty list,
							// which shows as an empty result.
							var result = r == null ? SearchEmpty : r;
							SearchResult = result;
						});
		}

		public ICommand TapCommand
		{
			get
			{
				// A new command object is built on each read; a null parameter is ignored.
				return new DelegateCommand<object>(p => 
					{
						if (p == null)
						{
							return;
						}
						var stranger = p as Stranger;
						var phoneNumber = SessionType;
						var pd = new ParameterDictionary
						{ 
							{ "id", stranger.Sid }, 
							{ "phonenumber", stranger.PhoneNumber }, 
							{ "stype", phoneNumber.ToString() },
						};
						NavigationUtil.Navigate(typeof(SessionPage), pd);
					});
			}
		}

		#region CreateGroups
		/// <summary>
		/// Every matching session is keyed "@", so the result holds at most one group, capped at
		/// Constant.kRecentLimit items; with a limit of 3 and five matches sorted by TimeTag, the
		/// three newest remain. A null list gives null; no match gives an empty sequence.
		/// </summary>
		public static IEnumerable<AlphaKeyGroup<Stranger>> CreateGroups(IEnumerable<Session> list, SessionType type, bool sort)
		{
			if (list == null)
			{
				return null;
			}
			var result = sort ? from f in list
								where f.SessionType == type && f.Object != null && f.Object is Stranger
								select new { f = f, key = "@" } into a
								select new { f = a.f, key = a.key, s = a.f.Object as Stranger } into a
								orderby a.f.TimeTag descending
								group a.s by a.key into g
								select new AlphaKeyGroup<Stranger>(g.Key, g.Take(Constant.kRecentLimit))
					  : from f in list
						where f.SessionType == type && f.Object != null && f.Object is Stranger
						select new { f = f, key = "@" } into a
						select new { f = a.f, key = a.key, s = a.f.Object as Stranger } into a
						group a.s by a.key into g
						select new AlphaKeyGroup<Stranger>(g.Key, g.Take(Constant.kRecentLimit));
			return result;
		}
		#endregion

		#region SearchAsync
		/// <summary>
		/// Flattens all groups except the one labelled with the Recent text, keeps the entries
		/// SearchHelper.IsMatch accepts, and orders them by Name. A group replaced by recent
		/// sessions keeps the "@" key, so its entries are still searched.
		/// </summary>
		private List<Stranger> SearchPhoneBook(List<AlphaKeyGroup<Stranger>> list, string filter)
		{
			if (list == null || list.Count() == 0 || string.IsNullOrWhiteSpace(filter))
			{
				return null;
			}
			var groups = string.IsNullOrWhiteSpace(filter) ? null
				: from g in list
				  where g.Key != AppResources.Current["Recent.Text"]
				  from fs in g.ToList()
				  select new { g = g, fs = fs } into a
				  where SearchHelper.IsMatch(a.fs, filter)
				  orderby a.fs.Name ascending
				  select a.fs;
			if (groups != null)
			{
				return groups.ToList();
			}
			return null;
		}
		#endregion

		#region Load
		/// <summary>
		/// Does the same grouping and merge as LoadAsync, but on the calling thread, and assigns
		/// Strangers directly.
		/// </summary>
		private void Load()
		{
			var userService = DataCenter.GetService<UserService>();
			var sessionService = DataCenter.GetService<SessionService>();
			#region Group
            var pbc_list = PhoneBookCollection.CreateGroups(userService.DataSet.PhoneBookCollection,
				SessionType == SessionType.FixedLineSmsSession, true);
			var vip = CreateGroups(sessionService.DataSet.SessionDictionary.Values.ToList(), SessionType, true);
			#endregion
			#region Reload
			// When recent sessions exist, their "@" group replaces the phone book group with the
			// same key; otherwise the phone book "@" group is kept under the Recent text label.
			if (vip != null && vip.Count() > 0)
			{
				foreach (var g in vip)
				{
					var match = pbc_list.FindIndex(c => c.Key == g.Key);
					if (match != -1)
					{
						pbc_list[match] = g;
					}
				}
			}
			else
			{
				var match = pbc_list.FindIndex(c => c.Key == "@");
				if (match != -1)
				{
					pbc_list[match] = new AlphaKeyGroup<Stranger>(AppResources.Current["Recent.Text"], pbc_list[match]);
				}
			}
			Strangers = pbc_list;
			#endregion
		}

		/// <summary>
		/// Completes through a TaskCompletionSource: it faults with ArgumentNullException when a
		/// service is missing, and otherwise the background task sets the merged list. Cancellation
		/// is checked after each grouping step.
		/// </summary>
		private Task<List<AlphaKeyGroup<Stranger>>> LoadAsync(CancellationToken token)
		{
			var tcs = new TaskCompletionSource<List<AlphaKeyGroup<Stranger>>>();
			var userService = DataCenter.GetService<UserService>();
			var sessionService = DataCenter.GetService<SessionService>();
			if (userService == null || sessionService == null)
			{
				tcs.TrySetException(new ArgumentNullException());
				return tcs.Task;
			}
			// The collections are copied on the calling thread before the task starts, so the task
			// does not enumerate the live data sets.
			var phonebook = userService.DataSet.PhoneBookCollection == null ? null : userService.DataSet.PhoneBookCollection.ToList();
			var sessions = sessionService.DataSet.SessionDictionary == null ? null
				: sessionService.DataSet.SessionDictionary.Values.ToList();
			Task.Factory.StartNew(() =>
			{
				#region Group
                var pbc_list = PhoneBookCollection.CreateGroups(phonebook,
					SessionType == SessionType.FixedLineSmsSession, true);
				TaskUtil.HandleFaultAndCancelation(tcs, token);
				var vip = CreateGroups(sessions, SessionType, true);
				TaskUtil.HandleFaultAndCancelation(tcs, token);
				#endregion
				#region Reload
				if (vip != null && vip.Count() > 0)
				{
					foreach (var g in vip)
					{
						var match = pbc_list.FindIndex(c => c.Key == g.Key);
						if (match != -1)
						{
							pbc_list[match] = g;
						}
					}
				}
				else
				{
					var match = pbc_list.FindIndex(c => c.Key == "@");
					if (match != -1)
					{
						pbc_list[match] = new AlphaKeyGroup<Stranger>(AppResources.Current["Recent.Text"], pbc_list[match]);
					}
				}
				tcs.TrySetResult(pbc_list);
				#endregion
			}, token);
			return tcs.Task;
		}
		#endregion
		#region OnNavigted
		public void Search_TextChanged(object sender, TextChangedEventArgs e)
		{

		}
		/// <summary>
		/// On back navigation the earlier list is kept. Otherwise the parameters must hold a "type"
		/// entry naming a SessionType value, or the exception is swallowed by the catch below.
		/// </summary>
		public override async void OnNavigatedTo(NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);
			if (NavigationMode.Back != e.NavigationMode)
			{
				var pd = e.Parameter as ParameterDictionary;
				var value = pd["type"].ToString();
				SessionType = (SessionType)Enum.Parse(typeof(SessionType), value);
				// Only FixedLineSession changes the title; other types keep the one set in the
				// constructor.
				if (SessionType == SessionType.FixedLineSession)
				{
					Title = AppResources.Current["FixedLineMessage.Text"];
				}
				try
				{
					// Cancels a load still running from an earlier visit before the new load
					// starts.
					if (CancelTokenSource != null)
					{
						CancelTokenSource.Cancel();
						CancelTokenSource.Dispose();
					}
					CancelTokenSource = new CancellationTokenSource();
					var list = await LoadAsync(CancelTokenSource.Token);
					// Checked after the await because OnNavigatingFrom can cancel while the load
					// runs, and a stale list must not replace the current one.
					if (CancelTokenSource.Token.IsCancellationRequested)
					{
						return;
					}
					Strangers = list;

					// 通讯录比较耗时 单独出来处理
					var refresh = await AddressBookHelper.RefreshPhoneContacts(CancelTokenSource.Token);
					if (true == refresh)
					{
						IsContactsReloading = true;
						var pblist = await LoadAsync(CancelTokenSource.Token);
						if (CancelTokenSource.Token.IsCancellationRequested)
						{
							IsContactsReloading = false;
							return;
						}
						Strangers = pblist;
						IsContactsReloading = false;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		public override void OnNavigatingFrom(NavigatingCancelEventArgs e)
		{
			base.OnNavigatingFrom(e);
			// Only back navigation cancels the load; moving forward to SessionPage lets it finish,
			// so the list is ready on return.
			if (e.NavigationMode == NavigationMode.Back)
			{
				if (CancelTokenSource != null)
				{
					CancelTokenSource.Cancel();
					CancelTokenSource.Dispose();
					CancelTokenSource = null;
				}
			}
		}

		public override void OnNavigatedFrom(NavigationEventArgs e)
		{
			base.OnNavigatedFrom(e);
		}

		/// <summary>
		/// An active filter is cleared instead of leaving the page; the empty Filter then flows
		/// through the throttled search and resets SearchResult to the empty list.
		/// </summary>
		public override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
		{
			base.OnBackKeyPress(e);
			if (!string.IsNullOrWhiteSpace(Filter))
			{
				e.Cancel = true;
				Filter = string.Empty;
			}
		}
		#endregion
	}
}
