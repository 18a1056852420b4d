/*
 * Static helpers that look up the SnsService through DataCenter, take its SnsDB and delegate feed
 * reads and writes to it. Each method returns null or false when the service or database is
 * missing. SaveFeeds first removes the stored feeds in the time window that the new list covers,
 * then writes the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prilalix.Data;
using System.Threading.Tasks;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Sns.DB;
using prilalix.Common.Utilities;
using prilalix.Common;

namespace prilalix.Service.Helpers {
	public static partial class SnsHelper {
		#region Sns

		public static async Task<SnsFeed> GetLastFeed(Snser snser)
		{
			var service = DataCenter.GetService<SnsService>();
			if (service == null)
				return null;

			var database = service.SnsDB;

			if (database == null)
				return null;

			SnsFeed feed = await database.NewestFeed(snser);

			return feed;
		}

		public static async Task<IList<SnsFeed>> GetLastFeeds(Snser snser, int limit)
		{
			var service = DataCenter.GetService<SnsService>();
			if (service == null)
				return null;

			var database = service.SnsDB;

			if (database == null)
				return null;

			IList<SnsFeed> feeds = await database.NewestCachedFeeds(snser, limit);

			return feeds;
		}

		/// <summary>
		/// max_time is passed to FeedSmallThan as the upper time bound.
		/// </summary>
		public static async Task<IList<SnsFeed>> GetOldFeeds(Snser snser, int max_time, int limit)
		{
			var service = DataCenter.GetService<SnsService>();
			if (service == null)
				return null;

			var database = service.SnsDB;

			if (database == null)
				return null;

			IList<SnsFeed> feeds = await database.FeedSmallThan(snser, max_time, limit);

			return feeds;
		}


		public static async Task<bool> AddFeed(SnsFeed feed, Snser snser)
		{
			if (feed == null)
				return false;

			var service = DataCenter.GetService<SnsService>();
			if (service == null)
				return false;

			var database = service.SnsDB;
			if (database == null)
				return false;

			await database.AddFeed(feed, snser);

			// Comments and likes are stored only when a snser is given, and both lists go through
			// AddComments.
			if (snser != null) {
				if (feed.Comments != null)
					await database.AddComments(feed.Comments.Comments);

				if (feed.Likes != null)
					await database.AddComments(feed.Likes.Comments);
			}

			return true;
		}

		public static async Task<bool> SaveFeeds(Snser snser, IList<SnsFeed> feeds)
		{
			var service = DataCenter.GetService<SnsService>();
			if (service == null)
				return false;

			var database = service.SnsDB;
			if (database == null)
				return false;

			IList<long> ids = null;

			int min_time = int.MaxValue;
			// max_time stays int.MaxValue, so the window has no upper limit.
			int max_time = int.MaxValue;

			// clear old 补足缺失
			if (feeds == null || feeds.Count == 0) {
				// With no feeds the window spans every time, so all of the snser's stored feed ids
				// are removed.
				min_time = int.MinValue;
			}
			else {
				var first = feeds.ElementAt(0);
				var last = feeds.ElementAt(feeds.Count - 1);
				// Taking the smaller of the first and last timetags makes either list order work:
				// ticks 500 and 300 give min_time 300.
				min_time = Math.Min(first.Timetag.ToTicks(), last.Timetag.ToTicks());
			}

			//获取指定时间段内的feed_id列表
			ids = await database.GetFeedIds(snser, min_time, max_time);

			if (ids != null) {
				foreach (var id in ids) {
					// 如果比当前最小id要大，则清除
					await RemoveFeed(id, snser, false);
				}
			}

			// The three-argument overload writes the new feeds after the removal above.
			bool r = await SaveFeeds(snser, feeds, false);

			return r;
		}

		#endregion
	}
}
