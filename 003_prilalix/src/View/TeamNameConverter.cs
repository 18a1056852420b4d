using System;
using Windows.UI.Xaml.Data;
using prilalix.Data;
using prilalix.Service.Helpers;

namespace prilalix.View
{
    /// <summary>
    /// Gives a team's display name: its own name when it has one, otherwise the name made from its
    /// members. Accepts a Team or a team id.
    /// </summary>
    public class TeamNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            Team team = value as Team;
            if (team != null)
            {
                return string.IsNullOrWhiteSpace(team.Name) ? TeamHelper.GetTeamName(team.Tid) : team.Name;
            }
            string tid = value as string;
            return TeamHelper.GetTeamName(tid);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // One-way binding only.
            throw new NotSupportedException();
        }
    }
}
