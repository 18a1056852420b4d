using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace prilalix.Common
{
	/// <summary>
	/// This is an implementation of the Collection Alphabetical Group. These groups can then be bound to a page.
	/// </summary>
	/// <remarks>
	/// This is an implementation of the addressbook-sample as shown in the following article:
	/// https://msdn.microsoft.com/en-us/library/windows/apps/jj712616.aspx
	/// </remarks>
	/// <seealso cref="System.Collections.Generic.List{T}" />
	/// <seealso cref="prilalix.Common.IGroupKey" />
	public class AlphaKeyGroup<T> : List<T>, IGroupKey
	{
		#region Static

		/// <summary>
		/// Create a list of AlphaGroup<Place> with keys set by a SampleDataSource.
		/// </summary>
		/// <param name="slg">The source of key names.</param>
		/// <returns>An items source for a LongListSelector</returns>
		private static List<AlphaKeyGroup<T>> CreateGroups(Windows.Globalization.Collation.CharacterGroupings slg)
		{
			// One group is built per character grouping, in the collation's order, before any item
			// is placed, so empty letters still appear.
			var list = new List<AlphaKeyGroup<T>>();

			foreach (Windows.Globalization.Collation.CharacterGrouping key in slg)
			{
				// Groupings labelled "..." or blank are keyed with the globe symbol; several such
				// groupings give several groups with the same key.
				if ("..." == key.Label || String.IsNullOrWhiteSpace(key.Label))
				{
					list.Add(new AlphaKeyGroup<T>(GlobeGroupKey));
				}
				else
				{
					list.Add(new AlphaKeyGroup<T>(key.Label));
				}
			}

			return list;
		}

		/// <summary>
		/// Create a list of AlphaGroup<Place> with keys set by a SampleDataSource.
		/// </summary>
		/// <param name="items">The items to place in the groups.</param>
		/// <param name="ci">The CultureInfo to group and sort by. It must match the precise language of the <see cref="l:getKey" />. For example, "uk-UA" is valid and "uk" is not.</param>
		/// <param name="getKey">A delegate to get the key from an item.</param>
		/// <param name="sort">Toggles sorting.</param>
		/// <returns>An items source for a LongListSelector</returns>
		public static List<AlphaKeyGroup<T>> CreateGroups(IEnumerable<T> items, CultureInfo ci, GetKeyDelegate getKey, bool sort)
		{
			var slg = new Windows.Globalization.Collation.CharacterGroupings();
			var groups = CreateGroups(slg);

			foreach (var item in items)
			{
				// Lookup returns the label of the grouping the item's key falls in.
				var lable = slg.Lookup(getKey(item));
				if ("..." == lable || String.IsNullOrWhiteSpace(lable))
					lable = GlobeGroupKey;
				// With duplicate keys the first matching group wins. Items whose label matches no
				// group key are left out of the result.
				var index = groups.FindIndex(g => g.Key.Equals(lable, StringComparison.CurrentCulture));
				if (index >= 0 && index < groups.Count)
					groups[index].Add(item);
			}

			// Only items within each group are sorted by ci; the group order stays that of the
			// groupings.
			if (sort)
				foreach (var group in groups)
					group.Sort((c0, c1) => ci.CompareInfo.Compare(getKey(c0), getKey(c1)));

			return groups;
		}

		#endregion Static

		public string Key { get; set; }

		/// <summary>
		/// The grouping key for items without a letter group.
		/// </summary>
		/// <value>
		/// The GlobeGroupKey is 🌐.
		/// </value>
		const string GlobeGroupKey = "🌐";

		/// <summary>
		/// Initializes a new instance of the <see cref="AlphaKeyGroup{T}" /> class.
		/// </summary>
		/// <param name="key">The group key.</param>
		public AlphaKeyGroup(string key)
		{
			Key = key;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AlphaKeyGroup{T}" /> class.
		/// </summary>
		/// <param name="grouping">The grouping.</param>
		public AlphaKeyGroup(IGrouping<string, T> grouping)
		{
			Key = grouping.Key;
			AddRange(grouping);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AlphaKeyGroup{T}" /> class.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="list">The list.</param>
		public AlphaKeyGroup(string key, IEnumerable<T> list)
		{
			Key = key;
			AddRange(list);
		}

		/// <summary>
		/// Delegate used to return a key to categorize an item in the list by.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>The key representing the item</returns>
		public delegate string GetKeyDelegate(T item);
	}
}
