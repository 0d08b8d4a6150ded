/*
 * Groups static helpers for the team UI. They name join types through FightTeamlanguage, order
 * MemberCorpsInfo records, set a named child label's text, and find or add the UIPressed
 * components that other classes attach their press callbacks to.
 */
using System.Collections.Generic;
using PROTO_CORPS;
using UnityEngine;
using System.Collections;

namespace TankUnity {
    /// <summary>
    /// 战队相关辅助的功能
    /// 1.设置并寻找UILabel
    /// 2.设置并寻找UIPressed
    /// 3.比较两个队员的等级高下
    /// </summary>
    public static class FightTeamUtil {

        /// <summary>
        /// 将加入类型转换为名称
        /// </summary>
        public static string ConvertCorpsJoinTypeToName(CORPS_JOIN_TYPE joinType) {
            // Only the three known join types have names; any other value gives string.Empty.
            switch (joinType) {
                case CORPS_JOIN_TYPE.CORPS_JOIN_DIRECT:
                    return FightTeamlanguage.GetResource("renherendoujiaru");
                case CORPS_JOIN_TYPE.CORPS_JOIN_DISABLE:
                    return FightTeamlanguage.GetResource("jinzhirenherenjiaru");
                case CORPS_JOIN_TYPE.CORPS_JOIN_VALIDATE:
                    return FightTeamlanguage.GetResource("xuyaoyanzhengdejiaru");
                default:
                    return string.Empty;
            }
        }

        public class TeamMemberComparer : IComparer<MemberCorpsInfo> {
            #region IComparer<MemberCorpsInfo> 成员

            /// <summary>
            /// Decides in fixed steps: online state first, then a level-1 member, then level 3
            /// against level 2. Equal levels are ordered by rd_level and then point; any other pair
            /// of levels is ordered by rd_level alone. For example, two online level-2 members with
            /// rd_level 10 and 12 give -1, and with equal rd_level, points 300 and 200 give 1. When
            /// p1 is level 1, the result is 1 whatever p2's level is.
            /// </summary>
            public int Compare(MemberCorpsInfo p1, MemberCorpsInfo p2) {
                // 在线玩家排在前面
                if (p1.player_state > 0 && p2.player_state == 0) {
                    return 1;
                } else if (p1.player_state == 0 && p2.player_state > 0) {
                    return -1;
                }

                // 等级高的排在前面
                if (p1.corps_level == 1u)
                    return 1;
                else if (p2.corps_level == 1u)
                    return -1;

                // 副队长排在其次
                if (p1.corps_level == 3u
                    && p2.corps_level == 2u)
                    return 1;

                if (p2.corps_level == 3u
                    && p1.corps_level == 2u)
                    return -1;

                // 如果是同级队员的话，比较总研发
                if (p1.corps_level == p2.corps_level) {
                    if (p1.rd_level != p2.rd_level) {
                        return p1.rd_level.CompareTo(p2.rd_level);
                    } else {
                        return p1.point.CompareTo(p2.point); //比战绩
                    }
                } else {
                    return p1.rd_level.CompareTo(p2.rd_level);
                }
            }

            #endregion
        }


        /// <summary>
        /// 设置UILabel
        /// </summary>
        /// <param name="parent">目标游戏对象</param>
        /// <param name="labelName">目标游戏对象的Label</param>
        /// <param name="text">文本的内容</param>
        public static UILabel SetUILabelText(Transform parent, string labelName, string text) {
            // Returns null when the child or its UILabel is missing, so callers may end up holding
            // a null label reference.
            UILabel targetLabel = null;
            Transform tmpObject = null;
            if ((tmpObject = parent.FindChild(labelName)) != null) {
                targetLabel = tmpObject.GetComponent<UILabel>();
                if (targetLabel != null) {
                    targetLabel.text = text;
                }
            }

            return targetLabel;
        }

        /// <summary>
        /// 获得parent上的Press组件
        /// </summary>
        public static UIPressed GetPressed(this Transform parent) {
            // Returns null when no UIPressed is attached.
            UIPressed pressed = parent.GetComponent<UIPressed>();

            return pressed;
        }

        /// <summary>
        /// 判断parent上是否已有Pressed组件
        /// </summary>
        public static bool IsCreatePressedDelegate(this Transform parent) {
            UIPressed pressed = parent.GetComponent<UIPressed>();
            return pressed != null;
        }

        /// <summary>
        /// 给UIparent添加一个Pressed响应事件
        /// </summary>
        public static UIPressed CreateObjecPressedDelegate(this Transform parent) {
            // Adds a new component on every call without checking IsCreatePressedDelegate, so
            // calling it twice on one object leaves two UIPressed components.
            var obj = parent.gameObject.AddComponent<UIPressed>();
            return obj;
        }

        /// <summary>
        /// 创建Pressed响应事件
        /// </summary>
        public static UIPressed CreateObjecPressedDelegate(GameObject parent) {
            // GameObject overload that behaves the same way.
            return parent.AddComponent<UIPressed>();
        }
    }
}
