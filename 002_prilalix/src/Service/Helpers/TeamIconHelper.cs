/*
 * Keeps a team photo id table, held in TeamService's data set and saved to a JSON file in the user
 * folder, and builds each team's HeadIcon string from the photo URLs of its first members.
 * UpdateTeamPhotoId changes the table and deletes the replaced photo file, while SaveTeamPhotoIds
 * and LoadTeamPhotoIds write and read the table at the path from TeamPhotoIdsFilePath.
 * RefreshIcons records in a static user-to-team index which users an icon used, so RefreshTeamIcon
 * and the join and quit hooks rebuild only the teams a member change touches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Data;
using Windows.Storage;

namespace prilalix.Service.Helpers
{
    /// <summary>
    /// 群组头像辅助类
    /// </summary>
    public static class TeamIconHelper
    {
        /// <summary>
        /// 更新群照片信息
        /// </summary>
        public static async Task<bool> UpdateTeamPhotoId(string tid, string photo_id)
        {
            // Returns false without touching anything when the service or its photo id table is
            // not available.
            var team_service = DataCenter.GetService<TeamService>();
            if (team_service == null || team_service.DataSet.TeamPhotoIdDictionary == null)
            {
                return false;
            }

            var photo_ids = team_service.DataSet.TeamPhotoIdDictionary;
            var photo_id_item = photo_ids.TryGetValue(tid);
            // A team seen for the first time just gets a new entry; there is no earlier photo file
            // to delete.
            if (photo_id_item == null)
            {
                var new_photo_info = new TeamPhotoId();
                new_photo_info.Tid = tid;
                new_photo_info.PhotoId = photo_id;
                photo_id_item = new_photo_info;
                photo_ids[tid] = photo_id_item;
                return true;
            }

            // The old id is read first so its photo file can be deleted; the new id stays stored
            // even when the path turns out blank and false is returned.
            var old_photo_id = photo_id_item.PhotoId;
            photo_id_item.PhotoId = photo_id;
            try
            {
                var total_path = FileUtil.CalcPhotoFilePathByName(old_photo_id);
                if (string.IsNullOrWhiteSpace(total_path))
                {
                    return false;
                }
                await StoreFileAccess.DeleteFileAsync(total_path);
            }
            catch (Exception)
            {
            }
            // Deletion errors are ignored, so an existing entry that reaches this point reports
            // true.
            return true;
        }

        public static string TeamPhotoIdsFilePath()
        {
            var user_folder = PrilalixCoreHelper.UserDirectory();
            if (string.IsNullOrWhiteSpace(user_folder))
            {
                return null;
            }
            // The file name is appended directly, with no separator added here.
            user_folder += Constant.kTeamPhotoIdsFileName;
            return user_folder;
        }

        /// <summary>
        /// 保存群照片到本地
        /// </summary>
        public static async Task SaveTeamPhotoIds()
        {
            var team_service = DataCenter.GetService<TeamService>();
            if (team_service == null || team_service.DataSet.TeamPhotoIdDictionary == null)
            {
                return;
            }

            var ds = team_service.DataSet.TeamPhotoIdDictionary;
            // An empty table is not written, so an existing file keeps its previous contents.
            if (ds.Count == 0)
            {
                return;
            }

            var photo_ids = ds.Values.ToList();
            try
            {
                var total_path = TeamPhotoIdsFilePath();
                var file = await Common.StoreFolderAccess.LocalUserFolder.CreateFileAsync(total_path, CreationCollisionOption.ReplaceExisting);
                using (var stream = await file.OpenStreamForWriteAsync())
                {
                    var photo_id_json_serializer = new DataContractJsonSerializer(typeof(List<TeamPhotoId>));
                    photo_id_json_serializer.WriteObject(stream, photo_ids);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("SaveTeamPhotoIds Err:{0}", ex.Message);
            }
        }

        /// <summary>
        /// 从本地读取群照片信息
        /// </summary>
        public static async Task<TeamPhotoIdDictionary> LoadTeamPhotoIds()
        {
            TeamPhotoIdDictionary result = null;
            try
            {
                var total_path = TeamPhotoIdsFilePath();
                // When anything fails, including a missing file or unreadable JSON, the exception
                // is logged and null is returned.
                var file = await Common.StoreFolderAccess.LocalUserFolder.GetFileAsync(total_path);
                if (file != null)
                {
                    var file_stream = await Common.StoreFileAccess.OpenStreamForReadAsync(file);
                    using (var stream = file_stream)
                    {
                        var photo_id_json_serializer = new DataContractJsonSerializer(typeof(List<TeamPhotoId>));
                        var json_o = photo_id_json_serializer.ReadObject(stream) as List<TeamPhotoId>;
                        if (json_o != null)
                        {
                            // ToDictionary throws on a repeated Tid, which the catch turns into a
                            // null result rather than a partial table.
                            result = new TeamPhotoIdDictionary(json_o.ToDictionary(t => { return t.Tid; }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("LoadTeamPhotoIds Err:{0}", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 尝试更新群头像，群成员列表变更后执行更新
        /// </summary>
        public static void RefreshIcons(this Team t)
        {
            if (t == null)
            {
                return;
            }
            // HeadIcon format: the tid, a separator, then exactly kTeamPhotoLimit slots each
            // ending in a separator, with empty slots when the team has fewer members; the last
            // character is trimmed at the end.
            var icon_builder = new StringBuilder();
            icon_builder.Append(t.Tid);
            icon_builder.Append(Constant.kSeparator);
            var all_tus = new List<string>();
            var count = nbiz.provider.TeamProvider.GetAllTeamUsers(t.Tid, all_tus);
            var icon_users = new List<string>();
            // With a limit of 4, separator S and members a and b, this builds tid S urlA S urlB S
            // S S, and trimming gives tid S urlA S urlB S S, so the slot count stays fixed.
            for (int i = 0; i < Constant.kTeamPhotoLimit; ++i)
            {
                if (i < count)
                {
                    var the_user = all_tus[i];
                    icon_builder.Append(nbiz.provider.UsersProvider.GetUserPhotoURL(the_user));
                    // Registers the user against this team so a change to that user rebuilds this
                    // icon; users pushed out of the first slots are not unregistered here.
                    users_in_teamicon_dictionary_.AddItem(the_user, t.Tid);
                    icon_users.Add(the_user);
                }
                icon_builder.Append(Constant.kSeparator);
            }
            t.IconUsers = icon_users;
            t.HeadIcon = icon_builder.ToString(0, icon_builder.Length - 1);
        }

        /// <summary>
        /// 群成员发生变化时，调用此处更新头像。
        /// </summary>
        /// <param name="uid"></param>
        public static void RefreshTeamIcon(string uid)
        {
            var user_of_dict = users_in_teamicon_dictionary_.TryGetValue(uid);
            if (user_of_dict == null)
            {
                return;
            }

            var team_service = DataCenter.GetService<TeamService>();
            if (team_service == null)
            {
                return;
            }

            var team_it = team_service.DataSet.TeamCollection;
            if (team_it == null)
            {
                return;
            }

            foreach(var each_in_dict in user_of_dict)
            {
                var th = team_it.TryGetValue(each_in_dict);
                if (th != null)
                {
                    RefreshIcons(th);
                }
            }
        }

        /// <summary>
        /// 本地完成进入
        /// </summary>
        public static void RefreshTeamIconOnJoin(this Team t, string uid)
        {
            // A team whose icon already shows kTeamPhotoLimit users is left as is when someone
            // joins; a null IconUsers still triggers a rebuild.
            if (t == null || t.IconUsers != null && t.IconUsers.Count >= Constant.kTeamPhotoLimit)
            {
                return;
            }

            RefreshIcons(t);
        }

        /// <summary>
        /// 本地完成退出
        /// </summary>
        public static void RefreshTeamIconOnQuit(this Team t, string uid)
        {
            if (t == null || t.IconUsers == null)
            {
                return;
            }

            // Only a registered user can change the icon by leaving; RefreshIcons re-registers
            // them if they still fill a slot.
            if (!users_in_teamicon_dictionary_.Contains(uid, t.Tid))
            {
                return;
            }

            users_in_teamicon_dictionary_.RemoveItem(uid, t.Tid);
            RefreshIcons(t);
        }

        /// <summary>
        /// Static index from user id to the team ids whose HeadIcon includes that user, shared by
        /// every Team and filled only by RefreshIcons.
        /// </summary>
        private static UserInTeamIconDictionary users_in_teamicon_dictionary_ = new UserInTeamIconDictionary();
    }
}
