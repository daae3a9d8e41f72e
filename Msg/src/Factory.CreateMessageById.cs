/*
 * Turns a two-byte message key, an id and a subId, into a newly built message object, all through
 * one shared Factory that is created on first use. Callers get that factory from Instance and then
 * call CreateMessageById with the pair. The outer switch picks a group by id and a nested switch
 * picks a concrete class by subId. Any pair that has no case ends in one exception that names both
 * numbers. HasSubIdCS answers per id alone: it returns true for every id whose accepted subIds
 * include a non-zero value, and also for ids 162 and 219. IsNativeSerializationSupported passes
 * the pair to Module1, and the static g_instance is the only state the three methods share.
 */
using System;

namespace Msg
{
    /// <summary>
    /// 创建消息工厂
    /// </summary>
    public partial class Factory : BaseFactory
    {
        /// <summary>
        /// 获得工厂的单实例
        /// </summary>
        public static Factory Instance()
        {
            // The first call finds g_instance still null and builds the factory through the
            // private constructor. Each later call skips this branch and returns that same object,
            // so all callers share one factory. The constructor is private, so code outside the
            // class has no other way to get a Factory. The private constructor passes 1 and 1 to
            // BaseFactory. What those two values control is defined in BaseFactory, and they are
            // fixed once for this shared object.
            if (Factory.g_instance == null)
            {
                // The new object is stored in the static field before it is returned. If the
                // assignment were dropped, every call would build a fresh factory and callers
                // would stop sharing it. Any state kept by BaseFactory would then split across
                // separate copies.
                Factory.g_instance = new Factory();
            }
            // Returns the stored reference rather than a new object. State held by the factory or
            // its base is therefore the same for every caller that reaches it through this method.
            return Factory.g_instance;
        }

        /// <summary>
        /// 获取Id对应的消息实例
        /// </summary>
        /// <param name="id">消息Id</param>
        /// <param name="subId">消息subId</param>
        /// <returns>消息实例</returns>
        public override BaseMessage CreateMessageById(byte id, byte subId)
        {
            // The lookup has two levels. The outer switch on id picks a group, and the nested
            // switch on subId picks a class whose name carries the same pair. A match returns at
            // once with an object built by new, so no two calls share a message instance and there
            // is no cache or pool. If the id matches but the subId does not, control falls to that
            // group's break. If the id has no case, default breaks. Both paths reach the single
            // throw after the outer switch. For example, (51, 4) returns a new Message_51_4, while
            // (51, 2) breaks and throws.
            switch (id)
            {
                // Id 0 accepts subIds 1 and 2 but not 0. So CreateMessageById(0, 0) matches this
                // outer case, finds nothing in the inner switch, breaks, and throws "Unsupported
                // message 0, 0".
                case 0: //消息对象
                    {
                        // Each inner switch tests only the subId byte, because the outer case has
                        // already fixed the id. The same subId therefore builds different classes
                        // in different groups: subId 1 gives Message_0_1 here and Message_48_1
                        // under id 48.
                        switch (subId)
                        {
                            // The returned object is new on every call. A caller can fill it in or
                            // keep it without affecting the next message built for the same pair.
                            case 1: //ObjName字符串参数
                                {
                                    return new Message_0_1();
                                }
                            case 2: //属性名分代码查询对应属性类型返回
                                {
                                    return new Message_0_2();
                                }
                        }
                        // C# does not let one case fall through into the next. This break sends
                        // any unmatched subId for id 0 to the shared throw instead of into the id
                        // 2 group that follows.
                        break;
                    }
                // From here through the id 20 group, ids 2, 4, 6, 7, 8, 10, 11, 12, 13, 14, 15,
                // 17, 18, 19 and 20 each accept only subId 0. Any other subId, such as (2, 1),
                // leaves the inner switch and throws.
                case 2: //强行退出
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_2_0();
                                }
                        }
                        // An unmatched subId for id 2 ends here and goes straight to the throw at
                        // the end of the method. It is never tried against the other groups.
                        break;
                    }
                // Ids in the gaps between groups, such as 1, 3, 5 and 9, have no case and go to
                // default. They fail with the same exception text as a known id paired with an
                // unknown subId, so the message alone does not show which of the two was rejected.
                case 4: //切换账号
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_4_0();
                                }
                        }
                        break;
                    }
                // Id 6 has one class for subId 0. (6, 0) returns Message_6_0, and (6, 255) breaks
                // and throws "Unsupported message 6, 255".
                case 6: //退出区域服务器
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_6_0();
                                }
                        }
                        break;
                    }
                // Ids 7 and 8 are adjacent single-class groups, and each accepts only subId 0.
                // Because the two groups are separate, (7, 0) and (8, 0) always build different
                // classes.
                case 7: //重新连接
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_7_0();
                                }
                        }
                        break;
                    }
                case 8: //重新连接角色
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_8_0();
                                }
                        }
                        break;
                    }
                // Id 10 accepts only subId 0. (10, 1) leaves the inner switch, reaches this
                // group's break, and ends in the throw with the text "Unsupported message 10, 1".
                case 10: //重复登录时弹框处理
                    {
                        switch (subId)
                        {
                            case 0: //重复登录时弹框的返回
                                {
                                    return new Message_10_0();
                                }
                        }
                        break;
                    }
                // Ids 11, 12 and 13 follow the same pattern: one case, subId 0 only, and a break
                // that leads to the throw for anything else.
                case 11: //链接至游戏服务器
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_11_0();
                                }
                        }
                        break;
                    }
                case 12: //游戏服务器重启恢复
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_12_0();
                                }
                        }
                        break;
                    }
                case 13: //资料删除暂时关闭
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_13_0();
                                }
                        }
                        break;
                    }
                // Id 14 accepts only subId 0, whatever the case label describes. The label does
                // not change which pair is accepted.
                case 14: //角色操作突破密保
                    {
                        switch (subId)
                        {
                            case 0: //角色password突破密保
                                {
                                    return new Message_14_0();
                                }
                        }
                        break;
                    }
                // Id 15 builds Message_15_0 for subId 0 and throws for every other subId.
                case 15: //创建角色给角色取名
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_15_0();
                                }
                        }
                        break;
                    }
                // Ids 16 and 21 through 25 have no case. A pair such as (16, 0) goes to default
                // and throws, even though subId 0 is accepted by the neighbouring groups 15 and
                // 17.
                case 17: //战斗系统
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_17_0();
                                }
                        }
                        break;
                    }
                // Ids 17 through 20 form a run of adjacent single-class groups. Each maps subId 0
                // to its own class, so (18, 0) and (19, 0) never return the same type.
                case 18: //战斗准备完毕
                    {
                        switch (subId)
                        {
                            case 0: //战斗准备完毕
                                {
                                    return new Message_18_0();
                                }
                        }
                        break;
                    }
                case 19: //战斗命令
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_19_0();
                                }
                        }
                        break;
                    }
                case 20: //战斗结束
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_20_0();
                                }
                        }
                        break;
                    }
                // Id 26 accepts only subId 1, not 0. (26, 0) breaks and throws. Because its only
                // accepted subId is non-zero, HasSubIdCS(26) returns true.
                case 26: //发送https请求
                    {
                        switch (subId)
                        {
                            case 1: //https请求
                                {
                                    return new Message_26_1();
                                }
                        }
                        break;
                    }
                // The case label marks this id as no longer used, but the code still treats (27,
                // 0) like any other pair and returns a new Message_27_0. Nothing in this method
                // refuses it.
                case 27: //摆摊  (弃用)
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_27_0();
                                }
                        }
                        break;
                    }
                case 28: //暗器命令  
                    {
                        switch (subId)
                        {
                            // The label on this subId says it cannot be used. Even so, (28, 0) is
                            // matched here and a Message_28_0 is built and returned like any
                            // other. Any refusal would have to come from the caller or the class
                            // itself.
                            case 0: //  invalid 不能使用
                                {
                                    return new Message_28_0();
                                }
                        }
                        break;
                    }
                // Ids 29, 30 and 31 are three adjacent groups, and each accepts only subId 0. (29,
                // 1), (30, 1) and (31, 1) all throw.
                case 29: //暗器合成请求
                    {
                        switch (subId)
                        {
                            case 0: //无 
                                {
                                    return new Message_29_0();
                                }
                        }
                        break;
                    }
                case 30: //暗器卸载
                    {
                        switch (subId)
                        {
                            case 0: //无 
                                {
                                    return new Message_30_0();
                                }
                        }
                        break;
                    }
                case 31: //暗器部署
                    {
                        switch (subId)
                        {
                            case 0: //无 
                                {
                                    return new Message_31_0();
                                }
                        }
                        break;
                    }
                // Id 41 accepts only subId 0. Ids 32 through 40 have no case and fall to default.
                case 41: //双击请求炼化界面
                    {
                        switch (subId)
                        {
                            case 0: //无 
                                {
                                    return new Message_41_0();
                                }
                        }
                        break;
                    }
                // Ids 45 and 46 each accept only subId 0, and their inner labels say the subId
                // cannot be used. The switch still returns a new Message_45_0 or Message_46_0 for
                // those pairs.
                case 45: //脚本命令执行请求
                    {
                        switch (subId)
                        {
                            case 0: //  invalid 不能使用
                                {
                                    return new Message_45_0();
                                }
                        }
                        break;
                    }
                case 46: //沙漏物品测试
                    {
                        switch (subId)
                        {
                            case 0: //  invalid 不能使用
                                {
                                    return new Message_46_0();
                                }
                        }
                        break;
                    }
                // Id 48 accepts subIds 1, 2, 3, 5, 6, 7, 8 and 80. The values 0 and 4, and
                // everything from 9 to 79 and above 80, have no case. (48, 4) breaks and throws
                // "Unsupported message 48, 4".
                case 48: //领取奖励
                    {
                        switch (subId)
                        {
                            case 1: //domesticPickup
                                {
                                    return new Message_48_1();
                                }
                            case 2: //campPickup
                                {
                                    return new Message_48_2();
                                }
                            case 3: //vipPickup
                                {
                                    return new Message_48_3();
                                }
                            case 5: //领取存储的积分
                                {
                                    return new Message_48_5();
                                }
                            case 6: //领取跟天工有关的经验
                                {
                                    return new Message_48_6();
                                }
                            case 7: //领取跟国运有关的经验
                                {
                                    return new Message_48_7();
                                }
                            case 8: //经验转手画
                                {
                                    return new Message_48_8();
                                }
                            // Subid 80 stands alone, far past the 1 to 8 run above it. A switch on
                            // constant labels can take any byte, so the gap has no effect on how
                            // this value is matched.
                            case 80: //积分转元宝
                                {
                                    return new Message_48_80();
                                }
                        }
                        // Every subId that id 48 does not list arrives here and goes on to the
                        // exception. The method never returns null for a missing case.
                        break;
                    }
                // Id 50 accepts only subId 0, and id 49 has no case. (49, 0) therefore throws from
                // default, while (50, 0) succeeds.
                case 50: //购买请求
                    {
                        switch (subId)
                        {
                            case 0: //参数在外畔message
                                {
                                    return new Message_50_0();
                                }
                        }
                        break;
                    }
                // Id 51 accepts subIds 1, 4, 6, 7, 8, 9 and 24. The values 0, 2, 3 and 5 in the
                // low range have no case. (51, 3) breaks and throws, while (51, 6) returns a new
                // Message_51_6.
                case 51: //NPC交易
                    {
                        switch (subId)
                        {
                            case 1: //卖出
                                {
                                    return new Message_51_1();
                                }
                            case 4: //购买
                                {
                                    return new Message_51_4();
                                }
                            case 6: //变更
                                {
                                    return new Message_51_6();
                                }
                            case 7: //售价
                                {
                                    return new Message_51_7();
                                }
                            case 8: //完毕
                                {
                                    return new Message_51_8();
                                }
                            case 9: //离开
                                {
                                    return new Message_51_9();
                                }
                            // SubId 24 is the only value in this group above 9. Pairs from (51,
                            // 10) to (51, 23) throw.
                            case 24: //fromUnionShop
                                {
                                    return new Message_51_24();
                                }
                        }
                        break;
                    }
                // The outer label marks this group as set aside, yet subIds 1 through 4 are still
                // matched and each builds its own class. (54, 0) and (54, 5) throw.
                case 54: //修理装备  暂时弃用
                    {
                        switch (subId)
                        {
                            // All four inner cases carry the same label, but each returns a
                            // different class, Message_54_1 to Message_54_4. The subId, not the
                            // label, decides the type.
                            case 1: //消息头
                                {
                                    return new Message_54_1();
                                }
                            case 2: //消息头
                                {
                                    return new Message_54_2();
                                }
                            case 3: //消息头
                                {
                                    return new Message_54_3();
                                }
                            case 4: //消息头
                                {
                                    return new Message_54_4();
                                }
                        }
                        break;
                    }
                // Id 56 accepts 38 subIds: 1–5, 17–19, 32–42, 65–68, 70, 71, 80–90, 95 and 255.
                // Values in the gaps, such as 0, 6, 69 or 91, break and throw. (56, 69) ends with
                // "Unsupported message 56, 69".
                case 56: //Npc对话框
                    {
                        switch (subId)
                        {
                            case 1: //消息体
                                {
                                    return new Message_56_1();
                                }
                            case 2: //消息体
                                {
                                    return new Message_56_2();
                                }
                            case 3: //Select
                                {
                                    return new Message_56_3();
                                }
                            case 4: //必须是选项
                                {
                                    return new Message_56_4();
                                }
                            case 5: //NPC信息回复
                                {
                                    return new Message_56_5();
                                }
                            // SubIds 17, 18 and 19 form the second run in this group. 6 through 16
                            // and 20 through 31 have no case.
                            case 17: //需要输入的东西
                                {
                                    return new Message_56_17();
                                }
                            case 18: //服务器
                                {
                                    return new Message_56_18();
                                }
                            case 19: //ScriptInputType与stringValue合在一起
                                {
                                    return new Message_56_19();
                                }
                            // SubIds 32 through 42 are an unbroken run, so every value in that
                            // range builds its own class. (56, 43) falls outside it and throws.
                            case 32: //玩家库存能力
                                {
                                    return new Message_56_32();
                                }
                            case 33: //BANK库存能力
                                {
                                    return new Message_56_33();
                                }
                            case 34: //材料库
                                {
                                    return new Message_56_34();
                                }
                            case 35: //Vip库
                                {
                                    return new Message_56_35();
                                }
                            case 36: //NPC交易记录库剩余格子
                                {
                                    return new Message_56_36();
                                }
                            case 37: //玩家
                                {
                                    return new Message_56_37();
                                }
                            // Several cases in this group share labels, such as 32 and 81, or 34,
                            // 39, 82 and 87. Each still maps to a separate class named for its own
                            // subId, so changing one does not change the others.
                            case 38: //BANK
                                {
                                    return new Message_56_38();
                                }
                            case 39: //材料库
                                {
                                    return new Message_56_39();
                                }
                            case 40: //Vip库
                                {
                                    return new Message_56_40();
                                }
                            case 41: //NPC交易记录库不要求限制格子
                                {
                                    return new Message_56_41();
                                }
                            case 42: //NPC交易记录库不限制格子，但限制
                                {
                                    return new Message_56_42();
                                }
                            case 65: //UnionShopByIndex
                                {
                                    return new Message_56_65();
                                }
                            case 66: //UnionShopInventory空间
                                {
                                    return new Message_56_66();
                                }
                            case 67: //ExpInfo
                                {
                                    return new Message_56_67();
                                }
                            case 68: //NPCState
                                {
                                    return new Message_56_68();
                                }
                            // SubId 69 is skipped between 68 and 70, so (56, 69) is rejected while
                            // both of its neighbours succeed.
                            case 70: //IsDialoging
                                {
                                    return new Message_56_70();
                                }
                            case 71: //是否需要SelectIndex
                                {
                                    return new Message_56_71();
                                }
                            // SubIds 80 through 90 form the last unbroken run in this group. 91
                            // through 94 have no case, and the next accepted value is 95.
                            case 80: //玩家库存金钱
                                {
                                    return new Message_56_80();
                                }
                            case 81: //BANK库存能力
                                {
                                    return new Message_56_81();
                                }
                            case 82: //材料库
                                {
                                    return new Message_56_82();
                                }
                            case 83: //Vip库
                                {
                                    return new Message_56_83();
                                }
                            case 84: //NPC交易记录库剩余格子
                                {
                                    return new Message_56_84();
                                }
                            case 85: //玩家
                                {
                                    return new Message_56_85();
                                }
                            case 86: //BANK金钱
                                {
                                    return new Message_56_86();
                                }
                            case 87: //材料库
                                {
                                    return new Message_56_87();
                                }
                            case 88: //Vip库
                                {
                                    return new Message_56_88();
                                }
                            case 89: //Vip积分
                                {
                                    return new Message_56_89();
                                }
                            case 90: //NPC交易记录库不要求限制格子
                                {
                                    return new Message_56_90();
                                }
                            case 95: //Vip库
                                {
                                    return new Message_56_95();
                                }
                            // SubId 255 is the largest value a byte can hold, so no subId lies
                            // past it. Every byte value from 96 to 254 throws for id 56.
                            case 255: //需要跳转到NPCID
                                {
                                    return new Message_56_255();
                                }
                        }
                        break;
                    }
                // Id 63 accepts only subIds 7, 8 and 9. Any value from 0 to 6 breaks and throws,
                // for example "Unsupported message 63, 0".
                case 63: //强化请求
                    {
                        switch (subId)
                        {
                            case 7: //无
                                {
                                    return new Message_63_7();
                                }
                            case 8: //装备强化升级
                                {
                                    return new Message_63_8();
                                }
                            case 9: //有
                                {
                                    return new Message_63_9();
                                }
                        }
                        break;
                    }
                // Id 64 accepts subIds 1, 2 and 3. (64, 0) and (64, 4) both throw.
                case 64: //厂商 购买
                    {
                        switch (subId)
                        {
                            case 1: //StallCurrency
                                {
                                    return new Message_64_1();
                                }
                            case 2: //selectItem or unselectedItem
                                {
                                    return new Message_64_2();
                                }
                            case 3: //enter world
                                {
                                    return new Message_64_3();
                                }
                        }
                        break;
                    }
                // Id 65 has a single case at subId 192. Every other subId for this id, including
                // 0, throws. Since 192 is non-zero, HasSubIdCS(65) returns true.
                case 65: //UiId startup在资源控件读到资源之后发送此命令
                    {
                        switch (subId)
                        {
                            case 192: //uiId
                                {
                                    return new Message_65_192();
                                }
                        }
                        break;
                    }
                // Id 66 accepts only subId 0 and builds Message_66_0.
                case 66: //交易
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_66_0();
                                }
                        }
                        break;
                    }
                // Id 67 accepts subIds 1 and 16 only. (67, 0), and any value from 2 to 15, breaks
                // and throws.
                case 67: //掉线
                    {
                        switch (subId)
                        {
                            case 1: //忽略
                                {
                                    return new Message_67_1();
                                }
                            case 16: //BindServer
                                {
                                    return new Message_67_16();
                                }
                        }
                        break;
                    }
                // Id 68 accepts only subId 0, the same as the single-class groups earlier in the
                // switch.
                case 68: //掉线返回
                    {
                        switch (subId)
                        {
                            case 0: //客户端复位
                                {
                                    return new Message_68_0();
                                }
                        }
                        break;
                    }
                // Id 70 accepts every subId from 1 through 15. Case 9 is written first, but C#
                // matches constant labels by value, not by the order they appear in. Reordering
                // these cases is harmless, while a duplicate label would not compile. (70, 0) and
                // (70, 16) throw.
                case 70: //同行
                    {
                        switch (subId)
                        {
                            // SubId 9 appears before 1, but (70, 9) and (70, 1) still resolve to
                            // their own classes whatever order the cases are in.
                            case 9: //组队点击弹框
                                {
                                    return new Message_70_9();
                                }
                            case 1: //命令
                                {
                                    return new Message_70_1();
                                }
                            case 2: //答复
                                {
                                    return new Message_70_2();
                                }
                            case 3: //告诉
                                {
                                    return new Message_70_3();
                                }
                            case 4: //组队崩溃
                                {
                                    return new Message_70_4();
                                }
                            case 5: //有队员被T改名后组队自动解除
                                {
                                    return new Message_70_5();
                                }
                            case 6: //世界聊天
                                {
                                    return new Message_70_6();
                                }
                            case 7: //私聊
                                {
                                    return new Message_70_7();
                                }
                            case 8: //系统消息
                                {
                                    return new Message_70_8();
                                }
                            case 10: //组队聊天
                                {
                                    return new Message_70_10();
                                }
                            case 11: //帮派聊天
                                {
                                    return new Message_70_11();
                                }
                            case 12: //系统聊天
                                {
                                    return new Message_70_12();
                                }
                            case 13: //国家聊天
                                {
                                    return new Message_70_13();
                                }
                            case 14: //师徒聊天
                                {
                                    return new Message_70_14();
                                }
                            case 15: //附近聊天
                                {
                                    return new Message_70_15();
                                }
                        }
                        break;
                    }
                // Id 69 appears after 70 in the source, which does not change matching. It accepts
                // subIds 1, 2, 3, 132 and 133. (69, 4) and (69, 131) throw.
                case 69: //邮件
                    {
                        switch (subId)
                        {
                            case 1: //收取列表里的邮件
                                {
                                    return new Message_69_1();
                                }
                            case 2: //发送邮件
                                {
                                    return new Message_69_2();
                                }
                            case 3: //请求刷新
                                {
                                    return new Message_69_3();
                                }
                            // SubIds 132 and 133 are the only accepted values above 3 for this id.
                            // Everything from 4 to 131 breaks and throws.
                            case 132: //发送回复
                                {
                                    return new Message_69_132();
                                }
                            case 133: //读取指定邮件
                                {
                                    return new Message_69_133();
                                }
                        }
                        break;
                    }
                // Id 71 accepts only subId 0.
                case 71: //开启资源控件之后发此消息
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_71_0();
                                }
                        }
                        break;
                    }
                // Id 72 accepts every subId from 0 through 7. It is the only group here that
                // accepts subId 0 together with non-zero values, so HasSubIdCS(72) returns true.
                // (72, 8) throws.
                case 72: //选项栏里的按钮事件
                    {
                        switch (subId)
                        {
                            case 0: //BagSwap
                                {
                                    return new Message_72_0();
                                }
                            case 1: //按键对应LUA脚本发送的
                                {
                                    return new Message_72_1();
                                }
                            case 2: //点地图出寻路
                                {
                                    return new Message_72_2();
                                }
                            case 3: //战斗显示血条
                                {
                                    return new Message_72_3();
                                }
                            case 4: //UIOverUI
                                {
                                    return new Message_72_4();
                                }
                            case 5: //窗口折叠
                                {
                                    return new Message_72_5();
                                }
                            case 6: //进入副本
                                {
                                    return new Message_72_6();
                                }
                            case 7: //快捷按钮
                                {
                                    return new Message_72_7();
                                }
                        }
                        break;
                    }
                // Id 73 accepts subIds 1, 2, 3, 4 and 16. (73, 0) and any value from 5 to 15
                // throw.
                case 73: //NPC商店交易类
                    {
                        switch (subId)
                        {
                            case 1: //使用NPC交易
                                {
                                    return new Message_73_1();
                                }
                            case 2: //使用银票
                                {
                                    return new Message_73_2();
                                }
                            case 3: //自售自买
                                {
                                    return new Message_73_3();
                                }
                            case 4: //国运交易购买请求
                                {
                                    return new Message_73_4();
                                }
                            case 16: //帮派购买请求
                                {
                                    return new Message_73_16();
                                }
                        }
                        break;
                    }
                // Ids 74 and 75 each accept subIds 1 and 2 only, and subId 0 throws for both.
                case 74: //移动关卡请求
                    {
                        switch (subId)
                        {
                            case 1: //参数id
                                {
                                    return new Message_74_1();
                                }
                            case 2: //参数article
                                {
                                    return new Message_74_2();
                                }
                        }
                        break;
                    }
                case 75: //NPC文件切换请求
                    {
                        switch (subId)
                        {
                            case 1: //npc编号
                                {
                                    return new Message_75_1();
                                }
                            case 2: //座驾编号
                                {
                                    return new Message_75_2();
                                }
                        }
                        break;
                    }
                // Id 77 accepts subIds 1 through 5 with no gaps, and each builds a different
                // class. (77, 0) and (77, 6) throw.
                case 77: //GM指令
                    {
                        switch (subId)
                        {
                            case 1: //无参数
                                {
                                    return new Message_77_1();
                                }
                            case 2: //参数gmScriptName
                                {
                                    return new Message_77_2();
                                }
                            case 3: //参数NPCObjName
                                {
                                    return new Message_77_3();
                                }
                            case 4: //参数actorTarget
                                {
                                    return new Message_77_4();
                                }
                            case 5: //参数字符串
                                {
                                    return new Message_77_5();
                                }
                        }
                        break;
                    }
                // Id 78 accepts subIds 17, 80, 81, 83, 84, 128, 130, 131, 132, 134 and 163. Values
                // in between, such as 82, 129 and 133, have no case and throw.
                case 78: //NPC交易2
                    {
                        switch (subId)
                        {
                            // SubIds 17, 84 and 132 share one label, as do 80 and 128, 81 and 130,
                            // and 83 and 134. Each still builds its own class, so a caller that
                            // sends the other subId of a labelled pair gets a different type.
                            case 17: //取消出售
                                {
                                    return new Message_78_17();
                                }
                            case 80: //开始
                                {
                                    return new Message_78_80();
                                }
                            case 81: //追加原来装备
                                {
                                    return new Message_78_81();
                                }
                            case 83: //取消购买装备的命令
                                {
                                    return new Message_78_83();
                                }
                            case 84: //取消出售
                                {
                                    return new Message_78_84();
                                }
                            case 128: //开始
                                {
                                    return new Message_78_128();
                                }
                            case 130: //追加原来装备
                                {
                                    return new Message_78_130();
                                }
                            case 131: //卖出药品包裹
                                {
                                    return new Message_78_131();
                                }
                            case 132: //取消出售
                                {
                                    return new Message_78_132();
                                }
                            case 134: //取消购买装备的命令
                                {
                                    return new Message_78_134();
                                }
                            case 163: //装备修理
                                {
                                    return new Message_78_163();
                                }
                        }
                        break;
                    }
                // Id 90 lists subId 7 second, but together the cases cover 1 through 7. (90, 0)
                // and (90, 8) throw.
                case 90: //帮派命令
                    {
                        switch (subId)
                        {
                            case 1: //sendSchoolInfo
                                {
                                    return new Message_90_1();
                                }
                            case 7: //点击贡献榜
                                {
                                    return new Message_90_7();
                                }
                            case 2: //加入请求
                                {
                                    return new Message_90_2();
                                }
                            case 3: //对帮派的操作树状目录
                                {
                                    return new Message_90_3();
                                }
                            case 4: //谈判
                                {
                                    return new Message_90_4();
                                }
                            case 5: //带屏蔽字
                                {
                                    return new Message_90_5();
                                }
                            case 6: //升级
                                {
                                    return new Message_90_6();
                                }
                        }
                        break;
                    }
                // Id 91 has one case, subId 3. Subids 0, 1 and 2 throw. Because 3 is non-zero,
                // HasSubIdCS(91) returns true.
                case 91: //帮派成员管理申请
                    {
                        switch (subId)
                        {
                            case 3: //见面礼请求
                                {
                                    return new Message_91_3();
                                }
                        }
                        break;
                    }
                // Id 92 accepts subIds 1, 2 and 3.
                case 92: //搜寻
                    {
                        switch (subId)
                        {
                            case 1: //角色搜寻
                                {
                                    return new Message_92_1();
                                }
                            case 2: //帮派搜寻或者搜索单人帮派信息，参数为id
                                {
                                    return new Message_92_2();
                                }
                            case 3: //帮派搜寻参数为名字
                                {
                                    return new Message_92_3();
                                }
                        }
                        break;
                    }
                // Id 93 accepts subIds 1, 2, 14 and 18. (93, 3) through (93, 13), and 15 to 17,
                // break and throw.
                case 93: //查看角色
                    {
                        switch (subId)
                        {
                            case 1: //查看本人角色
                                {
                                    return new Message_93_1();
                                }
                            case 2: //查看Other
                                {
                                    return new Message_93_2();
                                }
                            case 14: //enhance角色改名
                                {
                                    return new Message_93_14();
                                }
                            case 18: //修改角色属性
                                {
                                    return new Message_93_18();
                                }
                        }
                        break;
                    }
                // Ids 97 and 127 each accept only subId 0. Ids 94 to 96 and 98 to 126 have no case
                // and go to default.
                case 97: //修改属性
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_97_0();
                                }
                        }
                        break;
                    }
                case 127: //QQ数据处理
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_127_0();
                                }
                        }
                        break;
                    }
                // Id 178 accepts 27 subIds, written out of order. Sorted, they are 1, 3, 5, 7, 9,
                // 11, 15, 20, 34, 38, 40, 48–50, 62–64, 67, 70, 71, 74–78, 144 and 145. Any other
                // value throws, for example "Unsupported message 178, 2".
                case 178: //消费请求
                    {
                        switch (subId)
                        {
                            case 5: //寄存物品
                                {
                                    return new Message_178_5();
                                }
                            case 7: //商业交易请求回复
                                {
                                    return new Message_178_7();
                                }
                            case 63: //跑商任务重置
                                {
                                    return new Message_178_63();
                                }
                            case 144: //开始任务
                                {
                                    return new Message_178_144();
                                }
                            case 145: //完成任务
                                {
                                    return new Message_178_145();
                                }
                            case 77: //商船位置
                                {
                                    return new Message_178_77();
                                }
                            case 78: //商船关卡请求
                                {
                                    return new Message_178_78();
                                }
                            // SubId 1 is written partway down the list, but matching is by value.
                            // (178, 1) reaches this case no matter where the case sits.
                            case 1: //购物完成结账
                                {
                                    return new Message_178_1();
                                }
                            case 70: //时装要搬回带有绑定任务的库里
                                {
                                    return new Message_178_70();
                                }
                            case 71: //赠送的东西，回到自己的身上
                                {
                                    return new Message_178_71();
                                }
                            case 3: //流水换算
                                {
                                    return new Message_178_3();
                                }
                            case 48: //取服务器扩容价格
                                {
                                    return new Message_178_48();
                                }
                            case 49: //扩容
                                {
                                    return new Message_178_49();
                                }
                            case 50: //读取VIP经验
                                {
                                    return new Message_178_50();
                                }
                            case 62: //消费证明
                                {
                                    return new Message_178_62();
                                }
                            case 9: //转生名字变更
                                {
                                    return new Message_178_9();
                                }
                            case 15: //适用物品添加移动
                                {
                                    return new Message_178_15();
                                }
                            case 11: //物品改名
                                {
                                    return new Message_178_11();
                                }
                            case 20: //合服
                                {
                                    return new Message_178_20();
                                }
                            case 64: //category
                                {
                                    return new Message_178_64();
                                }
                            case 67: //responseToken
                                {
                                    return new Message_178_67();
                                }
                            case 34: //pvp
                                {
                                    return new Message_178_34();
                                }
                            case 38: //兑换材料
                                {
                                    return new Message_178_38();
                                }
                            case 40: //图鉴
                                {
                                    return new Message_178_40();
                                }
                            case 74: //VIP模式发送服务器
                                {
                                    return new Message_178_74();
                                }
                            case 75: //VIP模式切回
                                {
                                    return new Message_178_75();
                                }
                            case 76: //VIP模式发送领取信息
                                {
                                    return new Message_178_76();
                                }
                        }
                        // Every subId that id 178 does not list ends here. That includes the even
                        // values 2, 4 and 6 that sit between accepted odd ones.
                        break;
                    }
                // Id 225 accepts subIds 6, 7, 32, 35 and 36. (225, 0), (225, 8) and (225, 33)
                // throw.
                case 225: //skill技能模块
                    {
                        switch (subId)
                        {
                            case 6: //技能学习
                                {
                                    return new Message_225_6();
                                }
                            case 7: //技能中止
                                {
                                    return new Message_225_7();
                                }
                            case 32: //查询技能
                                {
                                    return new Message_225_32();
                                }
                            case 35: //技能取消
                                {
                                    return new Message_225_35();
                                }
                            case 36: //技能保留
                                {
                                    return new Message_225_36();
                                }
                        }
                        break;
                    }
                // Id 255 is the largest byte value and accepts only subId 0. It is written before
                // ids 128 to 152, which does not affect matching.
                case 255: //连接验证
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_255_0();
                                }
                        }
                        break;
                    }
                // Ids 128, 129, 130, 132 to 137, 139, 140, 143, 144 and 146 to 152 each accept
                // only subId 0. Ids 131, 138, 141, 142 and 145 have no case and go to default.
                case 128: //副本操作
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_128_0();
                                }
                        }
                        break;
                    }
                case 129: //摄像机捕捉
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_129_0();
                                }
                        }
                        break;
                    }
                case 130: //灵兽合成
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_130_0();
                                }
                        }
                        break;
                    }
                // Id 132 accepts only subId 0, and id 131 before it has no case.
                case 132: //吟游诗人请求
                    {
                        switch (subId)
                        {
                            case 0: //Message
                                {
                                    return new Message_132_0();
                                }
                        }
                        break;
                    }
                case 133: //人物创建请求
                    {
                        switch (subId)
                        {
                            case 0: //人物创建请求
                                {
                                    return new Message_133_0();
                                }
                        }
                        break;
                    }
                case 134: //创造角色名是否重复的请求
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_134_0();
                                }
                        }
                        break;
                    }
                case 135: //摊位命令请求
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_135_0();
                                }
                        }
                        break;
                    }
                case 136: //开始组队
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_136_0();
                                }
                        }
                        break;
                    }
                case 137: //GB_SET同步所有变量
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_137_0();
                                }
                        }
                        break;
                    }
                case 139: //摊位排队申请
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_139_0();
                                }
                        }
                        break;
                    }
                case 140: //寻路
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_140_0();
                                }
                        }
                        break;
                    }
                case 143: //点击计时器发送请求
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_143_0();
                                }
                        }
                        break;
                    }
                // However the label describes its content, id 144 still needs subId 0 to be
                // selected, and any other subId throws.
                case 144: //天气属性的取得
                    {
                        switch (subId)
                        {
                            case 0: //不定参数
                                {
                                    return new Message_144_0();
                                }
                        }
                        break;
                    }
                case 146: //组队服务器请求
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_146_0();
                                }
                        }
                        break;
                    }
                case 147: //门派改变--之前叫师门删除
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_147_0();
                                }
                        }
                        break;
                    }
                case 148: //技能栏请求
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_148_0();
                                }
                        }
                        break;
                    }
                case 149: //取得所有物品的事前审查
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_149_0();
                                }
                        }
                        break;
                    }
                case 150: //传送
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_150_0();
                                }
                        }
                        break;
                    }
                case 151: //请求NPC列表
                    {
                        switch (subId)
                        {
                            case 0: //请求NPC列表
                                {
                                    return new Message_151_0();
                                }
                        }
                        break;
                    }
                case 152: //推广人数服务器请求数量
                    {
                        switch (subId)
                        {
                            case 0: //无参数时获取推广人数信息
                                {
                                    return new Message_152_0();
                                }
                        }
                        break;
                    }
                // Id 161 accepts subIds 1, 2, 3, 5 through 9, 35 and 36. SubId 4 is skipped, so
                // (161, 4) throws.
                case 161: //国王信使
                    {
                        switch (subId)
                        {
                            case 1: //szMessageDate
                                {
                                    return new Message_161_1();
                                }
                            case 2: //szMessageDate
                                {
                                    return new Message_161_2();
                                }
                            case 3: //3个名字，3个城市ID，悬赏主
                                {
                                    return new Message_161_3();
                                }
                            case 5: //城市信息
                                {
                                    return new Message_161_5();
                                }
                            case 6: //剩余时间
                                {
                                    return new Message_161_6();
                                }
                            case 7: //城市和征收率状态
                                {
                                    return new Message_161_7();
                                }
                            case 8: //修改征收率
                                {
                                    return new Message_161_8();
                                }
                            case 9: //KingMessageExchg信息
                                {
                                    return new Message_161_9();
                                }
                            case 35: //删除阻止人物
                                {
                                    return new Message_161_35();
                                }
                            case 36: //设定阻止人物
                                {
                                    return new Message_161_36();
                                }
                        }
                        break;
                    }
                // Ids 166, 167, 168 and 170 each accept only subId 0. Id 169 has no case.
                case 166: //GM操作
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_166_0();
                                }
                        }
                        break;
                    }
                case 167: //大喇叭
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_167_0();
                                }
                        }
                        break;
                    }
                case 168: //请求物品列表
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_168_0();
                                }
                        }
                        break;
                    }
                case 170: //幻化
                    {
                        switch (subId)
                        {
                            case 0: //无
                                {
                                    return new Message_170_0();
                                }
                        }
                        break;
                    }
                // Id 172 accepts subIds 1 through 7, 9, 10, 11, 19, 80 and 81. (172, 8) and (172,
                // 0) throw.
                case 172: //师门\帮派相关
                    {
                        switch (subId)
                        {
                            case 1: //发师门面板
                                {
                                    return new Message_172_1();
                                }
                            case 2: //师门发放任务物
                                {
                                    return new Message_172_2();
                                }
                            case 3: //师门完成
                                {
                                    return new Message_172_3();
                                }
                            case 4: //师门切磋列表请求
                                {
                                    return new Message_172_4();
                                }
                            case 5: //师门PK
                                {
                                    return new Message_172_5();
                                }
                            case 6: //发师门任务轨迹列表
                                {
                                    return new Message_172_6();
                                }
                            case 7: //训练师交还任务轨迹
                                {
                                    return new Message_172_7();
                                }
                            case 9: //查看师徒关系
                                {
                                    return new Message_172_9();
                                }
                            case 10: //查看好友关系
                                {
                                    return new Message_172_10();
                                }
                            case 11: //邀请添加好友
                                {
                                    return new Message_172_11();
                                }
                            case 19: //中悬赏类NPC点击菜单
                                {
                                    return new Message_172_19();
                                }
                            case 80: //获取玩家门派
                                {
                                    return new Message_172_80();
                                }
                            case 81: //获取玩家帮派
                                {
                                    return new Message_172_81();
                                }
                        }
                        break;
                    }
                // Id 177 accepts subIds 64 through 67 only, so every subId below 64, including 0,
                // throws.
                case 177: //账号内仓库
                    {
                        switch (subId)
                        {
                            case 64: //取仓库库存列表
                                {
                                    return new Message_177_64();
                                }
                            case 65: //取仓库物品
                                {
                                    return new Message_177_65();
                                }
                            case 66: //时装回库
                                {
                                    return new Message_177_66();
                                }
                            case 67: //搬物品到货架
                                {
                                    return new Message_177_67();
                                }
                        }
                        break;
                    }
                // Ids 180 and 199 each accept only subId 0.
                case 180: //Gm分离指令
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_180_0();
                                }
                        }
                        break;
                    }
                case 199: //程序状态测试
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_199_0();
                                }
                        }
                        break;
                    }
                // Id 205 has one case, subId 16. (205, 0) throws, and HasSubIdCS(205) returns
                // true.
                case 205: //挑战系统
                    {
                        switch (subId)
                        {
                            case 16: //请求挑战
                                {
                                    return new Message_205_16();
                                }
                        }
                        break;
                    }
                // Ids 206 and 207 have no outer label, but they follow the same single-case
                // pattern: subId 0 builds the class, and anything else throws.
                case 206:
                    {
                        switch (subId)
                        {
                            case 0: //swapCoinCountRequest
                                {
                                    return new Message_206_0();
                                }
                        }
                        break;
                    }
                case 207:
                    {
                        switch (subId)
                        {
                            case 0: //每日任务拒绝
                                {
                                    return new Message_207_0();
                                }
                        }
                        break;
                    }
                // Id 210 accepts only subId 0.
                case 210: //屏幕闪烁回复
                    {
                        switch (subId)
                        {
                            case 0: //无参数
                                {
                                    return new Message_210_0();
                                }
                        }
                        break;
                    }
                // Id 211 accepts subIds 1 through 12, 14 and 34. SubId 13 is skipped, so (211, 13)
                // throws while 12 and 14 succeed.
                case 211: //限时活动
                    {
                        switch (subId)
                        {
                            case 1: //保存一面旗的时间
                                {
                                    return new Message_211_1();
                                }
                            case 2: //请求扫旗争官职时间信息
                                {
                                    return new Message_211_2();
                                }
                            case 3: //部落战时间请求
                                {
                                    return new Message_211_3();
                                }
                            case 4: //甜点蛋糕全服广播
                                {
                                    return new Message_211_4();
                                }
                            case 5: //玩家报名list
                                {
                                    return new Message_211_5();
                                }
                            case 6: //报名了谁
                                {
                                    return new Message_211_6();
                                }
                            case 7: //取消报名
                                {
                                    return new Message_211_7();
                                }
                            case 8: //采集纪录
                                {
                                    return new Message_211_8();
                                }
                            case 9: //历史纪录查询
                                {
                                    return new Message_211_9();
                                }
                            case 10: //扫旗争官职时间初始化
                                {
                                    return new Message_211_10();
                                }
                            case 11: //邪恶南瓜从南瓜哪里获取的旗子数
                                {
                                    return new Message_211_11();
                                }
                            case 12: //略布衣下一场报名时间
                                {
                                    return new Message_211_12();
                                }
                            case 14: //兑换战绩
                                {
                                    return new Message_211_14();
                                }
                            case 34: //进入气泡随便战
                                {
                                    return new Message_211_34();
                                }
                        }
                        break;
                    }
                // Id 212 accepts subIds 1 through 11 and 13 through 15. SubId 12 is skipped.
                case 212: //国家YY
                    {
                        switch (subId)
                        {
                            case 1: //取得国家YY房间列表请求
                                {
                                    return new Message_212_1();
                                }
                            case 2: //进入公开房间
                                {
                                    return new Message_212_2();
                                }
                            case 3: //创建公开房间
                                {
                                    return new Message_212_3();
                                }
                            case 4: //踢出公开房间
                                {
                                    return new Message_212_4();
                                }
                            case 5: //修改事件
                                {
                                    return new Message_212_5();
                                }
                            // SubIds 6, 7 and 8 share one label but return three different
                            // classes. Only the subId decides which one is built.
                            case 6: //发现公开房间
                                {
                                    return new Message_212_6();
                                }
                            case 7: //发现公开房间
                                {
                                    return new Message_212_7();
                                }
                            case 8: //发现公开房间
                                {
                                    return new Message_212_8();
                                }
                            case 9: //创建私有房间
                                {
                                    return new Message_212_9();
                                }
                            case 10: //进入私有房间
                                {
                                    return new Message_212_10();
                                }
                            case 11: //踢出私有房间
                                {
                                    return new Message_212_11();
                                }
                            case 13: //认证
                                {
                                    return new Message_212_13();
                                }
                            case 14: //特权
                                {
                                    return new Message_212_14();
                                }
                            case 15: //switch
                                {
                                    return new Message_212_15();
                                }
                        }
                        break;
                    }
                // Id 213 accepts subIds 1 and 2.
                case 213: //国家聊天
                    {
                        switch (subId)
                        {
                            case 1: //enter国家聊天
                                {
                                    return new Message_213_1();
                                }
                            case 2: //退出国家聊天
                                {
                                    return new Message_213_2();
                                }
                        }
                        break;
                    }
                // Id 214 has no labels at all. It accepts only subId 0.
                case 214:
                    {
                        switch (subId)
                        {
                            case 0:
                                {
                                    return new Message_214_0();
                                }
                        }
                        break;
                    }
                // Id 215 accepts subIds 1 through 5 and 16. (215, 6) through (215, 15) throw.
                case 215: //账号限制
                    {
                        switch (subId)
                        {
                            case 1: //账号基础限制设置
                                {
                                    return new Message_215_1();
                                }
                            case 2: //屏蔽名单取得
                                {
                                    return new Message_215_2();
                                }
                            case 3: //屏蔽名单修改
                                {
                                    return new Message_215_3();
                                }
                            case 4: //购买消息屏蔽
                                {
                                    return new Message_215_4();
                                }
                            case 5: //复原消息屏蔽
                                {
                                    return new Message_215_5();
                                }
                            case 16: //解除登录限制
                                {
                                    return new Message_215_16();
                                }
                        }
                        break;
                    }
                // Id 216 accepts subIds 1 and 2. Id 217 has no case.
                case 216: //快捷按钮
                    {
                        switch (subId)
                        {
                            case 1: //设定等级
                                {
                                    return new Message_216_1();
                                }
                            case 2: //设置装备数
                                {
                                    return new Message_216_2();
                                }
                        }
                        break;
                    }
                // Id 218 lists subId 7 second, but the cases cover 1 through 7. Id 219 has no case
                // here, although HasSubIdCS(219) returns true.
                case 218: //每日任务服务器功能
                    {
                        switch (subId)
                        {
                            case 1: //每日任务列表请求
                                {
                                    return new Message_218_1();
                                }
                            case 7: //跳过等级下载
                                {
                                    return new Message_218_7();
                                }
                            case 2: //每日任务接受请求
                                {
                                    return new Message_218_2();
                                }
                            case 3: //任务消息
                                {
                                    return new Message_218_3();
                                }
                            case 4: //要求摆脱
                                {
                                    return new Message_218_4();
                                }
                            case 5: //要求属性
                                {
                                    return new Message_218_5();
                                }
                            case 6: //跳过任务请求
                                {
                                    return new Message_218_6();
                                }
                        }
                        break;
                    }
                // Id 220 has one case, subId 1, and (220, 0) throws.
                case 220: //服务器运行时间
                    {
                        switch (subId)
                        {
                            case 1: //无参数
                                {
                                    return new Message_220_1();
                                }
                        }
                        break;
                    }
                // Id 221 accepts subIds 1 through 9 and 15, with 9 written first. (221, 10)
                // through (221, 14) throw.
                case 221: //特定文件传递
                    {
                        switch (subId)
                        {
                            case 9: //二阶功能按钮状态
                                {
                                    return new Message_221_9();
                                }
                            case 1: //请求
                                {
                                    return new Message_221_1();
                                }
                            case 2: //接受
                                {
                                    return new Message_221_2();
                                }
                            case 3: //进入倒计时开始请求
                                {
                                    return new Message_221_3();
                                }
                            case 4: //进入时刻
                                {
                                    return new Message_221_4();
                                }
                            case 5: //时间申述
                                {
                                    return new Message_221_5();
                                }
                            case 6: //关卡限制
                                {
                                    return new Message_221_6();
                                }
                            case 7: //画面种类
                                {
                                    return new Message_221_7();
                                }
                            case 8: //PVP申请
                                {
                                    return new Message_221_8();
                                }
                            case 15: //二阶功能
                                {
                                    return new Message_221_15();
                                }
                        }
                        break;
                    }
                // Id 222 accepts subIds 16, 17 and 162. (222, 0) and (222, 18) throw.
                case 222: //活动信息技能
                    {
                        switch (subId)
                        {
                            case 16: //活动信息申请
                                {
                                    return new Message_222_16();
                                }
                            case 17: //活动扫荡卡最短时间请求
                                {
                                    return new Message_222_17();
                                }
                            case 162: //跨天数据
                                {
                                    return new Message_222_162();
                                }
                        }
                        break;
                    }
                // Id 232 is the largest group, with 43 accepted subIds: 1, 16, 18, 22–33, 65–67,
                // 69, 73–87, 89–92, 208 and 252–255. Gaps such as 68, 70 to 72, 88 and 93 throw.
                case 232: //准备跨服
                    {
                        switch (subId)
                        {
                            case 1: //下次请求跨服
                                {
                                    return new Message_232_1();
                                }
                            case 16: //enter备战服
                                {
                                    return new Message_232_16();
                                }
                            case 18: //寻路到乱斗主会场
                                {
                                    return new Message_232_18();
                                }
                            case 22: //远古遗迹
                                {
                                    return new Message_232_22();
                                }
                            case 23: //ns基地
                                {
                                    return new Message_232_23();
                                }
                            case 24: //NS兑换
                                {
                                    return new Message_232_24();
                                }
                            case 25: //ans按钮
                                {
                                    return new Message_232_25();
                                }
                            case 26: //设置通过不需要的物品
                                {
                                    return new Message_232_26();
                                }
                            case 27: //通过颜色按钮
                                {
                                    return new Message_232_27();
                                }
                            case 28: //获取技能测试
                                {
                                    return new Message_232_28();
                                }
                            case 29: //播放动画技能
                                {
                                    return new Message_232_29();
                                }
                            case 30: //获得下次获取技能
                                {
                                    return new Message_232_30();
                                }
                            case 31: //全本服器请求
                                {
                                    return new Message_232_31();
                                }
                            // Some cases have no label, such as 32, 87, 91, 92, 252 and 254. They
                            // still build their own classes exactly like the labelled ones.
                            case 32:
                                {
                                    return new Message_232_32();
                                }
                            case 33: //进入BIE
                                {
                                    return new Message_232_33();
                                }
                            case 65: //低地爆强币
                                {
                                    return new Message_232_65();
                                }
                            case 66: //高地点击高级商人
                                {
                                    return new Message_232_66();
                                }
                            case 67: //高地点击普通商人
                                {
                                    return new Message_232_67();
                                }
                            case 69: //兑换防御证章打开通用面板
                                {
                                    return new Message_232_69();
                                }
                            case 73: //PK表SubId
                                {
                                    return new Message_232_73();
                                }
                            case 74: //兑换甜点请求
                                {
                                    return new Message_232_74();
                                }
                            case 75: //查看甜点兑换记录
                                {
                                    return new Message_232_75();
                                }
                            case 76: //兑换甜点(逻辑控件判断)
                                {
                                    return new Message_232_76();
                                }
                            case 77: //降头飞机旗子
                                {
                                    return new Message_232_77();
                                }
                            case 78: //降头飞机方位
                                {
                                    return new Message_232_78();
                                }
                            case 79: //甜点兑换最大个数请求
                                {
                                    return new Message_232_79();
                                }
                            case 80: //降头法术请求
                                {
                                    return new Message_232_80();
                                }
                            case 81: //获取降头飞机状态
                                {
                                    return new Message_232_81();
                                }
                            case 82: //获取降头飞机残余能源
                                {
                                    return new Message_232_82();
                                }
                            case 83: //降头飞机升级(私有----之前是sendchat)
                                {
                                    return new Message_232_83();
                                }
                            case 84: //获取可升级物品申请
                                {
                                    return new Message_232_84();
                                }
                            case 85: //种子支付
                                {
                                    return new Message_232_85();
                                }
                            case 86: //种子升级
                                {
                                    return new Message_232_86();
                                }
                            // SubId 88 is skipped between 87 and 89, so (232, 88) breaks and
                            // throws.
                            case 87:
                                {
                                    return new Message_232_87();
                                }
                            case 89: //免费攻击降头
                                {
                                    return new Message_232_89();
                                }
                            case 90: //fb任务请求
                                {
                                    return new Message_232_90();
                                }
                            case 91:
                                {
                                    return new Message_232_91();
                                }
                            case 92:
                                {
                                    return new Message_232_92();
                                }
                            case 208: //兑换
                                {
                                    return new Message_232_208();
                                }
                            case 252:
                                {
                                    return new Message_232_252();
                                }
                            case 253: //删除角色选择
                                {
                                    return new Message_232_253();
                                }
                            case 254:
                                {
                                    return new Message_232_254();
                                }
                            // SubId 255, the largest byte value, is the last case of this group.
                            // No subId for id 232 can lie beyond it.
                            case 255: //删除角色名字
                                {
                                    return new Message_232_255();
                                }
                        }
                        break;
                    }
                // Id 234 accepts subIds 1 through 5, and id 233 has no case.
                case 234: //吟游之旅初号机
                    {
                        switch (subId)
                        {
                            case 1: //保存月城吟游诗人歌声
                                {
                                    return new Message_234_1();
                                }
                            case 2: //请求兑换
                                {
                                    return new Message_234_2();
                                }
                            case 3: //请求排行
                                {
                                    return new Message_234_3();
                                }
                            case 4: //请求完成
                                {
                                    return new Message_234_4();
                                }
                            case 5: //兑换功能开启错误
                                {
                                    return new Message_234_5();
                                }
                        }
                        break;
                    }
                // Id 235 accepts only subId 1, so (235, 0) throws.
                case 235: //战绩
                    {
                        switch (subId)
                        {
                            case 1: //0a战绩请求
                                {
                                    return new Message_235_1();
                                }
                        }
                        break;
                    }
                // Id 236 accepts only subId 1 and is the highest id with a case apart from 255.
                // Ids 237 through 254 fall to default.
                case 236: //请求转服
                    {
                        switch (subId)
                        {
                            case 1: //取得服务器状态
                                {
                                    return new Message_236_1();
                                }
                        }
                        break;
                    }
                // Any id without a case reaches default. That includes the gaps listed above and
                // every id from 237 to 254.
                default:
                    // This break and each group's inner break both lead to the throw below. The
                    // method has no path that returns null.
                    break;
            }

            // Both bytes are turned into decimal text. For example, (56, 69) gives "Unsupported
            // message 56, 69". The exception is a plain System.Exception, so a caller can only
            // catch it through that base type.
            throw new Exception("Unsupported message " + id + ", " + subId);
        }

        /// <summary>
        /// 返回指定消息是否可以使用原生序列化和反序列化
        /// </summary>
        /// <param name="id">消息id</param>
        /// <param name="subId">消息子id</param>
        public override bool IsNativeSerializationSupported(byte id, byte subId)
        {
            // Passes both bytes straight to Module1.HasNativeLayout and returns its answer unchanged. Nothing
            // here checks that CreateMessageById accepts the same pair.
            return Module1.HasNativeLayout(id, subId);
        }

        /// <summary>
        /// 返回每条消息是否存在subId的CS。
        /// </summary>
        /// <param name="id">消息id</param>
        /// <returns>true 表示存在同时有了subId的CS。</returns>
        public override bool HasSubIdCS(byte id)
        {
            // For every id that CreateMessageById handles, this returns true exactly when that id
            // accepts at least one non-zero subId. Examples are 65, which accepts only 192, and
            // 72, which accepts 0 through 7. It returns false when the only accepted subId is 0,
            // as for 2 or 128. Ids 162 and 219 also return true, though CreateMessageById has no
            // case for them.
            switch (id)
            {
                // The cases are written in no particular order. Each one returns true on its own,
                // so the order has no effect on the result.
                case 205: //挑战系统
                    return true;
                case 0: //消息对象
                    return true;
                case 69: //邮件
                    return true;
                case 70: //同行
                    return true;
                // Id 64 has no label here, but it is listed because CreateMessageById accepts
                // subIds 1, 2 and 3 for it.
                case 64:
                    return true;
                // Id 65 is listed because its only accepted subId, 192, is non-zero.
                case 65: //当资源控件读取完毕资源之后返回的消息，用UiId来进行资源控件和NPC的切换
                    return true;
                case 67: //掉线
                    return true;
                case 77: //GM指令
                    return true;
                case 78: //NPC交易
                    return true;
                // Id 72 is the one listed id that also accepts subId 0. Listing it reflects that
                // it also accepts 1 through 7.
                case 72: //点击商店按钮产生的事件
                    return true;
                case 73: //NPC商店交易类
                    return true;
                case 74: //移动关卡请求
                    return true;
                case 75: //Npc文件切换请求
                    return true;
                // Id 220 is listed because its only accepted subId is 1.
                case 220: //服务器运行时间
                    return true;
                case 221: //限时活动
                    return true;
                case 222: //18消息。有很多不同的内容公用一条消息（为了减少消息数）
                    return true;
                case 216: //快速访问条目
                    return true;
                case 218: //每日任务服务器功能
                    return true;
                // Id 219 returns true here, but CreateMessageById has no case for it. So (219,
                // any) throws, and a true result from this method does not mean a message can be
                // built.
                case 219: //名字拆解重组合代码表
                    return true;
                case 212: //国家YY
                    return true;
                case 93: //查看角色
                    return true;
                case 213: //国家聊天
                    return true;
                case 92: //搜寻
                    return true;
                case 215: //账号限制
                    return true;
                // Id 26 is listed because its only accepted subId is 1.
                case 26: //发送https请求
                    return true;
                // Id 91 is listed because its only accepted subId is 3.
                case 91: //Management帮派成员管理申请
                    return true;
                case 211: //限时活动
                    return true;
                case 90: //faction帮派处理
                    return true;
                case 236: //请求转服
                    return true;
                // Ids 235 and 236 are listed because each accepts only subId 1.
                case 235: //战绩
                    return true;
                case 234: //吟游之旅初号机
                    return true;
                case 232: //准备跨服
                    return true;
                case 172: //师门\帮派相关
                    return true;
                // Id 162 is in the same position as 219: it returns true here, while
                // CreateMessageById sends any pair with id 162 to default and throws.
                case 162: //国王信息窗口信件
                    return true;
                case 161: //国王信使
                    return true;
                case 225: //流派系
                    return true;
                case 51: //NPC交易
                    return true;
                case 48: //完成任务相关
                    return true;
                case 54: //修理
                    return true;
                case 178: //消费请求
                    return true;
                case 177: //账号内仓库
                    return true;
                case 56: //对话框
                    return true;
                case 63: //强化
                    return true;
            }
            // Reached by every id not listed above. That covers ids whose only case in
            // CreateMessageById is subId 0, such as 2, 50 and 255, and ids with no case at all,
            // such as 1 or 240.
            return false;
        }

        /// <summary>
        /// 构造工厂
        /// </summary>
        private Factory()
            : base(1, 1)
        {
        }

        /// <summary>
        /// 工厂单实例
        /// </summary>
        private static Factory g_instance = null;
    }
}
