using System.Collections;
using VirtualWorld;

namespace protocol
{
    /// <summary>
    /// 游戏服务器列表
    /// </summary>
    public class PtServerInfoList : ArrayList
    {	
    }
};
