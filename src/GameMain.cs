using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Game state on bg_map: the saved counters and flags, the cats out on missions, and the load,
/// save, level and volume helpers that the other scripts call.
/// </summary>
public class GameMain : MonoBehaviour
{
    public JsonConfig jsonConfig;
    public ArrayList chuzhengdemao = new ArrayList();
    public int isOnePlay;
    public int gameTime;
    public int gameSize;
    public int 总游戏时间;
    public int 分数时间;
    public int 限制广告;
    public int curCZsize;
    public int chaoCZsize;
    public int dayCZSize;
    public int pkSize;
    public int 猫数量;
    public int 资源数量;
    public int 等级判断;
    public int 总游戏时间判断;
    public int 拟态判断;
    public int 拟态猫判断;
    public int 广告次数;
    public int 广告数量;
    public int[] tishi = new int[2];
    public int 自动;
    public int 主界面指引;
    public int 弹球指引;
    public int 第一次自动;
    public bool 白猫自动;
    public bool 灰猫自动;
    public bool 蓝猫自动;
    public bool 红猫自动;
    public bool 黄猫自动;
    public int 上次关闭分钟;
    public int 倍数天数;
    public int maojiao;
    public bool 提示锁;
    private Main_Jumao jumao;

    public void initMain()
    {
        jsonConfig = this.gameObject.GetComponent<JsonConfig>();
    }

    /// <summary>
    /// Whole days since year 1, as the saved minute stamps count from year 1.
    /// </summary>
    public int 今天()
    {
        return (int)(DateTime.Now - default(DateTime)).TotalDays;
    }

    /// <summary>
    /// Loads both saves, hands the loaded stock to MaoMoudle and shows it. On a new calendar day
    /// the daily counts are renewed and the ad multiplier loses 30% for each day since it was set.
    /// </summary>
    public void loadDada()
    {
        jsonConfig.loadMaoXinxi();
        jsonConfig.loadCZMaoXinxi();
        Main_Jumao mj = GameObject.Find("jumao").GetComponent<Main_Jumao>();
        MaoMoudle moudle = mj.GetComponent<MaoMoudle>();
        moudle.initMoudle();
        moudle.food = mj.mZhi.ziyuan;
        moudle.lockfood = moudle.food * 7;
        moudle.lockfood1 = moudle.food / 7;
        moudle.sysnShow();
        int today = 今天();
        if (gameTime != today)
        {
            总游戏时间++;
            mj.每日赠送 = 4;
            mj.每日抽奖次数 = 3;
            mj.每日抽奖第一次 = 1;
            curCZsize = 0;
            mj.倍数 = (int)(mj.倍数 * Math.Pow(0.7, today - 倍数天数));
            倍数天数 = today;
            gameTime = today;
        }
    }

    public void saveData()
    {
        jsonConfig.writeMaoXinxi();
        jsonConfig.writeCZMaoXinxi();
    }

    /// <summary>
    /// x = the big cat's level, y = the growUp where that level starts, z = where the next one
    /// starts. The experience table holds the growUp that reaches each level; at the last level y
    /// equals z.
    /// </summary>
    public Vector3 getCurLevel()
    {
        if (jumao == null)
        {
            jumao = GameObject.Find("jumao").GetComponent<Main_Jumao>();
        }
        int level = 0;
        while (level < jsonConfig.experience.Count && jumao.growUp >= (int)jsonConfig.experience[(level + 1).ToString()])
        {
            level++;
        }
        float start = level == 0 ? 0 : (int)jsonConfig.experience[level.ToString()];
        float next = level == jsonConfig.experience.Count ? start : (int)jsonConfig.experience[(level + 1).ToString()];
        return new Vector3(level, start, next);
    }

    /// <summary>
    /// Sets the volume of the meow sources.
    /// </summary>
    public void setMusicValue(float value)
    {
        foreach (MaoJiao maojiaoSource in this.gameObject.GetComponentsInChildren<MaoJiao>())
        {
            maojiaoSource.GetComponent<AudioSource>().volume = value;
        }
    }

    /// <summary>
    /// Turns off the popup windows' animators, so that none plays at start.
    /// </summary>
    public void initCloseAnima()
    {
        Transform canvas = GameObject.Find("Main_t").transform.Find("Main/Canvas");
        foreach (string window in new string[] { "guanyuwomen", "jiangli", "tishichuangkou", "奖励窗口", "增益窗口", "tishiban_da" })
        {
            canvas.Find(window).GetComponent<Animator>().enabled = false;
        }
    }

	/// <summary>
	/// One cat out on a mission, with its score value, end time and type. Only dian, overTime and
	/// type are saved.
	/// </summary>
	public struct CZMaoXinXi
    {
        public Main_Jumao.MaoXinXi mao;
        public int dian;
        public double overTime;
        public int type;
    }
}
