/*
 * Answers category questions from one cached list of all categories, loaded through BLL.Category
 * in "ShowOrder, Id desc" order. Every lookup therefore filters memory rather than querying the
 * database. First-level categories have ParentId -1, and the tree helpers go only one level below
 * them. Changes to the Category table show up only after the "Category" cache entry is removed or
 * evicted.
 */
using System.Collections.Generic;
using System.Linq;
using Utils.Common;

namespace PrileTra.Cache
{
    /// <summary>
    /// 类别缓存。一级类别的 ParentId 为 -1
    /// </summary>
    public class Category
    {
        public static readonly Category Instance = new Category();

        public List<Model.Category> GetList()
        {
            return CacheKeys.Get("Category", BLL.Category.Instance.GetList);
        }

        private Model.Category Find(int id)
        {
            // Returns null when no category has that id.
            return GetList().FirstOrDefault(p => p.Id == id);
        }

        /// <summary>
        /// 标题、Meta 关键字、Meta 描述和背景图片
        /// </summary>
        public void GetModel(int catid, ref string title, ref string keyWords, ref string description, ref string bgImage)
        {
            // With no match, the ref values keep whatever the caller passed in.
            Model.Category model = Find(catid);
            if (model != null)
            {
                title = model.Title;
                keyWords = model.KeyWords;
                description = model.Description;
                bgImage = model.BgImage;
            }
        }

        public string GetCatName(int id)
        {
            Model.Category model = Find(id);
            return model == null ? "" : model.CatName;
        }

        public int GetParentId(int id)
        {
            Model.Category model = Find(id);
            // An unknown id also gives -1, the same value a first-level category has.
            return model == null ? -1 : model.ParentId;
        }

        /// <summary>
        /// 子类别
        /// </summary>
        public List<Model.Category> GetChildLevelList(int id)
        {
            return GetList().Where(p => p.ParentId == id).ToList();
        }

        /// <summary>
        /// 类别自身及子类别的 Id，用于 "catid in (…)"
        /// </summary>
        public string GetChildLevelIds(int id)
        {
            // Only direct children are included: id 5 with children 7 and 9 gives "5,7,9", and a
            // childless id gives just "5".
            return string.Join(",", new[] { id }.Concat(GetChildLevelList(id).Select(p => p.Id)));
        }

        /// <summary>
        /// 一级类别
        /// </summary>
        public List<Model.Category> GetNotParentCatList()
        {
            return GetChildLevelList(-1);
        }

        public List<OptionItem> GetOneLevelList()
        {
            return GetNotParentCatList().Select(p => new OptionItem { Text = p.CatName, Value = p.Id.ToString() }).ToList();
        }

        /// <summary>
        /// 全部类别，子类别缩进在父类别下
        /// </summary>
        public List<OptionItem> GetTreeList()
        {
            List<OptionItem> list = new List<OptionItem>();
            foreach (Model.Category parent in GetNotParentCatList())
            {
                list.Add(new OptionItem { Text = parent.CatName, Value = parent.Id.ToString() });
                // Grandchildren never appear in this list, since only the children of first-level
                // categories are added.
                list.AddRange(GetChildLevelList(parent.Id).Select(p => new OptionItem { Text = "　├ " + p.CatName, Value = p.Id.ToString() }));
            }
            return list;
        }
    }
}
