/*
 * Loads fixed game tables from Resources at startup, and saves and restores player progress as
 * Base64-encoded JSON files under Application.persistentDataPath. writeMaoXinxi gathers values
 * from Main_Jumao (found at Main_t/Main/jumao), from the GameMain on this GameObject, from
 * SoundManager and from shooterSystem into one JSON object stored as "MaoXinxi". loadMaoXinxi
 * reads the same keys back into those components. writeCZMaoXinxi and loadCZMaoXinxi do the same
 * for GameMain's chuzhengdemao list in "CZMaoXinxi", finding GameMain on "bg_map" instead. All
 * file access goes through the static WriteFile and ReadFile, and each load depends on the key
 * names its matching write uses.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must sit on the same GameObject as a GameMain, because writeMaoXinxi and loadMaoXinxi fetch
/// GameMain with base.gameObject.GetComponent rather than searching the scene.
/// </summary>
public class JsonConfig : MonoBehaviour
{
    /// <summary>
    /// Each of these five tables is parsed once by initJson from a TextAsset under
    /// Resources/Config, and stays null until that call runs.
    /// </summary>
    public JsonData boll_award;
    public JsonData consume;
    public JsonData jumao;
    public JsonData experience;
    public JsonData level;
    /// <summary>
    /// Set only after all five tables have parsed, so later calls to initJson skip the reload;
    /// setting it back to false forces the next call to reparse every table.
    /// </summary>
    public bool isInit;

    private void Start()
    {
        // Another component may call initJson before Start runs; the guard then makes this call
        // return without reloading.
        this.initJson();
    }

    public void initJson()
    {
        if (!this.isInit)
        {
            // Resources.Load takes a path relative to a Resources folder without the file
            // extension. The asset must exist and be a TextAsset, otherwise the cast gives null,
            // .text throws, and isInit stays false.
            this.boll_award = JsonMapper.ToObject((Resources.Load("Config/boll_award") as TextAsset).text);
            this.consume = JsonMapper.ToObject((Resources.Load("Config/consume") as TextAsset).text);
            this.jumao = JsonMapper.ToObject((Resources.Load("Config/jumao") as TextAsset).text);
            this.experience = JsonMapper.ToObject((Resources.Load("Config/experience") as TextAsset).text);
            this.level = JsonMapper.ToObject((Resources.Load("Config/level") as TextAsset).text);
            this.isInit = true;
        }
    }

    private void Update()
    {
    }

    public void loadTanqiuConfig()
    {
    }

    public void writeMaoXinxi()
    {
        // GameObject.Find only returns active objects, so Main_t must be active when saving or
        // this lookup throws before anything is written.
        Main_Jumao component = GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<Main_Jumao>();
        JsonData jsonData = new JsonData();
        // These key names are the contract with loadMaoXinxi. If a key is renamed on only one
        // side, that value keeps its in-memory value on the next load and no error is raised.
        jsonData["growUp"] = component.growUp; 
        jsonData["nitai"] = component.拟态;
        // ziyuan is a long and is stored as its decimal string, which loadMaoXinxi casts back to
        // string and parses with long.Parse.
        jsonData["ziyuan"] = component.mZhi.ziyuan.ToString();
        // A volume in 0..1 is scaled and truncated to an int. For example, 0.75 becomes 7500 and
        // 0.33333 becomes 3333; loadMaoXinxi divides by 10000, giving 0.75 and 0.3333.
        jsonData["bgm"] = (int)(SoundManager.Instance.m_ASBGM.volume * 10000f);
        jsonData["effect"] = (int)(SoundManager.Instance.m_ASEffect.volume * 10000f);
        jsonData["isOnePlay"] = base.gameObject.GetComponent<GameMain>().isOnePlay;
        // Key names don't follow field names: gameTime is saved as preChushihua, curCZsize as
        // todayPlay and chaoCZsize as chaochu, and the load side uses the same pairs.
        jsonData["preChushihua"] = base.gameObject.GetComponent<GameMain>().gameTime;
        jsonData["gamesize"] = base.gameObject.GetComponent<GameMain>().gameSize;
        jsonData["allgamesize"] = base.gameObject.GetComponent<GameMain>().总游戏时间;
        jsonData["fengamesize"] = base.gameObject.GetComponent<GameMain>().分数时间;
        jsonData["guanggaosize"] = base.gameObject.GetComponent<GameMain>().限制广告;
        jsonData["todayPlay"] = base.gameObject.GetComponent<GameMain>().curCZsize;
        jsonData["chaochu"] = base.gameObject.GetComponent<GameMain>().chaoCZsize;
        jsonData["pksize"] = base.gameObject.GetComponent<GameMain>().pkSize;
        jsonData["panduanmao"] = base.gameObject.GetComponent<GameMain>().猫数量;
        jsonData["panduanziyuan"] = base.gameObject.GetComponent<GameMain>().资源数量;
        jsonData["panduandengji"] = base.gameObject.GetComponent<GameMain>().等级判断;
        jsonData["panduanshijian"] = base.gameObject.GetComponent<GameMain>().总游戏时间判断;
        jsonData["panduannitai"] = base.gameObject.GetComponent<GameMain>().拟态判断;
        jsonData["panduannitaimao"] = base.gameObject.GetComponent<GameMain>().拟态猫判断;
        jsonData["guanggaocishu"] = base.gameObject.GetComponent<GameMain>().广告次数;
        jsonData["panduanguanggao"] = base.gameObject.GetComponent<GameMain>().广告数量;
        jsonData["tingzhi"] = component.停止移动;
        // The two tishi entries, at index 0 and 1, are saved under separate keys, tishi1 and
        // tishi2.
        jsonData["tishi1"] = base.gameObject.GetComponent<GameMain>().tishi[0];
        jsonData["tishi2"] = base.gameObject.GetComponent<GameMain>().tishi[1];
        jsonData["zidong"] = base.gameObject.GetComponent<GameMain>().自动;
        jsonData["mainzhiyin"] = base.gameObject.GetComponent<GameMain>().主界面指引;
        jsonData["tanzhiyin"] = base.gameObject.GetComponent<GameMain>().弹球指引;
        jsonData["meirizengsong"] = component.每日赠送;
        jsonData["diyicichuzheng"] = base.gameObject.GetComponent<GameMain>().第一次自动;
        jsonData["choujiang"] = component.每日抽奖次数;
        jsonData["choujiang1"] = component.每日抽奖第一次;
        // Each of the five auto flags is written only when true, so a false flag leaves its key
        // out. loadMaoXinxi only ever sets these flags to true, so a false flag keeps whatever
        // value GameMain already holds at load time.
        if (base.gameObject.GetComponent<GameMain>().白猫自动)
        {
            jsonData["baimaozidong"] = 1;
        }
        if (base.gameObject.GetComponent<GameMain>().灰猫自动)
        {
            jsonData["heimaozidong"] = 1;
        }
        if (base.gameObject.GetComponent<GameMain>().蓝猫自动)
        {
            jsonData["lanmaozidong"] = 1;
        }
        if (base.gameObject.GetComponent<GameMain>().红猫自动)
        {
            jsonData["hongmaozidong"] = 1;
        }
        if (base.gameObject.GetComponent<GameMain>().黄猫自动)
        {
            jsonData["huangmaozidong"] = 1;
        }
        jsonData["shangciguanbi"] = base.gameObject.GetComponent<GameMain>().上次关闭分钟;
        jsonData["beishu"] = component.倍数;
        jsonData["beishutianshu"] = base.gameObject.GetComponent<GameMain>().倍数天数;
        // This shooterSystem flag, under Tanqiu_t/Tanqiu/mao, is saved as 1 or 0; on load only the
        // value 1 turns it on and any other number turns it off.
        if (GameObject.Find("Tanqiu_t").transform.Find("Tanqiu").transform.Find("mao").GetComponent<shooterSystem>().效果)
        {
            jsonData["xiaoguo"] = 1;
        }
        else
        {
            jsonData["xiaoguo"] = 0;
        }
        // Each colour gets a nested object: nitai from the vector's x, len from its y, and czlen
        // from getChuzhengMao. The colour index runs 1 to 5 in the order baimao, heimao, lanmao,
        // hongmao, huangmao. The int casts truncate, so an x of 2.9 is saved as 2.
        jsonData["baimao"] = new JsonData();
        jsonData["baimao"]["nitai"] = (int)component.baimao.x;
        jsonData["baimao"]["len"] = (int)component.baimao.y;
        jsonData["baimao"]["czlen"] = (int)component.getChuzhengMao(1);
        jsonData["heimao"] = new JsonData();
        jsonData["heimao"]["nitai"] = (int)component.heimao.x;
        jsonData["heimao"]["len"] = (int)component.heimao.y;
        jsonData["heimao"]["czlen"] = (int)component.getChuzhengMao(2);
        jsonData["lanmao"] = new JsonData();
        jsonData["lanmao"]["nitai"] = (int)component.lanmao.x;
        jsonData["lanmao"]["len"] = (int)component.lanmao.y;
        jsonData["lanmao"]["czlen"] = (int)component.getChuzhengMao(3);
        jsonData["hongmao"] = new JsonData();
        jsonData["hongmao"]["nitai"] = (int)component.hongmao.x;
        jsonData["hongmao"]["len"] = (int)component.hongmao.y;
        jsonData["hongmao"]["czlen"] = (int)component.getChuzhengMao(4);
        jsonData["huangmao"] = new JsonData();
        jsonData["huangmao"]["nitai"] = (int)component.huangmao.x;
        jsonData["huangmao"]["len"] = (int)component.huangmao.y;
        jsonData["huangmao"]["czlen"] = (int)component.getChuzhengMao(5);
        // Counts whole minutes since DateTime's default value, year 1, in local time. Casting to
        // int stays in range, because about 2025 years is roughly 1.06 billion minutes, which is
        // below int.MaxValue.
        // The component field is updated as well, so the in-memory offline time matches the value
        // just saved.
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<Main_Jumao>().上次下线时间 = (int)(DateTime.Now - default(DateTime)).TotalMinutes;
        jsonData["outline"] = GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<Main_Jumao>().上次下线时间;
        // Each colour's list becomes one object with two keys per entry: key i holds the MaoMove
        // 经验 and key i + 1000 holds 星级. Three entries give keys "0", "1", "2" and "1000", "1001",
        // "1002". An empty list writes no key, so loading adds nothing for that colour.
        if (component.baimaoList.Count > 0)
        {
            jsonData["baimaoexp"] = new JsonData();
            for (int i = 0; i < component.baimaoList.Count; i++)
            {
                Main_Jumao.MaoXinXi maoXinXi = (Main_Jumao.MaoXinXi)component.baimaoList[i];
                jsonData["baimaoexp"][i.ToString()] = maoXinXi.obj.GetComponent<MaoMove>().经验;
                jsonData["baimaoexp"][(i + 1000).ToString()]=maoXinXi.obj.GetComponent<MaoMove>().星级;
            }
        }
        if (component.heimaoList.Count > 0)
        {
            jsonData["heimaoexp"] = new JsonData();
            for (int j = 0; j < component.heimaoList.Count; j++)
            {
                Main_Jumao.MaoXinXi maoXinXi2 = (Main_Jumao.MaoXinXi)component.heimaoList[j];
                jsonData["heimaoexp"][j.ToString()] = maoXinXi2.obj.GetComponent<MaoMove>().经验;
                jsonData["heimaoexp"][(j+1000).ToString()] = maoXinXi2.obj.GetComponent<MaoMove>().星级;
            }
        }
        if (component.lanmaoList.Count > 0)
        {
            jsonData["lanmaoexp"] = new JsonData();
            for (int k = 0; k < component.lanmaoList.Count; k++)
            {
                Main_Jumao.MaoXinXi maoXinXi3 = (Main_Jumao.MaoXinXi)component.lanmaoList[k];
                jsonData["lanmaoexp"][k.ToString()] = maoXinXi3.obj.GetComponent<MaoMove>().经验;
                jsonData["lanmaoexp"][(k + 1000).ToString()] = maoXinXi3.obj.GetComponent<MaoMove>().星级;
            }
        }
        if (component.hongmaoList.Count > 0)
        {
            jsonData["hongmaoexp"] = new JsonData();
            for (int l = 0; l < component.hongmaoList.Count; l++)
            {
                Main_Jumao.MaoXinXi maoXinXi4 = (Main_Jumao.MaoXinXi)component.hongmaoList[l];
                jsonData["hongmaoexp"][l.ToString()] = maoXinXi4.obj.GetComponent<MaoMove>().经验;
                jsonData["hongmaoexp"][(l + 1000).ToString()] = maoXinXi4.obj.GetComponent<MaoMove>().星级;
            }
        }
        if (component.huangmaoList.Count > 0)
        {
            jsonData["huangmaoexp"] = new JsonData();
            for (int m = 0; m < component.huangmaoList.Count; m++)
            {
                Main_Jumao.MaoXinXi maoXinXi5 = (Main_Jumao.MaoXinXi)component.huangmaoList[m];
                jsonData["huangmaoexp"][m.ToString()] = maoXinXi5.obj.GetComponent<MaoMove>().经验;
                jsonData["huangmaoexp"][(m + 1000).ToString()] = maoXinXi5.obj.GetComponent<MaoMove>().星级;
            }
        }
        // ToJson turns the tree into text, and WriteFile stores it Base64-encoded, replacing the
        // whole MaoXinxi file. The bool it returns is not checked here, so a failed write shows
        // only in the log.
        string txt = jsonData.ToJson();
        WriteFile("MaoXinxi", txt);
    }

    /// <summary>
    /// Used when no save exists. Sets growUp, the resource count, and the y and z of all five
    /// colour vectors to zero, while each vector's x keeps its current value.
    /// </summary>
    public void initMaoXinxi()
    {
        Main_Jumao component = GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<Main_Jumao>();
        component.growUp = 0; 
        component.mZhi.ziyuan = 0L;
        component.baimao.y = 0f;
        component.baimao.z = 0f;
        component.heimao.y = 0f;
        component.heimao.z = 0f;
        component.lanmao.y = 0f;
        component.lanmao.z = 0f;
        component.hongmao.y = 0f;
        component.hongmao.z = 0f;
        component.huangmao.y = 0f;
        component.huangmao.z = 0f;
    }

    public void loadMaoXinxi()
    {
        Main_Jumao component = GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<Main_Jumao>();
        // ReadFile gives an empty string when the file is missing or can't be read, and throws if
        // its content isn't valid Base64.
        JsonData jsonData = JsonMapper.ToObject(ReadFile("MaoXinxi"));
        // writeMaoXinxi always writes growUp, so if the key is missing the data is treated as no
        // save and the component is reset instead of loaded.
        if (!jsonData.ContainsKey("growUp"))
        {
            initMaoXinxi();
            return;
        }
        component.growUp = (int)jsonData["growUp"];
        // Each value from here on has its own try with an empty catch. A missing or mistyped key
        // then skips only that one assignment, the field keeps its current value, and the rest of
        // the load goes on.
        try
        {
            if (jsonData.ContainsKey("ziyuan"))
            {
                // The cast to string matches the write side, which stores ziyuan as text; if
                // long.Parse fails, ziyuan keeps its current value.
                string zn = (string)jsonData["ziyuan"];
                component.mZhi.ziyuan = long.Parse(zn);
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("nitai"))
            {
                component.拟态 = (int)jsonData["nitai"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("choujiang"))
            {
                component.每日抽奖次数 = (int)jsonData["choujiang"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("choujiang1"))
            {
                component.每日抽奖第一次 = (int)jsonData["choujiang1"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("isOnePlay"))
            {
                this.gameObject.GetComponent<GameMain>().isOnePlay = (int)jsonData["isOnePlay"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("preChushihua"))
            {
                this.gameObject.GetComponent<GameMain>().gameTime = (int)jsonData["preChushihua"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("gamesize"))
            {
                this.gameObject.GetComponent<GameMain>().gameSize = (int)jsonData["gamesize"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("allgamesize"))
            {
                this.gameObject.GetComponent<GameMain>().总游戏时间 = (int)jsonData["allgamesize"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("fengamesize"))
            {
                this.gameObject.GetComponent<GameMain>().分数时间 = (int)jsonData["fengamesize"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("guanggaosize"))
            {
                this.gameObject.GetComponent<GameMain>().限制广告 = (int)jsonData["guanggaosize"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("todayPlay"))
            {
                this.gameObject.GetComponent<GameMain>().curCZsize = (int)jsonData["todayPlay"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("chaochu"))
            {
                this.gameObject.GetComponent<GameMain>().chaoCZsize = (int)jsonData["chaochu"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("tishi1"))
            {
                this.gameObject.GetComponent<GameMain>().tishi[0] = (int)jsonData["tishi1"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("tishi2"))
            {
                this.gameObject.GetComponent<GameMain>().tishi[1] = (int)jsonData["tishi2"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("pksize"))
            {
                this.gameObject.GetComponent<GameMain>().pkSize = (int)jsonData["pksize"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("panduanmao"))
            {
                this.gameObject.GetComponent<GameMain>().猫数量 = (int)jsonData["panduanmao"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("panduanziyuan"))
            {
                this.gameObject.GetComponent<GameMain>().资源数量 = (int)jsonData["panduanziyuan"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("panduandengji"))
            {
                this.gameObject.GetComponent<GameMain>().等级判断 = (int)jsonData["panduandengji"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("panduanshijian"))
            {
                this.gameObject.GetComponent<GameMain>().总游戏时间判断 = (int)jsonData["panduanshijian"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("panduannitai"))
            {
                this.gameObject.GetComponent<GameMain>().拟态判断 = (int)jsonData["panduannitai"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("panduannitaimao"))
            {
                this.gameObject.GetComponent<GameMain>().拟态猫判断 = (int)jsonData["panduannitaimao"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("guanggaocishu"))
            {
                this.gameObject.GetComponent<GameMain>().广告次数 = (int)jsonData["guanggaocishu"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("panduanguanggao"))
            {
                this.gameObject.GetComponent<GameMain>().广告数量 = (int)jsonData["panduanguanggao"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("beishu"))
            {
                component.倍数 = (int)jsonData["beishu"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("beishutianshu"))
            {
                this.gameObject.GetComponent<GameMain>().倍数天数 = (int)jsonData["beishutianshu"];
            }
        }
        catch
        {
        }
        try
        {
            // The flag is only ever turned on here. A missing key or a value of zero or below
            // leaves GameMain's current value as it is.
            if (jsonData.ContainsKey("baimaozidong") && (int)jsonData["baimaozidong"] > 0)
            {
                this.gameObject.GetComponent<GameMain>().白猫自动 = true;
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("heimaozidong") && (int)jsonData["heimaozidong"] > 0)
            {
                this.gameObject.GetComponent<GameMain>().灰猫自动 = true;
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("lanmaozidong") && (int)jsonData["lanmaozidong"] > 0)
            {
                this.gameObject.GetComponent<GameMain>().蓝猫自动 = true;
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("hongmaozidong") && (int)jsonData["hongmaozidong"] > 0)
            {
                this.gameObject.GetComponent<GameMain>().红猫自动 = true;
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("huangmaozidong") && (int)jsonData["huangmaozidong"] > 0)
            {
                this.gameObject.GetComponent<GameMain>().黄猫自动 = true;
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("shangciguanbi"))
            {
                this.gameObject.GetComponent<GameMain>().上次关闭分钟 = (int)jsonData["shangciguanbi"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("xiaoguo"))
            {
                if ((int)jsonData["xiaoguo"] == 1)
                {
                    GameObject.Find("Tanqiu_t").transform.Find("Tanqiu").transform.Find("mao").GetComponent<shooterSystem>().效果 = true;
                }
                else
                {
                    GameObject.Find("Tanqiu_t").transform.Find("Tanqiu").transform.Find("mao").GetComponent<shooterSystem>().效果 = false;
                }
            }
        }
        catch
        {
        }
        // Both volumes start at 0, so a save without bgm or effect keys sets that channel to
        // silent when the volume step below runs.
        int music = 0, yinxiao = 0;
        try
        {
            if (jsonData.ContainsKey("bgm"))
            {
                music = (int)jsonData["bgm"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("effect"))
            {
                yinxiao = (int)jsonData["effect"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("tingzhi"))
            {
                component.停止移动 = (int)jsonData["tingzhi"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("zidong"))
            {
                this.gameObject.GetComponent<GameMain>().自动 = (int)jsonData["zidong"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("mainzhiyin"))
            {
                this.gameObject.GetComponent<GameMain>().主界面指引 = (int)jsonData["mainzhiyin"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("tanzhiyin"))
            {
                this.gameObject.GetComponent<GameMain>().弹球指引 = (int)jsonData["tanzhiyin"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("meirizengsong"))
            {
                component.每日赠送 = (int)jsonData["meirizengsong"];
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("diyicichuzheng"))
            {
                this.gameObject.GetComponent<GameMain>().第一次自动 = (int)jsonData["diyicichuzheng"];
            }
        }
        catch
        {
        }
        try
        {
            // Stored integers go back to 0..1, so 7500 becomes 0.75. Only the music slider at
            // Main_t/Main/Canvas/shezhi/Content/me/music is set to match. Because the volumes are
            // assigned before that Find chain, a missing UI object still leaves both volumes set.
            SoundManager.Instance.m_ASBGM.volume = music / 10000f;
            SoundManager.Instance.m_ASEffect.volume = yinxiao / 10000f;
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("shezhi").transform.Find("Content").transform.Find("me").transform.Find("music").GetComponent<Slider>().value = SoundManager.Instance.m_ASBGM.volume;
            
        }
        catch(Exception)
        {
        }
        // Restores x, y and z from nitai, len and czlen. If the colour object or one of its keys
        // is missing, the assignments that follow are skipped, while the ones already done stay in
        // place.
        try
        {
            JsonData jsonData2 = jsonData["baimao"];
            component.baimao.x = (int)jsonData2["nitai"];
            component.baimao.y = (int)jsonData2["len"];
            component.baimao.z = (int)jsonData2["czlen"];
        }
        catch
        {
        }
        try
        {
            JsonData jsonData3 = jsonData["heimao"];
            component.heimao.x = (int)jsonData3["nitai"];
            component.heimao.y = (int)jsonData3["len"];
            component.heimao.z = (int)jsonData3["czlen"];
        }
        catch
        {
        }
        try
        {
            JsonData jsonData4 = jsonData["lanmao"];
            component.lanmao.x = (int)jsonData4["nitai"];
            component.lanmao.y = (int)jsonData4["len"];
            component.lanmao.z = (int)jsonData4["czlen"];
        }
        catch
        {
        }
        try
        {
            JsonData jsonData5 = jsonData["hongmao"];
            component.hongmao.x = (int)jsonData5["nitai"];
            component.hongmao.y = (int)jsonData5["len"];
            component.hongmao.z = (int)jsonData5["czlen"];
        }
        catch
        {
        }
        try
        {
            JsonData jsonData6 = jsonData["huangmao"];
            component.huangmao.x = (int)jsonData6["nitai"];
            component.huangmao.y = (int)jsonData6["len"];
            component.huangmao.z = (int)jsonData6["czlen"];
        }
        catch
        {
        }
        if (jsonData.ContainsKey("tishi2"))
        {
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<Main_Jumao>().上次下线时间 = (int)jsonData["outline"];
        }
        // Each saved entry becomes a Vector2 with 星级 (key i + 1000) in x and 经验 (key i) in y. The
        // vectors are appended with Add, so anything already in the list is kept and a second load
        // adds the same entries again.
        try
        {
            if (jsonData.ContainsKey("baimaoexp"))
            {
                JsonData jsonData7 = jsonData["baimaoexp"];
                for (int i = 0; i < jsonData7.Count; i++)
                {
                    component.baimaoexp.Add(new Vector2((int)jsonData7[(i + 1000).ToString()], (int)jsonData7[i.ToString()]));
                }
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("heimaoexp"))
            {
                JsonData jsonData8 = jsonData["heimaoexp"];
                for (int j = 0; j < jsonData8.Count; j++)
                {
                    component.heimaoexp.Add(new Vector2((int)jsonData8[(j + 1000).ToString()], (int)jsonData8[j.ToString()]));
                }
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("lanmaoexp"))
            {
                JsonData jsonData9 = jsonData["lanmaoexp"];
                for (int k = 0; k < jsonData9.Count; k++)
                {
                    component.lanmaoexp.Add(new Vector2((int)jsonData9[(k + 1000).ToString()], (int)jsonData9[k.ToString()]));
                }
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("hongmaoexp"))
            {
                JsonData jsonData10 = jsonData["hongmaoexp"];
                for (int l = 0; l < jsonData10.Count; l++)
                {
                    component.hongmaoexp.Add(new Vector2((int)jsonData10[(l + 1000).ToString()], (int)jsonData10[l.ToString()]));
                }
            }
        }
        catch
        {
        }
        try
        {
            if (jsonData.ContainsKey("huangmaoexp"))
            {
                JsonData jsonData11 = jsonData["huangmaoexp"];
                for (int m = 0; m < jsonData11.Count; m++)
                {
                    component.huangmaoexp.Add(new Vector2((int)jsonData11[(m + 1000).ToString()], (int)jsonData11[m.ToString()]));
                }
            }
        }
        catch
        {
        }
    }

    public void writeCZMaoXinxi()
    {
        // GameMain is looked up on the bg_map object here, not taken from this GameObject as in
        // writeMaoXinxi.
        GameMain component = GameObject.Find("bg_map").GetComponent<GameMain>();
        JsonData jsonData = new JsonData();
        // Writes three header keys, then one numbered object per chuzhengdemao entry starting at
        // "0". loadCZMaoXinxi works out the entry count by subtracting exactly three from the key
        // count, so adding another header key would shift that count.
        int index = 0;
        jsonData["gameSize"] = component.gameSize;
        jsonData["czSize"] = component.curCZsize;
        jsonData["oldDay"] = component.gameTime;
        foreach (object obj in component.chuzhengdemao)
        {
            GameMain.CZMaoXinXi czmaoXinXi = (GameMain.CZMaoXinXi)obj;
            jsonData[index.ToString()] = new JsonData();
            jsonData[index.ToString()]["dian"] = czmaoXinXi.dian;
            // overTime is a double saved as text and parsed back on load with double.Parse.
            jsonData[index.ToString()]["time"] = czmaoXinXi.overTime.ToString();
            jsonData[index.ToString()]["type"] = czmaoXinXi.type;
            index++;
        }
        string txt = jsonData.ToJson();
        WriteFile("CZMaoXinxi", txt);
    }

    public void loadCZMaoXinxi()
    {
        GameMain component = GameObject.Find("bg_map").GetComponent<GameMain>();
        JsonData jsonData = JsonMapper.ToObject(ReadFile("CZMaoXinxi"));
        // Without gameSize the file is treated as no save: gameSize becomes 1 and chuzhengdemao is
        // left as it is.
        if (!jsonData.ContainsKey("gameSize"))
        {
            component.gameSize = 1;
            return;
        }
        component.gameSize = (int)jsonData["gameSize"];
        component.curCZsize = (int)jsonData["czSize"];
        component.gameTime = (int)jsonData["oldDay"];
        // Count minus 3 removes the header keys. For example, a file with the three header keys
        // plus two entries has 5 keys, so i runs over 0 and 1. There is no try here, so a
        // malformed entry throws out of the method after any earlier entries have already been
        // added.
        for (int i = 0; i < jsonData.Count - 3; i++)
        {
            JsonData jsonData2 = jsonData[i.ToString()];
            if (jsonData2 == null)
            {
                break;
            }
            GameMain.CZMaoXinXi item = default(GameMain.CZMaoXinXi);
            item.dian = (int)jsonData2["dian"];
            item.overTime = double.Parse((string)jsonData2["time"]);
            item.type = (int)jsonData2["type"];
            // Entries are appended, so the list keeps whatever it held before the load.
            component.chuzhengdemao.Add(item);
        }
    }

    //保存文件
    public static bool WriteFile(string fileName, string txt)
	{
	    // The JSON text is turned into UTF-8 bytes and then Base64, so the file holds only Base64
	    // characters; for example, "{}" is stored as "e30=". ReadFile reverses both steps.
	    txt=Convert.ToBase64String(Encoding.UTF8.GetBytes(txt));
	    try
	    {
		    // File.Create makes a new file or truncates an existing one, so each save replaces the
		    // whole file. ReadFile builds the same path with the same double-slash separator.
		    using (FileStream fileStream = File.Create(Application.persistentDataPath +"//" + fileName))
		    {
			    using (StreamWriter write = new StreamWriter(fileStream, Encoding.UTF8))
			    {
				    write.Write(txt);
				    write.Flush();
			    }
		    }
	    }
	    catch (Exception e)
	    {
		    Debug.LogError(e.ToString());
		    // I/O errors are logged and reported as false instead of being thrown.
		    return false;
	    }
	    return true;
    }

    //提取文件
    public static string ReadFile(string fileName){
	    string filePath =Application.persistentDataPath + "//"+ fileName;
	    
	    // A missing file is not an error: the caller gets an empty string.
	    if(!File.Exists(filePath)){
		    return string.Empty;
	    }
	    string ret=string.Empty;
	    try{
		    using (FileStream fileStream=File.Open(filePath,System.IO.FileMode.Open,System.IO.FileAccess.Read))
		    {
			    using (StreamReader read=new StreamReader(fileStream, Encoding.UTF8))
			    {
				    ret=read.ReadToEnd();
			    }
		    }
	    }catch (Exception e){
		    Debug.LogError(e.ToString());
		    return string.Empty;
	    }
	    // The decode is outside the try, so content that isn't valid Base64 throws FormatException
	    // to the caller. An empty file decodes to an empty string.
	    ret = Encoding.UTF8.GetString(Convert.FromBase64String(ret));
            return ret;
    }

    //删除保存的文件
    public static void DeleteFile(string fileName)
    {
	    // If the file doesn't exist this returns without doing anything, and a failed delete is
	    // logged, not thrown.
	    string filePath =Application.persistentDataPath + "/" + fileName;
	    if(!File.Exists(filePath)){
		    return;
	    }
	    try
	    {
		    File.Delete(filePath);
	    }catch (Exception e)
	    {
		    Debug.LogError(e.ToString());
	    }

    }

    /// <summary>
    /// Groups a style number, a GameObject reference and a flag into one value type.
    /// </summary>
    public struct MaoXinXi
    {
        public int style;
        public GameObject obj;
        public bool isExe;
    }
}
