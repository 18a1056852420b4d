/*
 * Holds one pending navigation target in CoreApplication.Properties under a fixed key. Register
 * overwrites any earlier entry. GetRedirection returns the entry once and removes it, and returns
 * null when nothing is stored.
 */
using System;
using Windows.ApplicationModel.Core;
using prilalix.Common.Controls;

namespace prilalix
{
	public class RedirectionInfo
	{
		public Type ClassType { get; set; }
		public object Parameter { get; set; }
	}

	public class RedirectionManager
	{
		private static readonly string RedictionKey = "NavigateToOnLogin";

		public static void Register(RedirectionInfo info)
		{
			CoreApplication.Properties[RedictionKey] = info;
		}

		public static RedirectionInfo GetRedirection()
		{
			if (CoreApplication.Properties.ContainsKey(RedictionKey))
			{
				var info = CoreApplication.Properties[RedictionKey] as RedirectionInfo;
				CoreApplication.Properties.Remove(RedictionKey);
				return info;
			}
			return null;
		}
	}
}
