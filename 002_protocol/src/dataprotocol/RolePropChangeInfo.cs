using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 角色属性变更
    /// </summary>
    public class RolePropChangeInfo
    {
        /// <summary>
        /// 属性类型
        /// </summary>
        public EnumRoleProp RoleProp;

        /// <summary>
        /// 新增值
        /// </summary>
        public Int32 AddedVal;
    }
}
