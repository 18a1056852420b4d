/*
 * Keeps the teams of one public account as an observable list. It turns provider records into
 * PublicAccountTeam objects and gives each one a rotating image index from 1 to MaxImagesCount.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace prilalix.Data
{
    /// <summary>
    /// 公众账号讨论组（群）列表集合。
    /// </summary>
    public class PublicAccountTeamsCollection : ObservableCollection<PublicAccountTeam>
    {
        // 成员锁
        private object _lockObj = new object();

        private uint _imageIndex;

        // 静态图片数目
        private readonly uint MaxImagesCount = 10;

        public PublicAccountTeamsCollection()
        {
            Random rnd = new Random((int)DateTime.Now.ToFileTime());
            // Random.Next excludes its upper bound, so the start is 1 to 9 and the first added
            // team gets 2 to 10.
            _imageIndex = (uint)rnd.Next(1, (int)(MaxImagesCount));
        }

        private uint NextIndex()
        {
            // Cycles through 1 to 10: 9 becomes 10, and 10 wraps to 0, which is then moved to 1.
            _imageIndex = (_imageIndex + 1) % (MaxImagesCount + 1);
            if (_imageIndex == 0)
            {
                _imageIndex = 1;
            }

            return _imageIndex;
        }

        public void Add(nbiz.provider.PATeam team)
        {
            PublicAccountTeam pteam = new PublicAccountTeam();
            // set image index.
            pteam.ImageIndex = NextIndex();
            pteam.CreateFrom(team);

            lock (_lockObj)
            {
                // pteam is a PublicAccountTeam, so this calls the base Add rather than this PATeam
                // overload.
                this.Add(pteam);
            }
        }

        public PublicAccountTeam FindById(string tid)
        {
            lock (_lockObj)
            {
                var team = this.FirstOrDefault(c => c.TeamId == tid);
                return (team);
            }
        }
    }
}
