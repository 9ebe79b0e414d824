/*
 * Gives power group data through the same Instance style as the cached classes, but reads the
 * database on every call; no cache key exists for it.
 */
using System.Collections.Generic;

namespace PrileTra.Cache
{
    /// <summary>
    /// 权限组：后台编辑权限组时不清缓存，所以直接读库
    /// </summary>
    public class PowerGroup
    {
        public static readonly PowerGroup Instance = new PowerGroup();

        public List<Model.PowerGroup> GetList()
        {
            return BLL.PowerGroup.Instance.GetList();
        }

        public string GetPowerName(int groupId)
        {
            Model.PowerGroup model = BLL.PowerGroup.Instance.GetModel(groupId);
            // An unknown group id gives an empty name.
            return model == null ? "" : model.PowerName;
        }
    }
}
