/*
 * An ArrayList whose DelNull copies into a new list every item that is not null and whose ToString
 * is not blank, leaving this list unchanged.
 */
using System.Collections;

namespace SyroRex.Common
{
    /// <summary>
    /// 字符串列表
    /// </summary>
    public class FArrList : ArrayList
    {
        /// <summary>
        /// 去掉空项（null 和空白行），返回新列表
        /// </summary>
        public FArrList DelNull()
        {
            FArrList list = new FArrList();
            foreach (object item in this)
            {
                if (item != null && item.ToString().Trim() != "") list.Add(item);
            }
            return list;
        }
    }
}
