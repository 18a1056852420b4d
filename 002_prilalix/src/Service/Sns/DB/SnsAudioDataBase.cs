using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using prilalix.Service.Sns.Protocol;

namespace prilalix.Service.Sns.DB
{
    /// <summary>
    /// 处理离线数据库
    /// </summary>
    public class SnsAudioDataBase
    {
		/// <summary>
		/// 数据库访问变量
		/// </summary>
		/// <value>The sql conn.</value>
		private SQLiteAsyncConnection SqlConn { get; set; }

		/// <summary>
		/// 默认SQLS
		/// </summary>
		/// <value>The default S Q ls.</value>
		private IList<string> DefaultSQLs { get; set; }


		/// <summary>
		/// 数据库路径
		/// </summary>
		/// <value>The data base path.</value>
		private string DataBasePath { get; set; }

		/// <summary>
		/// 建表
		/// </summary>
		/// <param name="db">File name.</param>
		public void Init(string db)
		{
			// The path must be set before OpenDataBase, which reads it when it first creates the
			// connection.
			DataBasePath = db;
			InitSqls();
			OpenDataBase();
		}

		/// <summary>
		/// 初始化SQL
		/// </summary>
		private void InitSqls()
		{
			string sql = string.Empty;

			//创建离线表, 如果会使用 索引，则需要确认 此时表名是否已经创建
			sql = "CREATE TABLE IF NOT EXISTS audio('url' TEXT PRIMARY KEY, 'hasReaded' BOOLEAN)";
			DefaultSQLs = new List<string> { sql };

		}

		/// <summary>
		/// 开启数据库, 会自动创建一个数据库
		/// </summary>
		/// <returns><c>true</c> 操作成功, <c>false</c> error.</returns>
		private bool OpenDataBase()
		{
			string dbPath = DataBasePath;

			// A second Init keeps the existing connection, so a new path is ignored.
			if (SqlConn == null)
			{
				SqlConn = new SQLiteAsyncConnection(dbPath, true);
			}
   
			if (SqlConn == null)
			{
				return false;
			}

			bool success = true;
		
			try
			{
				foreach (string sql in DefaultSQLs)
				{
					// Blocks on the async call so table creation finishes before Init returns;
					// later queries assume the audio table exists. A negative count marks failure,
					// but the loop still runs every statement.
					int ret = SqlConn.ExecuteAsync(sql).Result;
					if (ret < 0)
					{
						success = false;
					}

				}
			}
			catch (Exception e)
			{
				var message = e.Message;
				success = false;
			}

			return success;
		}

		/// <summary>
		/// 关闭数据库, 注: 这里不需要这个函数, SqlConn.close(),会和上层操作冲突
		/// </summary>
		public void Close()
		{
		}

		/// <summary>
		/// 是否具有该音频
		/// </summary>
		/// <returns>The audio readed.</returns>
		public async Task<bool> IsAudioReaded(string url)
		{
			string sql = "SELECT hasReaded FROM audio WHERE url = ?";
			IDictionary<string, Type> keys = SnsDBHelper.AudioTableKeys();

			List<IDictionary<string, object>> d = await SqlConn.QueryAsyncEx(sql, keys, url);
			// An unknown url counts as not listened to, so callers cannot tell a missing row from
			// a false flag.
			if (d == null || d.Count == 0)
			{
				return false;
			}

			// Reads only the first row; url is the primary key, so at most one row can match.
			bool hasReaded = Convert.ToBoolean(d[0][SnsConstant.kDataBaseAudioHasReaded]);

			return hasReaded;
		}

		// 设置音频

		/// <summary>
		/// Sets the audio readed.
		/// </summary>
		/// <returns><c>true</c>, if audio readed was set, <c>false</c> otherwise.</returns>
		/// <param name="url">URL.</param>
		/// <param name="hasreaded">If set to <c>true</c> hasreaded.</param>
		public async Task<bool> SetAudioReaded(string url, bool hasreaded)
		{
			// Because url is the primary key, REPLACE overwrites an existing row, so calling this
			// twice for one url keeps a single row with the latest flag.
			string sql = "INSERT OR REPLACE INTO audio(url, hasReaded) values (?, ?)";

			int ret = await SqlConn.ExecuteAsync(sql, url, hasreaded);

			return ret >= 0;
		}
	}

}
