/*
 * Builds a static table from short string keys to display text once, in the static constructor,
 * and serves lookups through GetResource. Each value is what Str.L returns for a Chinese text,
 * except the VIP entry, which is stored as is. Other classes here read labels, prompts and dialog
 * texts from it by key. Several entries carry a bracketed color tag prefix or a {0} placeholder
 * that the caller must fill.
 */
using System.Collections.Generic;
using UnityEngine;
using TankUnity;
/// <summary>
/// 语言资源管理器
/// </summary>
public class FightTeamlanguage {
    /// <summary>
    /// Public and mutable; only InitStringResource fills it.
    /// </summary>
    public static Dictionary<string, string> languages;

    /// <summary>
    /// Runs once before the class is first used, so GetResource never sees an empty table.
    /// </summary>
    static FightTeamlanguage() {
        languages = new Dictionary<string, string>();
        InitStringResource();
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException when a key is already present. After the static
    /// constructor has run, a second call throws at the first entry, so this public method must not
    /// be called again.
    /// </summary>
    public static void InitStringResource() {
        languages.Add("renherendoujiaru", Str.L("任何人都可加入"));
        languages.Add("xuyaoyanzhengdejiaru", Str.L("需要批准方可加入"));
        languages.Add("jinzhirenherenjiaru", Str.L("禁止任何人加入"));
        languages.Add("shuruzhanduimingcheng", Str.L("输入战队名称"));
        languages.Add("zhanduimingchengzuiduo7gezi", Str.L("战队名称最多7个字"));
        languages.Add("mingchengkeyong", Str.L("可用"));
        languages.Add("mingchengbukeyong", Str.L("不可用"));

        languages.Add("zhanduirenshu", Str.L("战队人数"));
        languages.Add("zhanduijifen", Str.L("战队积分"));
        languages.Add("zhanduipaiming", Str.L("战队排名"));
        languages.Add("zhanduigonggao", Str.L("战队公告"));
        languages.Add("VIP", "VIP");
        languages.Add("zongyanfa", Str.L("总研发"));
        languages.Add("zhanji", Str.L("战绩"));

        // 战队成员界面
        languages.Add("qingshurugonggaoxinxi", Str.L("请输入公告信息"));
        languages.Add("tichuduiyuan", Str.L("[a0b9cd]确定将队员{0}踢出战队？"));
        languages.Add("tuichuzhandui", Str.L("[a0b9cd]你确定要退出{0}战队吗？"));
        languages.Add("tuichuzhandui1", Str.L("[ff0000]退出后8小时不能加入战队！"));
        languages.Add("duizhangtuichu", Str.L("[a0b9cd]队长退出，战队解散"));
        languages.Add("beitishengduizhang", Str.L("您已被任命为{0}战队副队长"));
        languages.Add("beijiangweiduiyuan", Str.L("您已被降级为{0}战队普通队员"));
        languages.Add("tishengduizhang", Str.L("{0}已被任命为战队副队长"));
        languages.Add("jiangweiduiyuan", Str.L("{0}已被降级为战队普通队员"));
        languages.Add("tishengduizhangshibai", Str.L("{0}被任命为战队副队长失败"));
        languages.Add("jiangweiduiyuanshibai", Str.L("{0}被降级为战队普通队员失败"));
        languages.Add("quedingrenming", Str.L("[a0b9cd]确定将队员{0}任命为战队副队长？"));
        languages.Add("quedingjiangji", Str.L("[a0b9cd]确定将队员{0}将为战队普通成员？"));
        languages.Add("zhanduileixing", Str.L("战队加入类型已更改为{0}"));
        languages.Add("meiyourenhegaibian", Str.L("没有任何改变"));
        languages.Add("qingqiuzongshu", Str.L("目前有{0}个申请"));
        languages.Add("jiaruzhandui", Str.L("{0}已加入战队"));
        languages.Add("xiugaigonggaoshibai", Str.L("修改公告失败"));
        languages.Add("xiugaijiaruleixing", Str.L("修改战队加入类型失败"));
        languages.Add("feifazhanduimingcheng", Str.L("战队名称含有非法字符,请重新输入"));
        languages.Add("feifagonggao", Str.L("公告内容含有非法字符,请重新输入"));
        // The escaped backslash leaves a literal backslash followed by n in the text, which is
        // what the user is told to type.
        languages.Add("gonggaotishi", Str.L("请输入战队公告，如需换行请输入\\n"));
        languages.Add("junxiandengji", Str.L("军衔等级≥"));
        languages.Add("jiangduiyuantishengduizhang", Str.L("[a0b9cd]确定将队员{0}提升为队长？"));
        languages.Add("yitishengweiduizhang", Str.L("恭喜{0}已成为新的战队队长"));
        languages.Add("chengweiduiyuan", Str.L("队长移交完毕，您已成为普通队员"));
        languages.Add("zijichengweiduiyuan", Str.L("队长移交完毕，恭喜您已成为新的战队队长"));
        languages.Add("tishengweiduizhangshibai", Str.L("队长移交失败"));


    }


    /// <summary>
    /// Returns string.Empty instead of throwing when the key is unknown, so a misspelled key shows
    /// as blank text. For example, GetResource("zhanji") gives the stored text and
    /// GetResource("zhanji2") gives an empty string.
    /// </summary>
    public static string GetResource(string name) {
        string resource = string.Empty;
        if (languages.ContainsKey(name)) {
            resource = languages[name];
        }

        return resource;
    }
}
