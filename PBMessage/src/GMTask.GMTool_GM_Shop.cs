/*
 * Extends the shared GMTask partial class with two flag lists, and defines a protobuf message that
 * carries a shop payload and a required database-connection status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
    /// <summary>
    /// 任务系统客户端和服务器共用的类库
    /// </summary>
    public partial class GMTask
    {
        public List<GMTaskFlag> m_SetOneDayFlag_finish { get; set; }  // 完成时设置当天有效任务标志
        public List<TaskGrouploadFlag> m_TaskGroupLoadflag { get; set; } // 任务群组的加载条件



    }

    /// <summary>
    /// 后台商店.
    /// </summary>
    [ProtoContract]
    public class GMTool_GM_Shop : Extensible
    {
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0, so the connected state
        /// is always sent.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public UInt32 connect { get; set; }                   // 是否链接上数据库（1没有链接，0已经链接）
        /// <summary>
        /// Optional field with tag 2.
        /// </summary>
        [ProtoMember(2)]
        public GM_Shop data { get; set; }                 // 数据
    }
}
