/*
 * News access that also manages the NewsRelation link table, where each row points from one news
 * item (NewsId) to a related one (RelationId).
 */
using System.Collections.Generic;
using PrileTra.DAL;

namespace PrileTra.BLL
{
    public class News : BaseBLL<News, Model.News>
    {
        /// <summary>
        /// 相关新闻
        /// </summary>
        public List<Model.News> GetList(int newsId)
        {
            // Links are one-way and come back in the order of the relation rows' Ids.
            return SqliteHelper.Query<Model.News>("select n.* from News n join NewsRelation r on n.Id=r.RelationId where r.NewsId=@p0 order by r.Id", newsId);
        }

        /// <summary>
        /// 添加相关新闻
        /// </summary>
        public void Add(int newsId, int id)
        {
            // Nothing here checks for an existing pair, so adding the same link twice stores two
            // rows.
            SqliteHelper.Execute("insert into NewsRelation (NewsId, RelationId) values (@p0, @p1)", newsId, id);
        }

        /// <summary>
        /// 删除相关新闻
        /// </summary>
        public void Delete(int newsId, int id)
        {
            SqliteHelper.Execute("delete from NewsRelation where NewsId=@p0 and RelationId=@p1", newsId, id);
        }
    }
}
