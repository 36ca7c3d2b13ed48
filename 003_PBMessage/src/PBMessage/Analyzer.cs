using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
    /// <summary>
    /// 任务系统客户端和服务器共用的类库
    /// </summary>
    [ProtoContract]
    public class GMTask : Extensible
    {
        /// <summary>
        /// IsRequired makes protobuf-net always write this field, even when it holds the default
        /// value, so the other side always receives it.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public UInt32 m_PlayerID { get; set; }                  // 玩家ID
        [ProtoMember(2, IsRequired = true)]
        public UInt32 m_TaskID { get; set; }                    // 任务ID
        [ProtoMember(3, IsRequired = true)]
        public Int64 m_GMID { get; set; }                       // 后台数据ID -1表示后台新建
        [ProtoMember(4, IsRequired = true)]
        public UInt32 m_State { get; set; }                     // 任务状态  
        [ProtoMember(5, IsRequired = true)]
        public UInt32 m_TaskArticle { get; set; }               // 判断是否是新格式的任务，普通任务+鬼神系统，以后扩充
        [ProtoMember(6, IsRequired = true)]
        public string m_Name { get; set; }                      // 任务名称
        [ProtoMember(7, IsRequired = true)]
        public string m_Describle { get; set; }                 // 任务描述
        [ProtoMember(8, IsRequired = true)]
        public string m_TaskGoal { get; set; }                  // 任务目标              
        [ProtoMember(9, IsRequired = true)]
        public string m_AcceptTaskDescribe { get; set; }        // 接受任务描述           
        [ProtoMember(10, IsRequired = true)]
        public string m_TaskDescribe { get; set; }              // 完成任务描述
        [ProtoMember(11, IsRequired = true)]
        public UInt32 m_Kind { get; set; }                      // 任务类型
        [ProtoMember(12)]
        [DefaultValue("")]
        public string m_drama { get; set; }                     // 剧情对白ID
        [ProtoMember(13, IsRequired = true)]
        public UInt32 m_Show { get; set; }                      // 显示优先级 0为不用表示  1普通  2特殊
        [ProtoMember(14, IsRequired = true)]
        public UInt32 m_LVNeed { get; set; }                    // 需要的等级
        [ProtoMember(15, IsRequired = true)]
        public UInt32 m_TimeLimitStart { get; set; }            // 时限开始
        /// <summary>
        /// Tags 16, 19 and 20 are unused; the tag numbers, not the order of declaration, identify
        /// fields on the wire, so changing any existing tag breaks compatibility with data already
        /// written.
        /// </summary>
        [ProtoMember(17, IsRequired = true)]
        public UInt32 m_Money { get; set; }                     // 灵器
        [ProtoMember(18, IsRequired = true)]
        public UInt32 m_EXP { get; set; }                       // 经验
        [ProtoMember(21, IsRequired = true)]
        public Boolean m_Choice { get; set; }                   // 等级选择  True:A，False:B
        /// <summary>
        /// protobuf-net writes each element as a repeated field; an empty or null list writes
        /// nothing, so the reader may get null instead of an empty list.
        /// </summary>
        [ProtoMember(22)]
        public List<GMTaskCondition> m_Condition { get; set; }  // 条件列表
        [ProtoMember(23)]
        public List<GMTaskFinishObject> m_FinishObject { get; set; }  // 完成物品列表
        [ProtoMember(24, IsRequired = true)]
        public UInt32 m_AcceptNPC { get; set; }                  // 接受任务的NPC
        [ProtoMember(25, IsRequired = true)]
        public UInt32 m_CommitNPC { get; set; }                  // 提交任务的NPC
        [ProtoMember(26, IsRequired = true)]
        public UInt32 m_TaskSceneID { get; set; }                  // 任务场景ID

        //添加任务指示部分
        [ProtoMember(27, IsRequired = true)]
        public UInt32 m_Category { get; set; }                 //  任务种类
        [ProtoMember(28, IsRequired = true)]
        public string m_Describle2 { get; set; }               // 第二个任务完成指示
        [ProtoMember(29, IsRequired = true)]
        public UInt32 m_QP { get; set; }                       // 元气值

        // 添加限制字段
        [ProtoMember(30)]
        public UInt32 m_HurtLimit { get; set; }
        [ProtoMember(31)]
        public UInt32 m_ComboTimeLimit { get; set; }
        [ProtoMember(32)]
        public UInt32 m_BeAttackLimit { get; set; }
        [ProtoMember(33, IsRequired = true)]
        public Int32 m_guideid { get; set; }                    //引导id
        [ProtoMember(34, IsRequired = true)]
        public Int32 m_guidetype { get; set; }                    //指引选项类型
        [ProtoMember(35, IsRequired = true)]
        public Int32 m_guidelevel { get; set; }                    //玩家触发任务的等级要求

        /// <summary>
        /// No ProtoMember attribute, so protobuf-net never serializes this list or the next one;
        /// they stay null after deserialization and exist only on the local object.
        /// </summary>
        public List<GMTaskFlag> m_SetOneDayFlag_finish { get; set; }  // 完成时设置当天有效任务标志
        public List<TaskGrouploadFlag> m_TaskGroupLoadflag { get; set; } // 任务群组的加载条件



    }

    [ProtoContract]
    public class GMTaskCollect : Extensible
    {
        /// <summary>
        /// Nothing ties this count to the length of m_Tasks, so the two can disagree.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public UInt32 m_Count { get; set; }   // 数量
        [ProtoMember(2)]
        public List<GMTask> m_Tasks { get; set; }   // 任务数据
    }

    /// <summary>
    /// 任务条件
    /// </summary>
    [ProtoContract]
    public class GMTaskCondition : Extensible
    {
        [ProtoMember(1, IsRequired = true)]
        public UInt32 m_ID { get; set; }                   // 条件ID 唯一ID
        [ProtoMember(2, IsRequired = true)]
        public UInt32 m_Type { get; set; }                 // 类型ID 必填
        [ProtoMember(3, IsRequired = true)]
        public UInt32 m_FinishNum { get; set; }            // 完成足数 当前足数
        [ProtoMember(4, IsRequired = true)]
        public UInt32 m_NeedNum { get; set; }              // 需要数量 开启条件必填、使能条件不填
    }

    [ProtoContract]
    public class GMTaskFinishObject : Extensible
    {
        [ProtoMember(1, IsRequired = true)]
        public UInt32 m_ObjectTypeID { get; set; }                 // 物品ID
        [ProtoMember(2, IsRequired = true)]
        public UInt32 m_ObjectRepeat { get; set; }                 // 要交的叠加数
    }

    /// <summary>
    /// 后台商店.
    /// </summary>
    [ProtoContract]
    public class GMTool_GM_Shop : Extensible
    {
        /// <summary>
        /// The meaning is inverted: 0 means connected and 1 means not connected.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public UInt32 connect { get; set; }                   // 是否链接上数据库（1没有链接，0已经链接）
        /// <summary>
        /// Optional, so it is not written when null; check for null before use.
        /// </summary>
        [ProtoMember(2)]
        public GM_Shop data { get; set; }                 // 数据
    }
}
