// Replacement for the maker's comm-port match data: old comm port name -> new comm port name.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Nova.IO.Port
{
    /// <summary>
    /// 串口匹配信息
    /// </summary>
    [DataContract]
    public class CommPortMatchInfo
    {
        /// <summary>
        /// 旧串口名 -> 新串口名
        /// </summary>
        [DataMember]
        public Dictionary<string, string> CommPortMatchDic { get; set; }
    }
}
