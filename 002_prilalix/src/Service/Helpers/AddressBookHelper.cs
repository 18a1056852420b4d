/*
 * Reads the phone's contact store into a deduplicated set of Stranger entries keyed by normalized
 * phone number, reports those numbers to AddressBookProvider, and merges new ones into the user
 * service's phone book. RefreshPhoneContacts drives the flow: LoadPhoneBooksAsync calls
 * GetPhoneContacts, then only numbers that are neither already stored nor the user's own are
 * appended. RefreshAddressBook then tags each entry with its registration state and links it to
 * any matching session. SaveContact writes one number back to the phone's contact store.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel.Contacts;
using System.Collections.Generic;
using prilalix.Common.Utilities;
using prilalix.Data;
using nbiz.provider;


namespace prilalix.Service.Helpers
{
	public static class AddressBookHelper
	{
		/// <summary>
		/// Every stored entry is checked with the provider. A registered number takes the returned
		/// uid as its Sid, and every entry gets a UserState derived from that uid. Entries that
		/// UsersHelper counts as users are never attached to sessions. The rest become the Object
		/// of the session keyed by their Sid, if one exists.
		/// </summary>
		public static void RefreshAddressBook()
		{
			var user_service = DataCenter.GetService<UserService>();
			var session_service = DataCenter.GetService<SessionService>();
			if(user_service == null || session_service == null)
			{
				return;
			}
			var pbc = user_service.DataSet.PhoneBookCollection;
			if(pbc == null || pbc.Count == 0)
			{
				return;
			}
			var sd = session_service.DataSet.SessionDictionary;

			foreach(var item in pbc)
			{
				var mobile_uinfo = AddressBookProvider.IsMobileRegisteredPrilalix(item.PhoneNumber);
				if(mobile_uinfo.is_prilalix_user_)
				{
					item.Sid = mobile_uinfo.uid;
				}
				item.UserState = CandidateHelper.GetUserState(mobile_uinfo.uid);
				if(UsersHelper.IsPrilalixUser(item))
				{
					continue;
				}
				if (sd == null)
				{
					continue;
				}
				
				var sess = sd.TryGetValue(item.Sid);
				if(sess == null)
				{
					continue;
				}
				sess.Object = item;
			}
			var self = user_service.DataSet.Self;
			if (self == null) return;
			// Removal happens after the loop, so the user's own entry is still looked up above.
			// Nothing is removed when Self is null.
			pbc.RemoveAll(c => c.Sid == self.Uid);
		}

		public static async Task<PhoneBookCollection> LoadPhoneBooksAsync(CancellationToken token)
		{
			try
			{
				var result = await GetPhoneContacts(token).ConfigureAwait(false);
				// An empty or missing contact list returns null without syncing, and
				// RefreshPhoneContacts treats that as a failed refresh.
				if (result == null||result.Count == 0)
				{
					return null;
				}
				var ds = new List<string>();
				foreach (var s in result)
				{
					ds.Add(s.PhoneNumber);
				}
				
				AddressBookProvider.InvokeSyncAddressBook(ds);
				return result;
			}
			catch (TaskCanceledException)
			{
				// Cancellation yields null instead of propagating, and any other exception is
				// logged and also yields null.
				return null;
			}
			catch (System.Exception e)
			{
				LogHelper.LogApp("LoadPhoneBooksAsync :{0}", e.Message);
				return null;
			}
		}

		public static async Task<PhoneBookCollection> GetPhoneContacts(CancellationToken token)
		{
			var store = await ContactManager.RequestStoreAsync().AsTask(token);
			if (store == null) return null;
			token.ThrowIfCancellationRequested();
			var contacts = await store.FindContactsAsync().AsTask(token);
			token.ThrowIfCancellationRequested();
			if (null == contacts || contacts.Count == 0) return null;
			var pbc = new PhoneBookCollection();
			var pcs = new List<Stranger>();
			foreach (var item in contacts)
			{
				token.ThrowIfCancellationRequested();
				foreach (var phone in item.Phones)
				{
					token.ThrowIfCancellationRequested();
					if (string.IsNullOrWhiteSpace(phone.Number)) continue;
					// Each raw number passes MatchNumber, then MatchMobileNumber, falling back to
					// MatchTelNumber. A number that matches neither is dropped before FixedNumber
					// normalizes it. The result serves as both Sid and PhoneNumber.
					var pn = Utils.MatchNumber(phone.Number);
					if (string.IsNullOrWhiteSpace(pn)) continue;
					var numbers = Utils.MatchMobileNumber(pn);
					if (string.IsNullOrWhiteSpace(numbers))
					{
						numbers = Utils.MatchTelNumber(pn);
					}
					if (string.IsNullOrWhiteSpace(numbers)) continue;
					numbers = Utils.FixedNumber(numbers);
					// The last name is joined directly to the first name with no separator. When
					// both are blank, the number is used as the name.
					var name = item.LastName + item.FirstName;
					if (string.IsNullOrWhiteSpace(name))
					{
						name = numbers;
					}

					var s_stranger = new Stranger
					{
						Sid = numbers,
						Name = name,
						PhoneNumber = numbers,
						UserState = UserState.kUnDefined,
						Icon = PhotoProvider.GetUserPhoto("", true)
					};
					if (string.IsNullOrWhiteSpace(s_stranger.Name))
					{
						s_stranger.Name = s_stranger.PhoneNumber;
					}
					pcs.Add(s_stranger);
				}
			}
			// Distinct keeps the first entry of each group that PhoneContactComparer treats as
			// equal. An empty outcome still returns an empty collection, not null.
			var unep = pcs.Distinct(new PhoneContactComparer());
			if(unep != null && unep.Count() > 0)
			{
				pbc.AddRange(unep);
			}
			return pbc;
		}

		public static async Task<bool> RefreshPhoneContacts(CancellationToken token)
		{
			try
			{
				var result = await LoadPhoneBooksAsync(token);
				var user_service = DataCenter.GetService<UserService>();
				var session_service = DataCenter.GetService<SessionService>();
				if (result == null || user_service == null || session_service == null) return false;
				token.ThrowIfCancellationRequested();

				// The stored collection is copied, so it stays untouched until the merged
				// collection is assigned below.
				var pbc		= user_service.DataSet.PhoneBookCollection == null 
								? null : user_service.DataSet.PhoneBookCollection.ToList();
				// With nothing stored yet, the fresh result is stored as is and false is returned,
				// so RefreshAddressBook is not run on this path.
				if (pbc == null || pbc.Count == 0)
				{
					user_service.DataSet.PhoneBookCollection = result;
					return false;
				}
				var my_phone = UsersHelper.GetMyMobile();
				var t = await Task.Factory.StartNew(() =>
				{
					var r = new PhoneBookCollection();
					// ToDictionary throws if two stored entries share a phone number. That
					// exception reaches the general catch, is logged, and the method returns
					// false.
					var qpn = pbc.ToDictionary(c => c.PhoneNumber);
					foreach(var item in result)
					{
						token.ThrowIfCancellationRequested();
						if(qpn.ContainsKey(item.PhoneNumber)||my_phone == item.PhoneNumber)
						{
							continue;
						}
						r.Add(item);
					}
					return r;
				},token);
				// The method returns true only when at least one new number was appended and the
				// address book was refreshed.
				if (t.Count == 0) return false;
				pbc.AddRange(t);
				user_service.DataSet.PhoneBookCollection = new PhoneBookCollection(pbc);
				RefreshAddressBook();
				return true;
			}
			catch (TaskCanceledException)
			{
			}
			catch (System.Exception e)
			{
				LogHelper.LogApp("RefreshPhoneContacts:{0}", e.Message);
			}
			return false;
		}

		public static async Task SaveContact(string phone_number, string display_name = "")
		{
			var store = await Windows.Phone.PersonalInformation.ContactStore.CreateOrOpenAsync();
            var contact = new Windows.Phone.PersonalInformation.StoredContact(store);
			contact.DisplayName = display_name;
			var properties = await contact.GetPropertiesAsync();
			properties.Add(Windows.Phone.PersonalInformation.KnownContactProperties.MobileTelephone, phone_number);
			await contact.SaveAsync();
		}
	}
}
