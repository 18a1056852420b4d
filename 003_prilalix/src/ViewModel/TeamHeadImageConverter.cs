using System;
using Windows.UI.Xaml.Data;
using prilalix.Data;
using prilalix.Service;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Head image of a team, given the team or its id; an id of no known team gives null.
    /// </summary>
    public class TeamHeadImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            Team team = value as Team;
            if (team == null && value is string)
            {
                string tid = value as string;
                TeamService service = DataCenter.GetService<TeamService>();
                if (service != null && service.DataSet != null && service.DataSet.TeamCollection != null)
                {
                    service.DataSet.TeamCollection.TryGetValue(tid, out team);
                }
            }
            return team == null ? null : team.HeadIcon;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
