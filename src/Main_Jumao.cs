/*
 * Runs the main scene around one large cat object. Spending mZhi.ziyuan through Big raises growUp,
 * which rescales the cat in detectionExpAlter, and reaching maxLevel moves it through 拟态 forms 1
 * to 3. Smaller cats are bought, merged by full-star count into the next type, exiled or replaced.
 * Each one lives as a MaoXinXi in one of five ArrayLists, and the add, merge and removal paths
 * adjust the matching count vector (y = cats, x = 拟态 cats), maoSize, mZhi.mao and the MaoMoudle
 * size alongside the lists, then call initLayout to refill Layout.maoObj. Prices come from
 * GMmanager.jsonConfig tables keyed by a clamped count, and 计算满星拟态猫 sums several bonuses into 总收益.
 * Start must run initAndCreateAllMao so GMmanager has loaded its data before counts are read;
 * FixedUpdate and LateUpdate then poll form changes, layout, timed awards and scale.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public partial class Main_Jumao : MonoBehaviour
{
    /// <summary>
    /// Resets session values before anything reads them: BigNum 1500 replaces the field's 300, 限制数量
    /// starts at 60, and the five count vectors are zeroed, overriding their field initializers.
    /// OldScale captures the scale set in the scene, which detectionExpAlter multiplies. Each
    /// lookup below sits in its own try, so a missing scene object skips only that step.
    /// </summary>
    private void Start()
    {
        停止猫咪移动 = false;
        限制数量 = 60;
        baimao = new Vector3(0f, 0f, 0f);
        heimao = new Vector3(0f, 0f, 0f);
        lanmao = new Vector3(0f, 0f, 0f);
        hongmao = new Vector3(0f, 0f, 0f);
        huangmao = new Vector3(0f, 0f, 0f);
        OldScale = new Vector3(base.gameObject.transform.localScale.x, base.gameObject.transform.localScale.y);
        mXiaohao.baimao = 20;
        mXiaohao.heimao = 40;
        mXiaohao.lanmao = 80;
        mXiaohao.hongmao = 120;
        BigNum = 1500f;
        maoAll = 0;
        数值增量 = 100;
        拟态 = 0;
        每日赠送 = 4;
        每日抽奖次数 = 3;
        每日抽奖第一次 = 1;
        // Starts the timer FixedUpdate uses for initLayout, so the first periodic relayout comes
        // layoutTime seconds after Start.
        layoutTimeStart = Time.time;
        // The prompt window's Animator stays off until a window is shown; tishichuangkouxieru
        // re-enables it before playing.
        Animator 提示窗口动画 = GameObject.Find("Main Camera").transform.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("tishichuangkou").GetComponent<Animator>();
        提示窗口动画.enabled = false;
        // SoundManager is initialised only while its BGM source is still null.
        if (SoundManager.Instance.m_ASBGM == null)
        {
            SoundManager.Instance.Init();
        }
        try
        {
            GMmanager = GameObject.Find("bg_map").GetComponent<GameMain>();
        }
        catch
        {
        }
        try
        {
            mainCamera = GameObject.Find("Main Camera");
        }
        catch
        {
        }
        try
        {
            // If the bg_map lookup failed, GMmanager is still null here and the try swallows the
            // call.
            GMmanager.initCloseAnima();
        }
        catch
        {
        }
        try
        {
            // Loads saved data and rebuilds every type of cat; it has to run before the multiplier
            // is computed at the end of Start.
            this.initAndCreateAllMao();
        }
        catch
        {
        }
        try
        {
            this.syncStoreShow();
        }
        catch
        {
        }
        try
        {
            // 经验条 and 食用效果 are templates; newLongBig and Big clone them rather than showing them
            // directly.
            经验条 = GameObject.Find("Main").transform.Find("Canvas").transform.Find("经验条").gameObject;
            食用效果 = GameObject.Find("Main").transform.Find("食用效果").gameObject;
        }
        catch
        {
        }
        // Runs outside any try and looks bg_map up again if GMmanager is still null, so the
        // multiplier label is filled once loading finishes.
        this.计算满星拟态猫();
    }

    private void Update()
    {
    }  

    public int 获得拟态猫数量()
    {
        // Sums only the y part (the 拟态 count) of 计算满星 over the five lists; entries whose
        // GameObject is gone are not counted.
        return (int)计算满星(baimaoList).y + (int)计算满星(heimaoList).y + (int)计算满星(lanmaoList).y
            + (int)计算满星(hongmaoList).y + (int)计算满星(huangmaoList).y;
    }

    /// <summary>
    /// Builds the total multiplier. Each full-star cat adds 0.1 and each 拟态 cat another 0.1. Level
    /// x adds x/10, the main cat's 拟态 adds twice its value, and play time adds 总游戏时间/10 up to 6.
    /// 系统增益 and the ad-bought 倍数 are added as they are. Example: 12 full-star cats, 3 拟态 cats,
    /// level 30, 拟态 2, 总游戏时间 45, 系统增益 0 and 倍数 10 give 1.2 + 0.3 + 3 + 4 + 4.5 + 10 = 23.
    /// </summary>
    public void 计算满星拟态猫()
    {
        if (GMmanager == null)
        {
            GMmanager = GameObject.Find("bg_map").GetComponent<GameMain>();
        }
        int 满星猫 = 0;
        int 拟态猫 = 0;
        Vector2 数量 = 计算满星(baimaoList);
        满星猫 += (int)数量.x;
        拟态猫 += (int)数量.y;
        数量 = 计算满星(heimaoList);
        满星猫 += (int)数量.x;
        拟态猫 += (int)数量.y;
        数量 = 计算满星(lanmaoList);
        满星猫 += (int)数量.x;
        拟态猫 += (int)数量.y;
        数量 = 计算满星(hongmaoList);
        满星猫 += (int)数量.x;
        拟态猫 += (int)数量.y;
        数量 = 计算满星(huangmaoList);
        满星猫 += (int)数量.x;
        拟态猫 += (int)数量.y;
        this.满星猫增益 = 满星猫 / 10f;
        this.拟态猫增益 = 拟态猫 / 10f;
        this.等级增益 = GMmanager.getCurLevel().x / 10f;
        // Levels 49 and up (4.9 and more) are lifted to 6, a step up from 4.8 at level 48.
        if (等级增益 >= 4.9f)
        {
            等级增益 = 6f;
        }
        // 拟态 1, 2 and 3 give 2, 4 and 6; at 0 both branches yield 0.
        this.拟态收益 = ((拟态 == 0) ? 0f : 拟态 * 2);
        this.时间增益 = ((GMmanager.总游戏时间 / 10f > 6f) ? 6f : (GMmanager.总游戏时间 / 10f));
        this.总收益 = 等级增益 + 拟态收益 + 满星猫增益 + 拟态猫增益 + 时间增益 + 系统增益 + 倍数;
        // Because of this ceiling, 看广告增加倍数 stops offering +10 once 总倍数 (1 + 总收益) reaches 55.
        if (总收益 > 66f)
        {
            总收益 = 66f;
        }
        try
        {
            // GameObject.Find returns null for missing or inactive objects, so these labels change
            // only while their UI roots are active. The bonus label reads like "*23".
            if (GameObject.Find("ziyuanshuliang") != null)
            {
                GameObject.Find("ziyuanshuliang").transform.Find("增益").GetComponent<Text>().text = "*" + 总收益.ToString();
            }
            if (GameObject.Find("biaoti") != null)
            {
                GameObject.Find("biaoti").transform.Find("Text").GetComponent<Text>().text = GMmanager.分数时间.ToString();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Changes nothing in 倍数 itself; it only starts the ad with type 15 and the 倍数 ID on
    /// ExampleScript.
    /// </summary>
    public void 确定增加倍数()
    {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 15;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("倍数");
    }

    /// <summary>
    /// Offers the ad only while 总倍数 is under 55. At 55 or more it opens the plain prompt with a
    /// null callback instead. Example: 总收益 50 gives 总倍数 51, so the offer appears.
    /// </summary>
    public void 看广告增加倍数()
    {
        if (总倍数() < 55f)
        {
            奖励窗口写入("喵喵提示: 是否需要看广告增加 10 倍数呢？每天削减30%, 可以叠加哦~, 叠加会重新计算削减的哟~", this.确定增加倍数, 41);
            return;
        }
        tishichuangkouxieru("倍数最高66倍哦, 再加就溢出了喵~", null, 41);
    }

    /// <summary>
    /// Returns (full-star count, 拟态 count) for one list as a Vector2. A cat is full star when
    /// MaoMove.星级 equals MaoAward.type + 1, for example a type 2 cat at 星级 3. Entries whose obj is
    /// null or destroyed are skipped through Unity's null comparison.
    /// </summary>
    private Vector2 计算满星(ArrayList list)
    {
        int 满星猫 = 0;
        int 拟态猫 = 0;
        for (int i = 0; i < list.Count; i++)
        {
            GameObject obj = ((MaoXinXi)list[i]).obj;
            if (obj != null)
            {
                if (obj.GetComponent<MaoMove>().星级 == obj.GetComponent<MaoAward>().type + 1)
                {
                    满星猫++;
                }
                if (obj.GetComponent<MaoMove>().拟态 != 0)
                {
                    拟态猫++;
                }
            }
        }
        return new Vector2(满星猫, 拟态猫);
    }

    /// <summary>
    /// Polls on the physics tick: form changes, the low-FPS fallback for the cat cap, periodic
    /// initLayout, one timed award every 20 seconds, and the blink of the current form.
    /// </summary>
    private void FixedUpdate()
    {
        检测拟态();
        // A low-FPS sample counts at most once per 10 seconds, because fpstime moves forward only
        // when a sample is counted.
        if (Time.time - fpstime > 10f && GameObject.Find("Main Camera").GetComponent<fps>().m_CurrentFps < 30 && fpsUp > -10)
        {
            fpstime = Time.time;
            fpsUp++;
        }
        // After 11 counted samples (more than 110 seconds of low FPS), 限制数量 becomes the current
        // mZhi.mao. The add methods' cap checks then compare maoSize against that count, and 系统增益
        // is set as compensation. fpsUp restarts at 0, so a later slow spell sets the cap again.
        if (fpsUp > 10)
        {
            限制数量 = mZhi.mao;
            fpsUp = 0;
            // This is integer math: 60 / (cap / 5). A cap of 20 gives 15. A cap below 5 counts as 5,
            // giving 60, which the cap below cuts to 36.
            this.系统增益 = 60 / Mathf.Max(限制数量 / 5, 1);
            if (系统增益 > 36f)
            {
                系统增益 = 36f;
            }
        }
        if (GMmanager == null)
        {
            GMmanager = GameObject.Find("bg_map").GetComponent<GameMain>();
        }
        // Besides the explicit calls after each add or removal, Layout.maoObj is refilled every
        // layoutTime seconds (2 by default).
        if (Time.time - layoutTimeStart > layoutTime)
        {
            layoutTimeStart = Time.time;
            this.initLayout();
        }
        // Every 20 seconds at most one timed award appears: the first inactive child named "1" to
        // "20" under 时限奖励 is activated and given size 数值增量, then the loop stops. If all twenty are
        // active, only the timer resets.
        if (Time.time - 上一次刷新时间 > 20f)
        {
            for (int i = 1; i <= 20; i++)
            {
                if (!GameObject.Find("时限奖励").transform.Find(i.ToString()).gameObject.activeInHierarchy)
                {
                    GameObject.Find("时限奖励").transform.Find(i.ToString()).gameObject.SetActive(true);
                    // 数值增量 grows by 30 at most once per 600 seconds, only while it is below 500,
                    // and only when an award is activated. From 100 it climbs to 520 and stays
                    // there, since 490 is the last value that passes.
                    if (Time.time - 开始时间 > 600f && 数值增量 < 500)
                    {
                        开始时间 = Time.time;
                        数值增量 += 30;
                    }
                    GameObject.Find("时限奖励").transform.Find(i.ToString()).gameObject.GetComponent<timeOverAward>().size = 数值增量;
                    break;
                }
            }
            上一次刷新时间 = Time.time;
        }
        // The next blink is scheduled 3 to 6 seconds ahead. Only the head Animator of the current
        // form is restarted, and 拟态 0 plays nothing.
        if (Time.time > pre眨眼)
        {
            pre眨眼 = Time.time + UnityEngine.Random.Range(3f, 6f);
            if (拟态 == 1)
            {
                transform.Find("形态1").transform.Find("图").transform.Find("头").GetComponent<Animator>().enabled = true;
                transform.Find("形态1").transform.Find("图").transform.Find("头").GetComponent<Animator>().Play("橘猫1眼睛", 0, 0f);
            }
            if (拟态 == 2)
            {
                transform.Find("形态2").transform.Find("图").transform.Find("头").GetComponent<Animator>().enabled = true;
                transform.Find("形态2").transform.Find("图").transform.Find("头").GetComponent<Animator>().Play("橘猫2眼睛", 0, 0f);
            }
            if (拟态 == 3)
            {
                transform.Find("形态3").transform.Find("图").transform.Find("橘猫3头").GetComponent<Animator>().enabled = true;
                transform.Find("形态3").transform.Find("图").transform.Find("橘猫3头").GetComponent<Animator>().Play("橘猫3眼睛", 0, 0f);
            }
        }
    }

    /// <summary>
    /// Reapplies the growUp-based scale and the foot offset every frame, after the Update calls of
    /// other scripts.
    /// </summary>
    private void LateUpdate()
    {
        this.detectionExpAlter();
    }

    /// <summary>
    /// Scale grows linearly from OldScale by the factor 1 + growUp / BigNum. With BigNum 1500 and
    /// growUp 300 the cat is 1.2 times its start size, and item_caocong goes from 0.1 to 0.12. The
    /// two-argument Vector3 constructor leaves z at 0.
    /// </summary>
    public void detectionExpAlter()
    {
        Vector3 localScale = base.gameObject.transform.localScale;
        base.gameObject.transform.localScale = new Vector3(OldScale.x + OldScale.x * (growUp / BigNum), OldScale.y + OldScale.y * (growUp / BigNum));
        GameObject.Find("item_caocong").transform.localScale = new Vector3(0.1f + 0.1f * (growUp / BigNum), 0.1f + 0.1f * (growUp / BigNum));
        // setdiPoi reads the new localScale.x, so it has to run after the assignment above.
        this.setdiPoi();
    }

    public void loadConsume()
    {
        for (int i = 1; i < GMmanager.jsonConfig.consume.Count; i++)
        {
            var entry = GMmanager.jsonConfig.consume[i.ToString()];
        }
    }

    /// <summary>
    /// Price of the next cat of this type, read from jsonConfig.consume under the key of the
    /// current cat count. The count is clamped to 限制数量 and 0 becomes 1, so a lookup needs keys from
    /// "1" up to the cap. Example: mZhi.mao 75 with cap 60 reads consume["60"]["baimao"].
    /// </summary>
    public int getBaimaoNum()
    {
        int num;
        if (mZhi.mao > 限制数量)
        {
            num = 限制数量;
        }
        else
        {
            num = mZhi.mao;
        }
        if (num == 0)
        {
            num = 1;
        }
        return (int)GMmanager.jsonConfig.consume[num.ToString()]["baimao"];
    }

    /// <summary>
    /// Same clamping and key as getBaimaoNum, reading the heimao column.
    /// </summary>
    public int getHeimaoNum()
    {
        int num;
        if (mZhi.mao > 限制数量)
        {
            num = 限制数量;
        }
        else
        {
            num = mZhi.mao;
        }
        if (num == 0)
        {
            num = 1;
        }
        return (int)GMmanager.jsonConfig.consume[num.ToString()]["heimao"];
    }

    /// <summary>
    /// Same clamping and key as getBaimaoNum, reading the lanmao column.
    /// </summary>
    public int getLanmaoNum()
    {
        int num;
        if (mZhi.mao > 限制数量)
        {
            num = 限制数量;
        }
        else
        {
            num = mZhi.mao;
        }
        if (num == 0)
        {
            num = 1;
        }
        return (int)GMmanager.jsonConfig.consume[num.ToString()]["lanmao"];
    }

    /// <summary>
    /// Same clamping and key as getBaimaoNum, reading the hongmao column.
    /// </summary>
    public int getHongmaoNum()
    {
        int num;
        if (mZhi.mao > 限制数量)
        {
            num = 限制数量;
        }
        else
        {
            num = mZhi.mao;
        }
        if (num == 0)
        {
            num = 1;
        }
        return (int)GMmanager.jsonConfig.consume[num.ToString()]["hongmao"];
    }

    /// <summary>
    /// Reads the huangmao column of the same table; jilv treats the value as hits out of 250.
    /// </summary>
    public int getHuangmaoNum(int sizes)
    {
        int num;
        if (mZhi.mao > 限制数量)
        {
            num = 限制数量;
        }
        else
        {
            num = mZhi.mao;
        }
        if (mZhi.mao == 0)
        {
            num = 1;
        }
        return (int)GMmanager.jsonConfig.consume[num.ToString()]["huangmao"];
    }

    /// <summary>
    /// Feeding price of the main cat, keyed by growUp clamped to 1..5000 in jsonConfig.jumao, then
    /// multiplied by 10, 100 or 1000 for 拟态 1, 2 or 3. Example: a table value of 200 at 拟态 2 costs
    /// 20000. growUp returns to 0 on each form change, so the 0-to-1 step covers the first feed
    /// after a change.
    /// </summary>
    public int getJumaoNum()
    {
        int num;
        if (growUp > 5000)
        {
            num = 5000;
        }
        else
        {
            num = growUp;
        }
        if (num == 0)
        {
            num = 1;
        }
        int 价格 = (int)GMmanager.jsonConfig.jumao[num.ToString()]["jumao"];
        if (拟态 == 1)
        {
            价格 *= 10;
        }
        if (拟态 == 2)
        {
            价格 *= 100;
        }
        if (拟态 == 3)
        {
            价格 *= 1000;
        }
        return 价格;
    }

    /// <summary>
    /// value is zero-based (0 for baimao through 4 for huangmao) and only raises that vector's y.
    /// No GameObject or list entry is created, and any other value does nothing.
    /// </summary>
    public void addMao(int value)
    {
        if (value == 0)
        {
            baimao.y += 1f;
        }
        if (value == 1)
        {
            heimao.y += 1f;
        }
        if (value == 2)
        {
            lanmao.y += 1f;
        }
        if (value == 3)
        {
            hongmao.y += 1f;
        }
        if (value == 4)
        {
            huangmao.y += 1f;
        }
    }

    /// <summary>
    /// Shows the remaining 每日赠送 count in the reward window; confirming runs 赠送奖励, which spends one
    /// gift.
    /// </summary>
    public void 每日赠送发送()
    {
        this.奖励窗口写入("呀哈？ 没资源了嘛, 系统喵喵每日还可以赠送" + 每日赠送 + "次资源哦！会根据橘猫的大小增加数量哒, 记得来领取哟~ ", this.赠送奖励, 41);
    }

    /// <summary>
    /// Ad with type 1 and ID 升级0, offered when Big or addHeimao runs short of resources.
    /// </summary>
    public void big获取资源()
    {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 1;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("升级0");
    }

    public void 确认获取资源()
    {
    }

    /// <summary>
    /// Runs every FixedUpdate. Reaching maxLevel below form 3 moves the cat up one form and resets
    /// growUp, which drops it back below maxLevel for the next tick.
    /// </summary>
    public void 检测拟态()
    {
        // Looks bg_map up again because the try around Start's lookup may have left GMmanager
        // null. saveData below stores a new form as soon as it is reached.
        if (GMmanager == null)
        {
            GMmanager = GameObject.Find("bg_map").GetComponent<GameMain>();
        }
        if (GMmanager.getCurLevel().x == maxLevel && 拟态 < 3)
        {
            拟态++;
            growUp = 0;
            GMmanager.saveData();
        }
        // Each branch runs only while its 形态 child is inactive, so the SetActive work happens once
        // per form change rather than on every tick.
        if (拟态 == 1 && !base.gameObject.transform.Find("形态1").gameObject.activeInHierarchy)
        {
            this.关闭橘猫形态1();
            base.gameObject.transform.Find("形态1").gameObject.SetActive(true);
            base.gameObject.transform.Find("形态2").gameObject.SetActive(false);
            base.gameObject.transform.Find("形态3").gameObject.SetActive(false);
        }
        if (拟态 == 2 && !base.gameObject.transform.Find("形态2").gameObject.activeInHierarchy)
        {
            this.关闭橘猫形态1();
            base.gameObject.transform.Find("形态1").gameObject.SetActive(false);
            base.gameObject.transform.Find("形态2").gameObject.SetActive(true);
            base.gameObject.transform.Find("形态3").gameObject.SetActive(false);
        }
        if (拟态 == 3 && !base.gameObject.transform.Find("形态3").gameObject.activeInHierarchy)
        {
            this.关闭橘猫形态1();
            base.gameObject.transform.Find("形态1").gameObject.SetActive(false);
            base.gameObject.transform.Find("形态2").gameObject.SetActive(false);
            base.gameObject.transform.Find("形态3").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides bone, shenti, biaoqing, putongzui, 小猫 and daoju; it is called before any 形态 child is
    /// shown.
    /// </summary>
    public void 关闭橘猫形态1()
    {
        base.gameObject.transform.Find("bone").gameObject.SetActive(false);
        base.gameObject.transform.Find("shenti").gameObject.SetActive(false);
        base.gameObject.transform.Find("biaoqing").gameObject.SetActive(false);
        base.gameObject.transform.Find("putongzui").gameObject.SetActive(false);
        base.gameObject.transform.Find("小猫").gameObject.SetActive(false);
        base.gameObject.transform.Find("daoju").gameObject.SetActive(false);
    }

    /// <summary>
    /// One feed of the main cat. If the price is not below mZhi.ziyuan (equal counts as too
    /// little), it offers the free daily gift first and the ad only once 每日赠送 is used up. At level
    /// x == maxLevel it advances 拟态 without deducting the price, and refuses at 拟态 3. Otherwise it
    /// pays, adds one growUp, saves, and spawns a feeding effect at most once per 0.12 seconds.
    /// </summary>
    public void Big()
    {
        int jumaoNum = this.getJumaoNum();
        if (jumaoNum >= this.mZhi.ziyuan)
        {
            if (每日赠送 > 0)
            {
                每日赠送发送();
                return;
            }
            this.奖励窗口写入("资源不足了喵~, 是否观看广告以获得 一个亿 资源？  碰到心仪的世界可以直接去逛逛哦！ 猫咪们永远在这里等着你哟~", this.big获取资源, 41);
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
        }
        else
        {
            if (GMmanager.getCurLevel().x == maxLevel)
            {
                if (拟态 == 3)
                {
                    this.xieRuTishi("已经满级了哟~");
                    SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
                    return;
                }
                // Resets the hold-repeat interval to its base value, which longBig divides by the
                // level.
                jumaoshiyongs.durationThreshold = 0.015f;
                拟态++;
                growUp = 0;
                // Shows the new 形态 child at once instead of waiting for the next FixedUpdate.
                this.检测拟态();
                GMmanager.saveData();
            }
            else
            {
                // The messages fire when this feed brings growUp up to getCurLevel().z, the value
                // longBig treats as the top of the current level's range.
                if (GMmanager.getCurLevel().z == growUp + 1)
                {
                    if (GMmanager.getCurLevel().x == maxLevel)
                    {
                        this.xieRuTishi("满级！！！");
                    }
                    else
                    {
                        this.xieRuTishi("Lv+1！");
                        SoundManager.Instance.PlayEffect(SoundName.shengjile, 1f);
                    }
                    this.xieRuTishi("Lv+1！");
                }
                // The price was computed before growUp changes, so the amount taken is the one
                // that was checked against mZhi.ziyuan.
                base.gameObject.GetComponent<MaoMoudle>().reduceFood(jumaoNum);
                GameObject.Find("shezhi").GetComponent<mUIScript>().gengxinJiemian();
                this.addGrowUpExp(1);
                GMmanager.saveData();
                // bigbgmtime holds the earliest time for the next effect. Once 0.12 seconds have
                // passed since the last one, a new clone and sound are allowed, which limits them
                // during rapid repeated feeding.
                if (Time.time - bigbgmtime > 0f)
                {
                    // Each clone of the 食用效果 template gets an empty callback and this cat's local
                    // position as mubiao, and starts at its own statePos.
                    GameObject 效果 = UnityEngine.Object.Instantiate(食用效果);
                    效果.SetActive(true);
                    效果.GetComponent<shiyongxiaoguo>().调用 = this.空回调;
                    效果.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(base.transform.localPosition.x, base.transform.localPosition.y);
                    效果.transform.localPosition = new Vector3(效果.GetComponent<shiyongxiaoguo>().statePos.x, 效果.GetComponent<shiyongxiaoguo>().statePos.y);
                    SoundManager.Instance.PlayEffect(SoundName.chidongxi, 1f);
                    bigbgmtime = Time.time + 0.12f;
                }
            }
        }
    }

    private void 空回调()
    {
    }

    /// <summary>
    /// Each call does one Big and then updates the floating experience bar; nothing happens at
    /// maxLevel. The first call only caches the jumaoshiyong component. Later calls set its
    /// durationThreshold to 0.015 divided by the level, for example 0.0015 at level 10, and skip
    /// this at level 0.
    /// </summary>
    public void longBig()
    {
        if (GMmanager.getCurLevel().x == maxLevel)
        {
            return;
        }
        if (jumaoshiyongs == null)
        {
            jumaoshiyongs = GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("store").transform.Find("jumaoshiyong").GetComponent<jumaoshiyong>();
        }
        else if (GMmanager.getCurLevel().x != 0f)
        {
            jumaoshiyongs.durationThreshold = 0.015f / GMmanager.getCurLevel().x;
        }
        this.Big();
        // Bar fill is the progress through the current level, (growUp - y) / (z - y). Example:
        // growUp 25, y 20 and z 30 give 0.5.
        if (m经验条.activeInHierarchy)
        {
            Vector3 curLevel = GMmanager.getCurLevel();
            float fillAmount = (this.growUp - curLevel.y) / (curLevel.z - curLevel.y);
            m经验条.GetComponent<Image>().fillAmount = fillAmount;
        }
        // Fades in by 0.25 per call, so it is fully opaque four calls after newLongBig set it to
        // 0.
        if (m经验条.GetComponent<CanvasGroup>().alpha < 1f)
        {
            m经验条.GetComponent<CanvasGroup>().alpha += 0.25f;
        }
        // The Image alpha is 0.5 plus level/100, for example 0.8 at level 30, while the RGB values
        // are kept. This is separate from the CanvasGroup fade above.
        m经验条.GetComponent<Image>().color = new Color(m经验条.GetComponent<Image>().color.r, m经验条.GetComponent<Image>().color.g, m经验条.GetComponent<Image>().color.b, 0.5f + GMmanager.getCurLevel().x / 100f);
        this.计算满星拟态猫();
    }

    /// <summary>
    /// Prepares the experience bar for a hold and returns early at maxLevel, as longBig does. 经验条
    /// is cloned once and parented to the Main canvas. When the bar is shown it gets alpha 0 and a
    /// scale of 1 + (localScale - 0.5), so a scale of 0.8 gives 1.3. The bar is then placed over
    /// the cat on every call.
    /// </summary>
    public void newLongBig()
    {
        if (GMmanager.getCurLevel().x == maxLevel)
        {
            return;
        }
        if (m经验条 == null)
        {
            m经验条 = UnityEngine.Object.Instantiate(经验条);
            m经验条.transform.parent = GameObject.Find("Main").transform.Find("Canvas");
        }
        if (!m经验条.activeInHierarchy)
        {
            m经验条.SetActive(true);
            m经验条.transform.localScale = new Vector3(1f + (base.gameObject.transform.localScale.x - 0.5f), 1f + (base.gameObject.transform.localScale.y - 0.5f));
            m经验条.GetComponent<CanvasGroup>().alpha = 0f;
        }
        // Converts the cat's world position into canvas-centred coordinates with
        // WorldToUGUIPosition.
        Vector2 v = WorldToUGUIPosition(GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").GetComponent<RectTransform>(), GameObject.Find("Main Camera").GetComponent<Camera>(), base.gameObject.transform.position);
        m经验条.transform.localPosition = v;
    }

    /// <summary>
    /// Hides the bar. It creates the clone first if needed, so m经验条 is non-null afterwards even if
    /// newLongBig never ran.
    /// </summary>
    public void exitBig()
    {
        if (m经验条 == null)
        {
            m经验条 = UnityEngine.Object.Instantiate(经验条);
            m经验条.transform.parent = GameObject.Find("Main").transform.Find("Canvas");
        }
        if (m经验条.activeInHierarchy)
        {
            m经验条.SetActive(false);
        }
    }

    /// <summary>
    /// Maps a world point to coordinates centred on the canvas: the 0..1 viewport position is
    /// scaled by the canvas rect and shifted by half its size. Example: width 1080 and viewport x
    /// 0.75 give 810 - 540 = 270, and the viewport centre maps to (0, 0). The viewport z is dropped
    /// in the Vector2 conversion.
    /// </summary>
    public static Vector2 WorldToUGUIPosition(RectTransform canvasRectTransform, Camera camera, Vector3 worldPosition)
    {
        Vector2 viewport = camera.WorldToViewportPoint(worldPosition);
        return new Vector2(canvasRectTransform.rect.width * viewport.x - canvasRectTransform.rect.width / 2f, canvasRectTransform.rect.height * viewport.y - canvasRectTransform.rect.height / 2f);
    }

    /// <summary>
    /// Adds one growUp with no cost and no save.
    /// </summary>
    public void ceshiAddGrow()
    {
        this.addGrowUpExp(1);
    }

    /// <summary>
    /// Credits 100 resources through MaoMoudle.addFood.
    /// </summary>
    public void ceshiAddFood()
    {
        base.gameObject.GetComponent<MaoMoudle>().addFood(100L);
    }

    /// <summary>
    /// Applies growth and refreshes everything that depends on growUp: scale, foot offset, title
    /// and store prices (getJumaoNum is keyed by growUp). It does not save; Big saves after calling
    /// it.
    /// </summary>
    public void addGrowUpExp(int addNum)
    {
        this.growUp += addNum;
        this.detectionExpAlter();
        this.setdiPoi();
        this.syncBiaoti();
        this.syncStoreShow();
    }

    /// <summary>
    /// The title shows 总游戏时间 between 第 and 天.
    /// </summary>
    public void syncBiaoti()
    {
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("biaoti").transform.Find("xianshi").GetComponent<Text>().text = "第" + GMmanager.总游戏时间.ToString() + "天";
    }

    /// <summary>
    /// Ad reward of 1e8 + 1e8 × level/20 × max(拟态, 1). Example: level 10 at 拟态 0 gives 150000000.
    /// The largest case, level 50 at 拟态 3, is 850000000, which still fits in int. The minimum of
    /// 1e8 is above 1e7, so the 48 font size always applies. The amount is credited through
    /// addFood.
    /// </summary>
    public void guanggaoJiangli()
    {
        int 奖励 = (int)(1.0E+08f + 1.0E+08f * (GMmanager.getCurLevel().x / 20f) * ((拟态 > 0) ? 拟态 : 1f));
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.SetActive(true);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.GetComponent<Animator>().enabled = true;
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.GetComponent<Animator>().Play("guanyuwomen");
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jangliguangbi").gameObject.SetActive(true);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").transform.Find("Text").gameObject.GetComponent<Text>().text = 奖励.ToString();
        if (奖励 > 10000000)
        {
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").transform.Find("Text").gameObject.GetComponent<Text>().fontSize = 48;
        }
        base.gameObject.GetComponent<MaoMoudle>().addFood(奖励);
    }

    /// <summary>
    /// Daily gift of 1e6 + 1e7 × gameSize / d × max(拟态, 1), where d is 50, 40, 30 or 20 for 每日赠送 4,
    /// 3, 2 or 1, so each later gift of the day is larger. Example: gameSize 100 at 拟态 0 gives
    /// 21000000 for the first gift and 51000000 for the last. For any other 每日赠送 the reward stays
    /// 0, and the counter still drops by one.
    /// </summary>
    public void 赠送奖励()
    {
        int 奖励 = 0;
        if (每日赠送 == 4)
        {
            奖励 = (int)(1.0E+06f + 1.0E+07f * (GMmanager.gameSize / 50f) * ((拟态 > 0) ? 拟态 : 1f));
        }
        if (每日赠送 == 3)
        {
            奖励 = (int)(1.0E+06f + 1.0E+07f * (GMmanager.gameSize / 40f) * ((拟态 > 0) ? 拟态 : 1f));
        }
        if (每日赠送 == 2)
        {
            奖励 = (int)(1.0E+06f + 1.0E+07f * (GMmanager.gameSize / 30f) * ((拟态 > 0) ? 拟态 : 1f));
        }
        if (每日赠送 == 1)
        {
            奖励 = (int)(1.0E+06f + 1.0E+07f * (GMmanager.gameSize / 20f) * ((拟态 > 0) ? 拟态 : 1f));
        }
        每日赠送--;
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.SetActive(true);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.GetComponent<Animator>().enabled = true;
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.GetComponent<Animator>().Play("guanyuwomen");
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jangliguangbi").gameObject.SetActive(true);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").transform.Find("Text").gameObject.GetComponent<Text>().text = 奖励.ToString();
        if (奖励 > 10000000)
        {
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").transform.Find("Text").gameObject.GetComponent<Text>().fontSize = 48;
        }
        base.gameObject.GetComponent<MaoMoudle>().addFood(奖励);
    }

    /// <summary>
    /// jiangli stays active and its Animator plays guanyuwomen1; only jangliguangbi is deactivated.
    /// </summary>
    public void closeJiangli()
    {
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.SetActive(true);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jangliguangbi").gameObject.SetActive(false);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.GetComponent<Animator>().enabled = true;
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.GetComponent<Animator>().enabled = true;
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jiangli").gameObject.GetComponent<Animator>().Play("guanyuwomen1");
    }

    /// <summary>
    /// The free daily gift comes first; the ad offer appears only when 每日赠送 is 0 or less.
    /// </summary>
    public void kanGuanggao()
    {
        if (每日赠送 > 0)
        {
            每日赠送发送();
            return;
        }
        this.奖励窗口写入("是否观看广告以获得 一个亿 奖励喵？~  碰到心仪的世界可以直接去逛逛哦！ 猫咪们永远在这里等着你哟~", this.kanguanggao2, 41);
    }

    /// <summary>
    /// The ad entry points here differ only in the type number and ID string they pass to
    /// ExampleScript.
    /// </summary>
    public void kanguanggao2()
    {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 7;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("获得资源1");
    }

    public void 白猫升级看广告()
    {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 2;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("升级1");
    }

    /// <summary>
    /// Buys a new first-tier cat and is refused at maoSize &gt;= 限制数量. If the price is not below
    /// mZhi.ziyuan, it offers the daily gift or the 白猫升级看广告 ad. A jilv hit replaces the purchase
    /// with a free huangmao at this cat's position and returns before any resources are taken.
    /// Otherwise it pays, raises baimao.y, spawns the cat at this object's position and saves.
    /// </summary>
    public void addBaimao()
    {
        if (maoSize >= 限制数量)
        {
            this.xieRuTishi("已达到最大上限, 请选择升级猫咪！");
            return;
        }
        int baimaoNum = this.getBaimaoNum();
        if (baimaoNum >= this.mZhi.ziyuan)
        {
            if (每日赠送 > 0)
            {
                每日赠送发送();
                return;
            }
            else
            {
                this.奖励窗口写入("资源不足了喵~, 是否观看广告以获得 一个亿 资源？ 碰到心仪的世界可以直接去逛逛哦！ 猫咪们永远在这里等着你哟~", this.白猫升级看广告, 41);
            }
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            return;
        }
        // The hit chance is getHuangmaoNum out of 250; see jilv.
        if (this.jilv((int)baimao.y))
        {
            this.addHuangmao(base.gameObject.transform.position);
            return;
        }
        base.gameObject.GetComponent<MaoMoudle>().reduceFood(baimaoNum);
        this.baimao.y += 1f;
        GameObject 猫 = newMao(0, new Vector2());
        if (GameObject.Find("storeBack") != null)
        {
            猫.GetComponent<BoxCollider2D>().enabled = true;
        }
        GMmanager.saveData();
        SoundManager.Instance.PlayEffect(SoundName.goumai, 1f);
        // Rebuilds Layout.maoObj in type order; newMao had put the cat at slot maoSize - 1, which
        // can differ.
        this.initLayout();
    }

    public void 黑猫升级看广告()
    {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 3;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("升级2");
    }

    /// <summary>
    /// Merges two full-star baimao into one heimao. The cap is 限制数量 + 1, so with cap 60 a merge
    /// still runs at 60 cats; it removes two and adds one, ending at 59. baimao.y &gt;= 2 is a
    /// quick check made before the full scan.
    /// </summary>
    public void addHeimao()
    {
        if (maoSize >= 限制数量 + 1)
        {
            this.xieRuTishi("已达到最大上限, 请选择升级猫咪！");
            return;
        }
        Vector2 新猫位置 = base.gameObject.transform.position;
        int heimaoNum = this.getHeimaoNum();
        if (heimaoNum >= this.mZhi.ziyuan)
        {
            if (每日赠送 > 0)
            {
                每日赠送发送();
                return;
            }
            else
            {
                this.奖励窗口写入("资源不足了喵~, 是否观看广告以获得 一个亿 资源？ 碰到心仪的世界可以直接去逛逛哦！ 猫咪们永远在这里等着你哟~", this.big获取资源, 41);
            }
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            return;
        }
        if (this.baimao.y < 2f)
        {
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            this.xieRuTishi("没有可以升级的猫咪！\n需要2只满级的小白猫哦~");
            return;
        }
        // A cat qualifies if its entry is not isExe, its 星级 is at least type + 1 and its
        // MaoMove.拟态 is 0.
        int 满星猫 = 0;
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            MaoXinXi maoXinXi = (MaoXinXi)this.baimaoList[i];
            if (!maoXinXi.isExe)
            {
                GameObject obj = maoXinXi.obj;
                if (obj.GetComponent<MaoMove>().星级 >= obj.GetComponent<MaoAward>().type + 1 && obj.GetComponent<MaoMove>().拟态 == 0)
                {
                    满星猫++;
                }
            }
        }
        if (满星猫 < 2)
        {
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            this.xieRuTishi("没有可以升级的猫咪！\n需要2只满级的小白猫哦~");
            return;
        }
        // The first qualifying cat fixes where the new cat appears and is destroyed. The inner
        // scan then looks for the second one from index j, because RemoveAt(j) shifted the next
        // entry into slot j and no earlier entry qualified.
        if (满星猫 >= 2)
        {
            for (int j = 0; j < this.baimaoList.Count; j++)
            {
                MaoXinXi maoXinXi2 = (MaoXinXi)this.baimaoList[j];
                if (!maoXinXi2.isExe)
                {
                    GameObject obj2 = maoXinXi2.obj;
                    if (obj2.GetComponent<MaoMove>().星级 >= obj2.GetComponent<MaoAward>().type + 1 && obj2.GetComponent<MaoMove>().拟态 == 0)
                    {
                        新猫位置 = new Vector2(obj2.transform.position.x, obj2.transform.position.y);
                        obj2.GetComponent<maoButton>().消失();
                        UnityEngine.Object.Destroy(obj2);
                        this.baimaoList.RemoveAt(j);
                        for (int k = j; k < this.baimaoList.Count; k++)
                        {
                            MaoXinXi maoXinXi3 = (MaoXinXi)this.baimaoList[k];
                            if (!maoXinXi3.isExe)
                            {
                                GameObject obj3 = maoXinXi3.obj;
                                if (obj3.GetComponent<MaoMove>().星级 >= obj3.GetComponent<MaoAward>().type + 1 && obj3.GetComponent<MaoMove>().拟态 == 0)
                                {
                                    Vector2 粒子起点 = new Vector2(obj3.transform.position.x, obj3.transform.position.y);
                                    obj3.GetComponent<maoButton>().消失();
                                    UnityEngine.Object.Destroy(obj3);
                                    this.baimaoList.RemoveAt(k);
                                    // shengjilizi[0] is placed at the second cat and given 新猫位置 as
                                    // its mubiaodian.
                                    GameObject 粒子 = UnityEngine.Object.Instantiate(this.shengjilizi[0]);
                                    粒子.transform.position = new Vector3(粒子起点.x, 粒子起点.y);
                                    粒子.GetComponent<shengjiMove>().mubiaodian = new Vector2(新猫位置.x, 新猫位置.y);
                                    break;
                                }
                            }
                        }
                        // The counts drop by 2 even when the inner scan finds no second cat. The
                        // 满星猫 >= 2 check above is what makes a second cat present.
                        this.maoSize -= 2;
                        this.baimao.y -= 2f;
                        this.mZhi.mao -= 2;
                        // deleteMaoSize(2) keeps MaoMoudle's counter in step with maoSize and
                        // mZhi.mao.
                        base.gameObject.GetComponent<MaoMoudle>().deleteMaoSize(2);
                        SoundManager.Instance.PlayEffect(SoundName.tisheng, 1f);
                        break;
                    }
                }
            }
        }
        else
        {
            this.xieRuTishi("猫咪出征中！");
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            return;
        }
        // On a jilv hit both cats are already gone, yet the result is a huangmao and no resources
        // are taken.
        if (this.jilv((int)heimao.y))
        {
            this.addHuangmao(新猫位置);
            return;
        }
        base.gameObject.GetComponent<MaoMoudle>().reduceFood(heimaoNum);
        this.heimao.y += 1f;
        GameObject 猫 = this.newMao(1, 新猫位置);
        猫.GetComponent<MaoMove>().shengjixiaoguo();
        if (GameObject.Find("storeBack") != null)
        {
            猫.GetComponent<BoxCollider2D>().enabled = true;
        }
        GMmanager.saveData();
        this.initLayout();
    }

    public void 蓝猫升级看广告()
    {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 4;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("升级3");
    }

    /// <summary>
    /// Same merge pattern as addHeimao, turning three full-star heimao into one lanmao with cap
    /// 限制数量 + 2. 新猫位置 stays (0, 0) until the first qualifying cat sets it.
    /// </summary>
    public void addLanmao()
    {
        if (maoSize >= 限制数量 + 2)
        {
            this.xieRuTishi("已达到最大上限, 请选择升级猫咪！");
            return;
        }
        int lanmaoNum = this.getLanmaoNum();
        Vector2 新猫位置 = default(Vector2);
        if (lanmaoNum >= this.mZhi.ziyuan)
        {
            if (每日赠送 > 0)
            {
                每日赠送发送();
                return;
            }
            else
            {
                this.奖励窗口写入("资源不足了喵~, 是否观看广告以获得 一个亿 资源？ 碰到心仪的世界可以直接去逛逛哦！ 猫咪们永远在这里等着你哟~", this.蓝猫升级看广告, 41);
            }
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            return;
        }
        if (this.heimao.y < 3f)
        {
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            this.xieRuTishi("没有可以升级的猫咪！\n需要3只满级的小灰猫哦~");
            return;
        }
        int 满星猫 = 0;
        for (int i = 0; i < this.heimaoList.Count; i++)
        {
            MaoXinXi maoXinXi = (MaoXinXi)this.heimaoList[i];
            if (!maoXinXi.isExe)
            {
                GameObject obj = maoXinXi.obj;
                if (obj.GetComponent<MaoMove>().星级 >= obj.GetComponent<MaoAward>().type + 1 && obj.GetComponent<MaoMove>().拟态 == 0)
                {
                    满星猫++;
                }
            }
        }
        if (满星猫 < 3)
        {
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            this.xieRuTishi("没有可以升级的猫咪！\n需要3只满级的小灰猫哦~");
            return;
        }
        if (满星猫 >= 3)
        {
            for (int j = 0; j < this.heimaoList.Count; j++)
            {
                MaoXinXi maoXinXi2 = (MaoXinXi)this.heimaoList[j];
                if (!maoXinXi2.isExe)
                {
                    GameObject obj2 = maoXinXi2.obj;
                    if (obj2.GetComponent<MaoMove>().星级 >= obj2.GetComponent<MaoAward>().type + 1 && obj2.GetComponent<MaoMove>().拟态 == 0)
                    {
                        新猫位置 = new Vector2(obj2.transform.position.x, obj2.transform.position.y);
                        obj2.GetComponent<maoButton>().消失();
                        UnityEngine.Object.Destroy(obj2);
                        this.heimaoList.RemoveAt(j);
                        // The inner scan runs twice, each pass removing one more qualifying cat
                        // from index j on, so three heimao are used in total. The 满星猫 >= 3 count
                        // ensures both passes find one.
                        for (int k = 0; k < 2; k++)
                        {
                            for (int l = j; l < this.heimaoList.Count; l++)
                            {
                                MaoXinXi maoXinXi3 = (MaoXinXi)this.heimaoList[l];
                                if (!maoXinXi3.isExe)
                                {
                                    GameObject obj3 = maoXinXi3.obj;
                                    if (obj3.GetComponent<MaoMove>().星级 >= obj3.GetComponent<MaoAward>().type + 1 && obj3.GetComponent<MaoMove>().拟态 == 0)
                                    {
                                        Vector2 粒子起点 = new Vector2(obj3.transform.position.x, obj3.transform.position.y);
                                        obj3.GetComponent<maoButton>().消失();
                                        UnityEngine.Object.Destroy(obj3);
                                        this.heimaoList.RemoveAt(l);
                                        GameObject 粒子 = UnityEngine.Object.Instantiate(this.shengjilizi[1]);
                                        粒子.transform.position = new Vector3(粒子起点.x, 粒子起点.y);
                                        粒子.GetComponent<shengjiMove>().mubiaodian = new Vector2(新猫位置.x, 新猫位置.y);
                                        break;
                                    }
                                }
                            }
                        }
                        this.heimao.y -= 3f;
                        this.maoSize -= 3;
                        this.mZhi.mao -= 3;
                        base.gameObject.GetComponent<MaoMoudle>().deleteMaoSize(3);
                        SoundManager.Instance.PlayEffect(SoundName.tisheng, 1f);
                        break;
                    }
                }
            }
        }
        else
        {
            this.xieRuTishi("猫咪出征中！");
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            return;
        }
        if (this.jilv((int)lanmao.y))
        {
            this.addHuangmao(新猫位置);
            return;
        }
        base.gameObject.GetComponent<MaoMoudle>().reduceFood(lanmaoNum);
        this.lanmao.y += 1f;
        GameObject 猫 = this.newMao(2, 新猫位置);
        猫.GetComponent<MaoMove>().shengjixiaoguo();
        if (GameObject.Find("storeBack") != null)
        {
            猫.GetComponent<BoxCollider2D>().enabled = true;
        }
        GMmanager.saveData();
        this.initLayout();
    }

    public void 红猫升级看广告()
    {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 5;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("升级4");
    }

    /// <summary>
    /// Four full-star lanmao become one hongmao: one is removed by the outer loop and three by the
    /// repeated inner scan (k &lt; 3). The cap is 限制数量 + 3, and the particles use shengjilizi[2].
    /// </summary>
    public void addHongmao()
    {
        if (maoSize >= 限制数量 + 3)
        {
            this.xieRuTishi("已达到最大上限, 请选择升级猫咪！");
            return;
        }
        int hongmaoNum = this.getHongmaoNum();
        Vector2 新猫位置 = default(Vector2);
        if (hongmaoNum >= this.mZhi.ziyuan)
        {
            if (每日赠送 > 0)
            {
                每日赠送发送();
                return;
            }
            else
            {
                this.奖励窗口写入("资源不足了喵~, 是否观看广告以获得 一个亿 资源？ 碰到心仪的世界可以直接去逛逛哦！ 猫咪们永远在这里等着你哟~", this.红猫升级看广告, 41);
            }
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            return;
        }
        if (this.lanmao.y < 4f)
        {
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            this.xieRuTishi("没有可以升级的猫咪！\n需要4只满级的小蓝猫哦~");
            return;
        }
        int 满星猫 = 0;
        for (int i = 0; i < this.lanmaoList.Count; i++)
        {
            MaoXinXi maoXinXi = (MaoXinXi)this.lanmaoList[i];
            if (!maoXinXi.isExe)
            {
                GameObject obj = maoXinXi.obj;
                if (obj.GetComponent<MaoMove>().星级 >= obj.GetComponent<MaoAward>().type + 1 && obj.GetComponent<MaoMove>().拟态 == 0)
                {
                    满星猫++;
                }
            }
        }
        if (满星猫 < 4)
        {
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            this.xieRuTishi("没有可以升级的猫咪！\n需要4只满级的小蓝猫哦~");
            return;
        }
        if (满星猫 >= 4)
        {
            for (int j = 0; j < this.lanmaoList.Count; j++)
            {
                MaoXinXi maoXinXi2 = (MaoXinXi)this.lanmaoList[j];
                if (!maoXinXi2.isExe)
                {
                    GameObject obj2 = maoXinXi2.obj;
                    if (obj2.GetComponent<MaoMove>().星级 >= obj2.GetComponent<MaoAward>().type + 1 && obj2.GetComponent<MaoMove>().拟态 == 0)
                    {
                        新猫位置 = new Vector2(obj2.transform.position.x, obj2.transform.position.y);
                        obj2.GetComponent<maoButton>().消失();
                        UnityEngine.Object.Destroy(obj2);
                        this.lanmaoList.RemoveAt(j);
                        for (int k = 0; k < 3; k++)
                        {
                            for (int l = j; l < this.lanmaoList.Count; l++)
                            {
                                MaoXinXi maoXinXi3 = (MaoXinXi)this.lanmaoList[l];
                                if (!maoXinXi3.isExe)
                                {
                                    GameObject obj3 = maoXinXi3.obj;
                                    if (obj3.GetComponent<MaoMove>().星级 >= obj3.GetComponent<MaoAward>().type + 1 && obj3.GetComponent<MaoMove>().拟态 == 0)
                                    {
                                        Vector2 粒子起点 = new Vector2(obj3.transform.position.x, obj3.transform.position.y);
                                        obj3.GetComponent<maoButton>().消失();
                                        UnityEngine.Object.Destroy(obj3);
                                        this.lanmaoList.RemoveAt(l);
                                        GameObject 粒子 = UnityEngine.Object.Instantiate(this.shengjilizi[2]);
                                        粒子.transform.position = new Vector3(粒子起点.x, 粒子起点.y);
                                        粒子.GetComponent<shengjiMove>().mubiaodian = new Vector2(新猫位置.x, 新猫位置.y);
                                        break;
                                    }
                                }
                            }
                        }
                        this.lanmao.y -= 4f;
                        this.maoSize -= 4;
                        this.mZhi.mao -= 4;
                        base.gameObject.GetComponent<MaoMoudle>().deleteMaoSize(4);
                        SoundManager.Instance.PlayEffect(SoundName.tisheng, 1f);
                        break;
                    }
                }
            }
        }
        else
        {
            this.xieRuTishi("猫咪出征中！");
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
            return;
        }
        if (this.jilv((int)hongmao.y))
        {
            this.addHuangmao(新猫位置);
            return;
        }
        base.gameObject.GetComponent<MaoMoudle>().reduceFood(hongmaoNum);
        this.hongmao.y += 1f;
        GameObject 猫 = this.newMao(3, 新猫位置);
        猫.GetComponent<MaoMove>().shengjixiaoguo();
        if (GameObject.Find("storeBack") != null)
        {
            猫.GetComponent<BoxCollider2D>().enabled = true;
        }
        GMmanager.saveData();
        this.initLayout();
    }

    /// <summary>
    /// Shows a short message in tishixinxi and restarts its levelup state from time 0, so repeated
    /// calls replay the animation instead of continuing it.
    /// </summary>
    public void xieRuTishi(string text)
    {
        this.tishixinxi.GetComponent<Text>().text = text;
        this.tishixinxi.SetActive(true);
        this.tishixinxi.GetComponent<Animator>().enabled = true;
        this.tishixinxi.GetComponent<Animator>().Play("levelup", -1, 0f);
    }

    public void clickBeizi()
    {
        SoundManager.Instance.PlayEffect(SoundName.chuzheng, 1f);
    }

    public void clickPutong()
    {
        SoundManager.Instance.PlayEffect(SoundName.click, 1f);
    }

    /// <summary>
    /// Maps MaoAward.type 1..5 to its live list, so callers' RemoveAt changes the field itself. Any
    /// other type gets a new empty list, and a search and removal on it changes nothing.
    /// </summary>
    public ArrayList 获取猫类型list(GameObject obj)
    {
        int type = obj.GetComponent<MaoAward>().type;
        switch (type)
        {
            case 1:
                return this.baimaoList;
            case 2:
                return this.heimaoList;
            case 3:
                return this.lanmaoList;
            case 4:
                return this.hongmaoList;
            case 5:
                return this.huangmaoList;
            default:
                return new ArrayList();
        }
    }

    /// <summary>
    /// Random.Range(1, 10000) on ints returns 1 to 9999, so a conversion happens on 49 of 9999
    /// rolls, about 0.49%. 拟态 cats and type 5 cats are not converted. The cat is matched by
    /// MaoMove.index, removed, the counters drop by one and a huangmao appears where it stood. If
    /// no idle entry matches, nothing changes.
    /// </summary>
    public void 升星几率出现黄猫(GameObject obj)
    {
        if (UnityEngine.Random.Range(1, 10000) >= 50)
        {
            return;
        }
        int type = obj.GetComponent<MaoAward>().type;
        if (obj.GetComponent<MaoMove>().拟态 != 0)
        {
            return;
        }
        if (obj.GetComponent<MaoAward>().type == 5)
        {
            return;
        }
        ArrayList arrayList = this.获取猫类型list(obj);
        Vector2 位置 = default(Vector2);
        bool 找到 = false;
        for (int i = 0; i < arrayList.Count; i++)
        {
            MaoXinXi maoXinXi = (MaoXinXi)arrayList[i];
            if (!maoXinXi.isExe)
            {
                GameObject obj2 = maoXinXi.obj;
                if (obj2.GetComponent<MaoMove>().index == obj.GetComponent<MaoMove>().index)
                {
                    位置 = new Vector2(obj2.transform.position.x, obj2.transform.position.y);
                    obj2.GetComponent<maoButton>().消失();
                    UnityEngine.Object.Destroy(obj2);
                    arrayList.RemoveAt(i);
                    找到 = true;
                    break;
                }
            }
        }
        if (!找到)
        {
            return;
        }
        // Only y drops, since 拟态 cats returned earlier and x needs no change.
        switch (type)
        {
            case 1:
                this.baimao.y -= 1f;
                break;
            case 2:
                this.heimao.y -= 1f;
                break;
            case 3:
                this.lanmao.y -= 1f;
                break;
            case 4:
                this.hongmao.y -= 1f;
                break;
            case 5:
                this.huangmao.y -= 1f;
                break;
        }
        // One cat is removed, so every count drops by one.
        base.gameObject.GetComponent<MaoMoudle>().deleteMaoSize(1);
        this.maoSize--;
        this.mZhi.mao--;
        SoundManager.Instance.PlayEffect(SoundName.tisheng, 1f);
        this.addHuangmao(位置);
    }

    /// <summary>
    /// Removes one cat for good. It matches the idle entry by MaoMove.index, lowers the type's y,
    /// and lowers x too when the cat is 拟态. It then refills the layout, plays a sound and saves.
    /// </summary>
    public void 放逐猫咪(GameObject mao)
    {
        int type = mao.GetComponent<MaoAward>().type;
        ArrayList arrayList = this.获取猫类型list(mao);
        for (int i = 0; i < arrayList.Count; i++)
        {
            MaoXinXi maoXinXi = (MaoXinXi)arrayList[i];
            if (!maoXinXi.isExe)
            {
                GameObject obj = maoXinXi.obj;
                if (obj.GetComponent<MaoMove>().index == mao.GetComponent<MaoMove>().index)
                {
                    obj.GetComponent<maoButton>().消失();
                    UnityEngine.Object.Destroy(obj);
                    arrayList.RemoveAt(i);
                    break;
                }
            }
        }
        // Destroy takes effect at the end of the frame, so mao's components can still be read
        // here.
        switch (type)
        {
            case 1:
                this.baimao.y -= 1f;
                this.baimao.x -= mao.GetComponent<MaoMove>().拟态 != 0 ? 1f : 0f;
                break;
            case 2:
                this.heimao.y -= 1f;
                this.heimao.x -= mao.GetComponent<MaoMove>().拟态 != 0 ? 1f : 0f;
                break;
            case 3:
                this.lanmao.y -= 1f;
                this.lanmao.x -= mao.GetComponent<MaoMove>().拟态 != 0 ? 1f : 0f;
                break;
            case 4:
                this.hongmao.y -= 1f;
                this.hongmao.x -= mao.GetComponent<MaoMove>().拟态 != 0 ? 1f : 0f;
                break;
            case 5:
                this.huangmao.y -= 1f;
                this.huangmao.x -= mao.GetComponent<MaoMove>().拟态 != 0 ? 1f : 0f;
                break;
        }
        base.gameObject.GetComponent<MaoMoudle>().deleteMaoSize(1);
        this.maoSize--;
        this.mZhi.mao--;
        this.initLayout();
        SoundManager.Instance.PlayEffect(SoundName.开始, 1f);
        GMmanager.saveData();
    }

    /// <summary>
    /// Adds a huangmao at poi, where an x of 0 means this cat's position as handled by newMao, then
    /// saves. Callers remove any cats it replaces beforehand.
    /// </summary>
    public void addHuangmao(Vector2 poi)
    {
        this.huangmao.y += 1f;
        this.newMao(4, poi).GetComponent<MaoMove>().shengjixiaoguo();
        GMmanager.saveData();
        this.initLayout();
    }

    /// <summary>
    /// Random.Range(0, 250) on ints yields 0..249, so the hit chance is getHuangmaoNum / 250; a
    /// table value of 5 gives 2%. A value of 250 or more always hits, and 0 or less never does.
    /// </summary>
    public bool jilv(int size)
    {
        int huangmaoNum = this.getHuangmaoNum(size);
        return UnityEngine.Random.Range(0, 250) < huangmaoNum;
    }

    /// <summary>
    /// Confirm handler of tishichuangkou. The stored callback runs, with any exception swallowed,
    /// before collisions come back and GMmanager.提示锁 is cleared.
    /// </summary>
    public void tishichuangkoudianji()
    {
        this.tishichuangkou.GetComponent<Animator>().Play("guanyuwomen1");
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("tishichuangkouguanbi").gameObject.SetActive(false);
        try
        {
            if (this.tishihuidiao != null)
            {
                this.tishihuidiao();
            }
        }
        catch
        {
        }
        this.打开所有猫碰撞();
        SoundManager.Instance.PlayEffect(SoundName.zhanting, 1f);
        GMmanager.提示锁 = false;
    }

    /// <summary>
    /// Returns at once while tishichuangkouguanbi is active, so a second prompt cannot replace an
    /// open one or its callback. tishihuidiao is shared with 奖励窗口写入, so the most recent writer's
    /// action is what a confirm runs. Cat colliders stay off while the window is open.
    /// </summary>
    public void tishichuangkouxieru(string str, Action ac, int fontsize = 41)
    {
        if (GameObject.Find("Main").transform.Find("Canvas").transform.Find("tishichuangkouguanbi").gameObject.active)
        {
            return;
        }
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("tishichuangkouguanbi").gameObject.SetActive(true);
        this.tishihuidiao = ac;
        this.tishichuangkou.gameObject.SetActive(true);
        this.tishichuangkou.transform.Find("Text").GetComponent<Text>().text = str;
        this.tishichuangkou.transform.Find("Text").GetComponent<Text>().fontSize = fontsize;
        this.tishichuangkou.GetComponent<Animator>().enabled = true;
        this.tishichuangkou.GetComponent<Animator>().Play("guanyuwomen");
        SoundManager.Instance.PlayEffect(SoundName.zhanting, 1f);
        this.取消所有猫碰撞();
    }

    /// <summary>
    /// Closes without running tishihuidiao; the callback stays stored until the next writer
    /// replaces it.
    /// </summary>
    public void tishichuangkouguanbi()
    {
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("tishichuangkouguanbi").gameObject.SetActive(false);
        this.tishichuangkou.GetComponent<Animator>().enabled = true;
        this.tishichuangkou.GetComponent<Animator>().Play("guanyuwomen1");
        SoundManager.Instance.PlayEffect(SoundName.zhanting, 1f);
        this.打开所有猫碰撞();
        GMmanager.提示锁 = false;
    }

    /// <summary>
    /// Runs the callback stored by 奖励窗口写入, and every shown call to that method passes a method,
    /// before collisions are restored.
    /// </summary>
    public void 奖励窗口点击()
    {
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口").GetComponent<Animator>().Play("guanyuwomen1");
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口关闭").gameObject.SetActive(false);
        this.tishihuidiao();
        this.打开所有猫碰撞();
        SoundManager.Instance.PlayEffect(SoundName.zhanting, 1f);
    }

    /// <summary>
    /// Same guard as tishichuangkouxieru, keyed on 奖励窗口关闭: a call while the window is open is
    /// ignored, callback included.
    /// </summary>
    public void 奖励窗口写入(string str, Action ac, int fontsize = 41)
    {
        if (GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口关闭").gameObject.active)
        {
            return;
        }
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口关闭").gameObject.SetActive(true);
        this.tishihuidiao = ac;
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口").gameObject.SetActive(true);
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口").transform.Find("Text").GetComponent<Text>().text = str;
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口").transform.Find("Text").GetComponent<Text>().fontSize = fontsize;
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口").GetComponent<Animator>().enabled = true;
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口").GetComponent<Animator>().Play("guanyuwomen");
        SoundManager.Instance.PlayEffect(SoundName.zhanting, 1f);
        this.取消所有猫碰撞();
    }

    /// <summary>
    /// Closes the reward window without running the callback.
    /// </summary>
    public void 奖励窗口关闭()
    {
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口关闭").gameObject.SetActive(false);
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口").GetComponent<Animator>().enabled = true;
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("奖励窗口").GetComponent<Animator>().Play("guanyuwomen1");
        SoundManager.Instance.PlayEffect(SoundName.zhanting, 1f);
        this.打开所有猫碰撞();
    }

    /// <summary>
    /// Copies the bonus parts from the last 计算满星拟态猫 call into the window without recomputing them.
    /// </summary>
    public void 增益窗口打开()
    {
        if (GameObject.Find("Main").transform.Find("Canvas").transform.Find("增益窗口关闭").gameObject.active)
        {
            return;
        }
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("增益窗口关闭").gameObject.SetActive(true);
        this.增益窗口.transform.Find("满星猫咪").GetComponent<Text>().text = this.满星猫增益.ToString();
        this.增益窗口.transform.Find("娘化猫咪").GetComponent<Text>().text = this.拟态猫增益.ToString();
        this.增益窗口.transform.Find("橘猫等级").GetComponent<Text>().text = this.等级增益.ToString();
        this.增益窗口.transform.Find("橘猫娘化").GetComponent<Text>().text = this.拟态收益.ToString();
        this.增益窗口.transform.Find("游戏时间").GetComponent<Text>().text = this.时间增益.ToString();
        this.增益窗口.transform.Find("系统补偿").GetComponent<Text>().text = this.系统增益.ToString();
        this.增益窗口.transform.Find("总倍数").GetComponent<Text>().text = this.总收益.ToString();
        this.增益窗口.transform.Find("额外倍数").GetComponent<Text>().text = this.倍数.ToString();
        this.增益窗口.GetComponent<Animator>().enabled = true;
        this.增益窗口.GetComponent<Animator>().Play("guanyuwomen");
        SoundManager.Instance.PlayEffect(SoundName.zhanting, 1f);
        this.取消所有猫碰撞();
    }

    public void 增益窗口关闭()
    {
        GameObject.Find("Main").transform.Find("Canvas").transform.Find("增益窗口关闭").gameObject.SetActive(false);
        this.增益窗口.GetComponent<Animator>().enabled = true;
        this.增益窗口.GetComponent<Animator>().Play("guanyuwomen1");
        SoundManager.Instance.PlayEffect(SoundName.zhanting, 1f);
        this.打开所有猫碰撞();
    }

    /// <summary>
    /// Refreshes the store prices from the get*Num lookups. At or above maxLevel, the feeding
    /// button shows fixed text and hides Text1 instead of a price. The chuzheng label shows
    /// dayCZSize - curCZsize, the remaining count.
    /// </summary>
    public void syncStoreShow()
    {
        GameObject store = GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("store").gameObject;
        store.transform.Find("baimao").transform.Find("Text").gameObject.GetComponent<Text>().text = this.getBaimaoNum().ToString();
        store.transform.Find("heimao").transform.Find("Text").gameObject.GetComponent<Text>().text = this.getHeimaoNum().ToString();
        store.transform.Find("lanmao").transform.Find("Text").gameObject.GetComponent<Text>().text = this.getLanmaoNum().ToString();
        store.transform.Find("hongmao").transform.Find("Text").gameObject.GetComponent<Text>().text = this.getHongmaoNum().ToString();
        if (GMmanager.getCurLevel().x >= maxLevel)
        {
            store.transform.Find("jumaoshiyong").transform.Find("Text1").gameObject.SetActive(false);
            store.transform.Find("jumaoshiyong").transform.Find("Text").GetComponent<Text>().text = "你已经很胖了, 不能再吃了";
            store.transform.Find("jumaoshiyong").transform.Find("Text").GetComponent<Text>().fontSize = 65;
        }
        else
        {
            store.transform.Find("jumaoshiyong").transform.Find("Text").gameObject.GetComponent<Text>().text = this.getJumaoNum().ToString();
        }
        store.transform.Find("chuzheng").transform.Find("Text").gameObject.GetComponent<Text>().text = (GMmanager.dayCZSize - GMmanager.curCZsize).ToString();
    }

    /// <summary>
    /// Passes a zero-based type, a style value and the 拟态 flag to initNewMao; initNewBaimao uses it
    /// when rebuilding saved cats.
    /// </summary>
    public void initAddmao(int mao, int style, bool 拟态)
    {
        this.initNewMao(mao, style, 拟态);
    }

    /// <summary>
    /// Creates a cat of zero-based type mao (an index into maoObj) and records it everywhere except
    /// the type's y count, which callers raise themselves. A pos whose x is exactly 0 counts as
    /// unset and is replaced by this object's position. The name uses maoSize before the increment,
    /// so the sixth cat is mao5. index comes from maoAll, which rises with each creation, so
    /// removal methods can match cats by it.
    /// </summary>
    public GameObject newMao(int mao, Vector2 pos)
    {
        // Random wander target within ±1.5 on each axis.
        Vector3 目标 = new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), UnityEngine.Random.Range(-1.5f, 1.5f));
        GameObject 猫 = UnityEngine.Object.Instantiate(this.maoObj[mao]);
        猫.name = "mao" + this.maoSize.ToString();
        猫.transform.SetParent(GameObject.Find("maoguanli").transform);
        if (pos.x == 0f)
        {
            pos = base.gameObject.transform.position;
        }
        猫.transform.position = new Vector3(pos.x, pos.y, 10f);
        猫.GetComponent<MaoMove>().setTerget(目标);
        猫.GetComponent<MaoMove>().setXianzhi(1.5f);
        base.gameObject.GetComponent<MaoMoudle>().addMaoSize(1);
        this.mZhi.mao++;
        this.layerAdd -= 0.1f;
        // MaoXinXi is a struct, so Add stores a boxed copy; setting 控制键 through maoXinXi.obj
        // afterwards still reaches the same GameObject.
        MaoXinXi maoXinXi;
        maoXinXi.style = 0;
        maoXinXi.obj = 猫;
        maoXinXi.isExe = false;
        maoXinXi.type = mao + 1;
        // The slot is filled before maoSize rises, so it follows creation order until the next
        // initLayout reorders by type.
        base.gameObject.GetComponent<Layout>().maoObj[this.maoSize] = 猫;
        this.maoSize++;
        猫.GetComponent<MaoMove>().index = this.maoAll;
        猫.GetComponent<MaoMove>().重置目标(true);
        this.maoAll++;
        if (mao == 0)
        {
            this.baimaoList.Add(maoXinXi);
        }
        if (mao == 1)
        {
            this.heimaoList.Add(maoXinXi);
        }
        if (mao == 2)
        {
            this.lanmaoList.Add(maoXinXi);
        }
        if (mao == 3)
        {
            this.hongmaoList.Add(maoXinXi);
        }
        if (mao == 4)
        {
            this.huangmaoList.Add(maoXinXi);
        }
        if (this.movekey)
        {
            maoXinXi.obj.GetComponent<MaoMove>().控制键 = true;
        }
        this.syncStoreShow();
        // openMaojiao reacts to the raised mZhi.mao, so it must come after the increment.
        this.openMaojiao();
        return 猫;
    }

    /// <summary>
    /// Removes the matching idle entry by MaoMove.index and lowers the counters for the cat's
    /// MaoAward.type, including x for a 拟态 cat. The shengjilizi[2] clone keeps its prefab position.
    /// upstarMao calls this before creating the replacement.
    /// </summary>
    public void 删除猫(ArrayList list, GameObject 猫)
    {
        for (int i = 0; i < list.Count; i++)
        {
            MaoXinXi maoXinXi = (MaoXinXi)list[i];
            if (!maoXinXi.isExe)
            {
                GameObject obj = maoXinXi.obj;
                if (obj.GetComponent<MaoMove>().index == 猫.GetComponent<MaoMove>().index)
                {
                    obj.GetComponent<maoButton>().消失();
                    UnityEngine.Object.Destroy(obj);
                    list.RemoveAt(i);
                    UnityEngine.Object.Instantiate(this.shengjilizi[2]);
                    break;
                }
            }
        }
        switch (猫.GetComponent<MaoAward>().type)
        {
            case 1:
                this.baimao.y -= 1f;
                if (猫.GetComponent<MaoMove>().拟态 != 0)
                {
                    this.baimao.x -= 1f;
                }
                break;
            case 2:
                this.heimao.y -= 1f;
                if (猫.GetComponent<MaoMove>().拟态 != 0)
                {
                    this.heimao.x -= 1f;
                }
                break;
            case 3:
                this.lanmao.y -= 1f;
                if (猫.GetComponent<MaoMove>().拟态 != 0)
                {
                    this.lanmao.x -= 1f;
                }
                break;
            case 4:
                this.hongmao.y -= 1f;
                if (猫.GetComponent<MaoMove>().拟态 != 0)
                {
                    this.hongmao.x -= 1f;
                }
                break;
            case 5:
                this.huangmao.y -= 1f;
                if (猫.GetComponent<MaoMove>().拟态 != 0)
                {
                    this.huangmao.x -= 1f;
                }
                break;
        }
        this.maoSize--;
        this.mZhi.mao--;
        base.gameObject.GetComponent<MaoMoudle>().deleteMaoSize(1);
        this.initLayout();
    }

    /// <summary>
    /// Replaces 旧猫 with a new cat of type mao (1..5) at the same spot. The new cat is counted as a
    /// 拟态 one (x + 1).
    /// </summary>
    public GameObject upstarMao(int mao, GameObject 旧猫)
    {
        MaoXinXi maoXinXi = default(MaoXinXi);
        Vector2 位置 = new Vector2(旧猫.transform.position.x, 旧猫.transform.position.y);
        // 删除猫 lowers maoSize and the counts first, so the new cat takes the freed maoSize slot.
        switch (旧猫.GetComponent<MaoAward>().type)
        {
            case 1:
                this.删除猫(this.baimaoList, 旧猫);
                break;
            case 2:
                this.删除猫(this.heimaoList, 旧猫);
                break;
            case 3:
                this.删除猫(this.lanmaoList, 旧猫);
                break;
            case 4:
                this.删除猫(this.hongmaoList, 旧猫);
                break;
            case 5:
                this.删除猫(this.huangmaoList, 旧猫);
                break;
        }
        new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), UnityEngine.Random.Range(-1.5f, 1.5f));
        GameObject 猫 = UnityEngine.Object.Instantiate(this.maoObj[mao - 1]);
        猫.name = "mao" + this.maoSize.ToString();
        猫.transform.SetParent(GameObject.Find("maoguanli").transform);
        猫.transform.position = new Vector3(位置.x, 位置.y, 10f);
        猫.GetComponent<MaoMove>().setXianzhi(1.5f);
        base.gameObject.GetComponent<MaoMoudle>().addMaoSize(1);
        this.mZhi.mao++;
        this.layerAdd -= 0.1f;
        maoXinXi.style = 0;
        maoXinXi.obj = 猫;
        maoXinXi.isExe = false;
        // type is the one-based mao here, matching newMao's mao + 1.
        maoXinXi.type = mao;
        base.gameObject.GetComponent<Layout>().maoObj[this.maoSize] = 猫;
        this.maoSize++;
        猫.GetComponent<MaoMove>().index = this.maoAll;
        猫.GetComponent<MaoMove>().重置目标(true);
        this.maoAll++;
        if (mao - 1 == 0)
        {
            this.baimao.y += 1f;
            this.baimao.x += 1f;
            this.baimaoList.Add(maoXinXi);
        }
        if (mao - 1 == 1)
        {
            this.heimao.y += 1f;
            this.heimao.x += 1f;
            this.heimaoList.Add(maoXinXi);
        }
        if (mao - 1 == 2)
        {
            this.lanmao.y += 1f;
            this.lanmao.x += 1f;
            this.lanmaoList.Add(maoXinXi);
        }
        if (mao - 1 == 3)
        {
            this.hongmao.y += 1f;
            this.hongmao.x += 1f;
            this.hongmaoList.Add(maoXinXi);
        }
        if (mao - 1 == 4)
        {
            this.huangmao.y += 1f;
            this.huangmao.x += 1f;
            this.huangmaoList.Add(maoXinXi);
        }
        if (this.movekey)
        {
            maoXinXi.obj.GetComponent<MaoMove>().控制键 = true;
        }
        this.syncStoreShow();
        // Unlike newMao, this saves and recomputes the multiplier itself.
        GMmanager.saveData();
        this.openMaojiao();
        this.计算满星拟态猫();
        return 猫;
    }

    /// <summary>
    /// Places a cat of one-based type mao at poi with z forced to 10, without removing anything. It
    /// raises y, and raises x and sets MaoMove.拟态 to 1 only when 拟态 is true. Inside this method the
    /// bool parameter 拟态 hides the field of the same name. The flag is set after syncStoreShow and
    /// openMaojiao but before 计算满星拟态猫 reads it.
    /// </summary>
    public void 直接new一个猫(int mao, Vector3 poi, bool 拟态)
    {
        new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), UnityEngine.Random.Range(-1.5f, 1.5f));
        GameObject 猫 = UnityEngine.Object.Instantiate(this.maoObj[mao - 1]);
        猫.name = "mao" + this.maoSize.ToString();
        猫.transform.SetParent(GameObject.Find("maoguanli").transform);
        猫.transform.position = new Vector3(poi.x, poi.y, 10f);
        猫.GetComponent<MaoMove>().setXianzhi(1.5f);
        base.gameObject.GetComponent<MaoMoudle>().addMaoSize(1);
        this.mZhi.mao++;
        this.layerAdd -= 0.1f;
        MaoXinXi maoXinXi;
        maoXinXi.style = 0;
        maoXinXi.obj = 猫;
        maoXinXi.isExe = false;
        maoXinXi.type = mao;
        base.gameObject.GetComponent<Layout>().maoObj[this.maoSize] = 猫;
        this.maoSize++;
        猫.GetComponent<MaoMove>().index = this.maoAll;
        猫.GetComponent<MaoMove>().重置目标(true);
        this.maoAll++;
        if (mao - 1 == 0)
        {
            this.baimao.y += 1f;
            this.baimao.x += 拟态 ? 1f : 0f;
            this.baimaoList.Add(maoXinXi);
        }
        if (mao - 1 == 1)
        {
            this.heimao.y += 1f;
            this.heimao.x += 拟态 ? 1f : 0f;
            this.heimaoList.Add(maoXinXi);
        }
        if (mao - 1 == 2)
        {
            this.lanmao.y += 1f;
            this.lanmao.x += 拟态 ? 1f : 0f;
            this.lanmaoList.Add(maoXinXi);
        }
        if (mao - 1 == 3)
        {
            this.hongmao.y += 1f;
            this.hongmao.x += 拟态 ? 1f : 0f;
            this.hongmaoList.Add(maoXinXi);
        }
        if (mao - 1 == 4)
        {
            this.huangmao.y += 1f;
            this.huangmao.x += 拟态 ? 1f : 0f;
            this.huangmaoList.Add(maoXinXi);
        }
        if (this.movekey)
        {
            maoXinXi.obj.GetComponent<MaoMove>().控制键 = true;
        }
        this.syncStoreShow();
        GMmanager.saveData();
        this.openMaojiao();
        if (拟态)
        {
            猫.GetComponent<MaoMove>().拟态 = 1;
        }
        this.计算满星拟态猫();
    }

    /// <summary>
    /// Refills Layout.maoObj from slot 0 in the order baimao, heimao, lanmao, hongmao, huangmao,
    /// isExe cats included. Example: 3 baimao and 2 heimao put the heimao in slots 3 and 4. Slots
    /// past the total keep their old contents.
    /// </summary>
    public void initLayout()
    {
        int index = 0;
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            MaoXinXi maoXinXi = (MaoXinXi)this.baimaoList[i];
            base.gameObject.GetComponent<Layout>().maoObj[index] = maoXinXi.obj;
            index++;
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            MaoXinXi maoXinXi2 = (MaoXinXi)this.heimaoList[j];
            base.gameObject.GetComponent<Layout>().maoObj[index] = maoXinXi2.obj;
            index++;
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            MaoXinXi maoXinXi3 = (MaoXinXi)this.lanmaoList[k];
            base.gameObject.GetComponent<Layout>().maoObj[index] = maoXinXi3.obj;
            index++;
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            MaoXinXi maoXinXi4 = (MaoXinXi)this.hongmaoList[l];
            base.gameObject.GetComponent<Layout>().maoObj[index] = maoXinXi4.obj;
            index++;
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            MaoXinXi maoXinXi5 = (MaoXinXi)this.huangmaoList[m];
            base.gameObject.GetComponent<Layout>().maoObj[index] = maoXinXi5.obj;
            index++;
        }
    }

    /// <summary>
    /// Unlocks maojiao1 to maojiao5 when mZhi.mao equals exactly 1, 8, 18, 30 or 45. A count that
    /// passes a threshold in a jump does not trigger it, and landing on a threshold again triggers
    /// addMaojiao again.
    /// </summary>
    public void openMaojiao()
    {
        if (this.mZhi.mao == 1)
        {
            this.addMaojiao(1);
        }
        if (this.mZhi.mao == 8)
        {
            this.addMaojiao(2);
        }
        if (this.mZhi.mao == 18)
        {
            this.addMaojiao(3);
        }
        if (this.mZhi.mao == 30)
        {
            this.addMaojiao(4);
        }
        if (this.mZhi.mao == 45)
        {
            this.addMaojiao(5);
        }
    }

    /// <summary>
    /// Initialises the maojiao child once, guarded by isInit, then opens and plays it and raises
    /// GameMain.maojiao on every call.
    /// </summary>
    public void addMaojiao(int num)
    {
        if (!GameObject.Find("bg_map").transform.Find("maojiao" + num.ToString()).GetComponent<MaoJiao>().isInit)
        {
            GameObject.Find("bg_map").transform.Find("maojiao" + num.ToString()).GetComponent<MaoJiao>().initMaojiao();
        }
        GameObject.Find("bg_map").transform.Find("maojiao" + num.ToString()).GetComponent<MaoJiao>().open();
        GameObject.Find("bg_map").transform.Find("maojiao" + num.ToString()).GetComponent<MaoJiao>().play();
        GameObject.Find("bg_map").GetComponent<GameMain>().maojiao++;
    }

    public bool banner创建完成()
    {
        return false;
    }

    public bool inter创建完成()
    {
        return false;
    }

    public bool reward创建完成()
    {
        return false;
    }

    /// <summary>
    /// initMain, initJson and loadDada run before anything reads the count vectors or jsonConfig.
    /// maxLevel is set to 50, then types 1 to 5 are rebuilt in order. The eleven reward ads are
    /// preloaded inside one try, so the first failure skips the ones after it.
    /// </summary>
    public void initAndCreateAllMao()
    {
        if (this.GMmanager == null)
        {
            this.GMmanager = GameObject.Find("bg_map").GetComponent<GameMain>();
        }
        this.GMmanager.initMain();
        this.GMmanager.jsonConfig.initJson();
        this.GMmanager.loadDada();
        this.maxLevel = 50;
        for (int i = 1; i <= 5; i++)
        {
            this.initNewBaimao(i);
        }
        this.syncBiaoti();
        this.setdiPoi();
        this.detectionExpAlter();
        try
        {
            for (int j = 1; j <= 11; j++)
            {
                GameObject.Find("广告").transform.Find(j.ToString()).GetComponent<Example>().LoadRewardAd();
            }
        }
        catch
        {
        }
        this.syncStoreShow();
        this.开始时间 = Time.time;
        // Offline awards: minutes since DateTime's default value minus 上次下线时间, divided by 30 plus
        // one, capped at 21, and the loop activates children 1 to 奖励数 - 1. Example: 95 minutes
        // gives 95/30 + 1 = 4, so awards 1 to 3 appear. Under 30 minutes none appear, and 600
        // minutes or more activates all 20.
        int 奖励数 = (int)(DateTime.Now - default(DateTime)).TotalMinutes - this.上次下线时间;
        奖励数 = 奖励数 / 30 + 1;
        if (奖励数 > 21)
        {
            奖励数 = 21;
        }
        for (int k = 1; k < 奖励数; k++)
        {
            GameObject.Find("时限奖励").transform.Find(k.ToString()).gameObject.SetActive(true);
        }
        GameObject.Find("shezhi").gameObject.GetComponent<mUIScript>().gengxinJiemian();
    }

    /// <summary>
    /// Rebuilds the saved cats of one-based type mao. Saved 出征 entries of that type go, in order,
    /// to the first cats, which take the entry's type and dian; the others get style 0. The first x
    /// of the y cats are flagged 拟态. Example: y 5, x 2 and two entries make cats 0 and 1 拟态 and
    /// entry-based, and cats 2 to 4 plain.
    /// </summary>
    public void initNewBaimao(int mao)
    {
        int 出征数量 = 0;
        ArrayList list = new ArrayList();
        for (int i = 0; i < this.GMmanager.chuzhengdemao.Count; i++)
        {
            if (((GameMain.CZMaoXinXi)this.GMmanager.chuzhengdemao[i]).type == mao)
            {
                出征数量++;
                list.Add(this.GMmanager.chuzhengdemao[i]);
            }
        }
        int 猫数量 = 0;
        int 拟态数量 = 0;
        if (mao == 1)
        {
            猫数量 = (int)this.baimao.y;
            拟态数量 = (int)this.baimao.x;
        }
        else if (mao == 2)
        {
            猫数量 = (int)this.heimao.y;
            拟态数量 = (int)this.heimao.x;
        }
        else if (mao == 3)
        {
            猫数量 = (int)this.lanmao.y;
            拟态数量 = (int)this.lanmao.x;
        }
        else if (mao == 4)
        {
            猫数量 = (int)this.hongmao.y;
            拟态数量 = (int)this.hongmao.x;
        }
        else if (mao == 5)
        {
            猫数量 = (int)this.huangmao.y;
            拟态数量 = (int)this.huangmao.x;
        }
        for (int j = 0; j < 猫数量; j++)
        {
            bool 是否拟态 = false;
            if (拟态数量 > 0)
            {
                是否拟态 = true;
                拟态数量--;
            }
            if (j < 出征数量)
            {
                GameMain.CZMaoXinXi czmaoXinXi = (GameMain.CZMaoXinXi)list[j];
                this.initAddmao(czmaoXinXi.type - 1, czmaoXinXi.dian, 是否拟态);
            }
            else
            {
                this.initAddmao(mao - 1, 0, 是否拟态);
            }
        }
    }

    /// <summary>
    /// Foot offset by form: 0.25 for 拟态 0, -0.5 for 1 and -0.6 for 2 and 3. Both branches reduce to
    /// -scaleX/2 + |offset|, so a scale of 1.0 gives -0.25, 0.0 and 0.1. The result is also pushed
    /// to Layout.diPoi.
    /// </summary>
    public void setdiPoi()
    {
        float 脚偏移 = (this.拟态 != 0) ? ((this.拟态 != 1) ? -0.6f : -0.5f) : 0.25f;
        if (脚偏移 > 0f)
        {
            this.diPoi = -(base.gameObject.transform.localScale.x / 2f - 脚偏移);
        }
        if (脚偏移 < 0f)
        {
            this.diPoi = -base.gameObject.transform.localScale.x / 2f + Mathf.Abs(脚偏移);
        }
        base.gameObject.GetComponent<Layout>().diPoi = this.diPoi;
    }

    /// <summary>
    /// Counts the isExe entries in the list of one-based type mao, stores the count in that
    /// vector's z and returns it; any other type returns 0. The shared field maoNum serves as the
    /// counter.
    /// </summary>
    public float getChuzhengMao(int mao)
    {
        this.maoNum = 0;
        if (mao == 1)
        {
            foreach (object item in this.baimaoList)
            {
                if (((MaoXinXi)item).isExe)
                {
                    this.maoNum++;
                }
            }
            this.baimao.z = this.maoNum;
        }
        if (mao == 2)
        {
            foreach (object item in this.heimaoList)
            {
                if (((MaoXinXi)item).isExe)
                {
                    this.maoNum++;
                }
            }
            this.heimao.z = this.maoNum;
        }
        if (mao == 3)
        {
            foreach (object item in this.lanmaoList)
            {
                if (((MaoXinXi)item).isExe)
                {
                    this.maoNum++;
                }
            }
            this.lanmao.z = this.maoNum;
        }
        if (mao == 4)
        {
            foreach (object item in this.hongmaoList)
            {
                if (((MaoXinXi)item).isExe)
                {
                    this.maoNum++;
                }
            }
            this.hongmao.z = this.maoNum;
        }
        if (mao == 5)
        {
            foreach (object item in this.huangmaoList)
            {
                if (((MaoXinXi)item).isExe)
                {
                    this.maoNum++;
                }
            }
            this.huangmao.z = this.maoNum;
        }
        return this.maoNum;
    }

    /// <summary>
    /// Spends resources for one experience point on a cat below full star. The cost is the level
    /// table's exp for its type, times type × 2, times 拟态 × 10 if 拟态 is set, times 星级 + 1 if 星级 is
    /// non-zero. Example: exp 50, type 2, 拟态 0 and 星级 1 give 50 × 4 × 2 = 400. mZhi.ziyuan must be
    /// strictly above the cost, and a missing table entry plays the error sound.
    /// </summary>
    public void 增加猫经验(GameObject 猫)
    {
        MaoMove component = 猫.GetComponent<MaoMove>();
        if (猫.GetComponent<MaoMove>().星级 >= 猫.GetComponent<MaoAward>().type + 1)
        {
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
        }
        else
        {
            if (component.经验 >= component.最大经验)
            {
                return;
            }
            int 价格;
            try
            {
                价格 = (int)GMmanager.jsonConfig.level[猫.GetComponent<MaoAward>().type.ToString()]["exp"];
            }
            catch
            {
                SoundManager.Instance.PlayEffect(SoundName.feifacaozuo, 1f);
                return;
            }
            价格 *= 猫.GetComponent<MaoAward>().type * 2;
            if (猫.GetComponent<MaoMove>().拟态 != 0)
            {
                价格 *= 猫.GetComponent<MaoMove>().拟态 * 10;
            }
            if (猫.GetComponent<MaoMove>().星级 != 0)
            {
                价格 *= 猫.GetComponent<MaoMove>().星级 + 1;
            }
            if (this.mZhi.ziyuan <= 价格)
            {
                return;
            }
            猫.GetComponent<MaoMove>().增加经验(1);
            base.gameObject.GetComponent<MaoMoudle>().reduceFood(价格);
            // A full bar adds a star and resets experience. Reaching type + 1 stars is full star,
            // and a type 4 cat then calls jieshu.
            if (component.经验 == component.最大经验)
            {
                SoundManager.Instance.PlayEffect(SoundName.jiazaiwancheng, 1f);
                猫.GetComponent<MaoMove>().addStar();
                if (猫.GetComponent<MaoMove>().星级 == 猫.GetComponent<MaoAward>().type + 1)
                {
                    猫.GetComponent<MaoMove>().经验 = 0;
                    猫.GetComponent<MaoMove>().同步身体大小();
                    GMmanager.saveData();
                    if (猫.GetComponent<MaoAward>().type == 4)
                    {
                        猫.GetComponent<maoButton>().jieshu();
                        return;
                    }
                }
                else
                {
                    猫.GetComponent<MaoMove>().经验 = 0;
                    猫.GetComponent<MaoMove>().同步身体大小();
                    GMmanager.saveData();
                }
            }
        }
    }

    public void 停止增加猫经验(GameObject 猫)
    {
        MaoMove component = 猫.GetComponent<MaoMove>();
        if (component == null)
        {
            return;
        }
        if (猫.GetComponent<MaoMove>().星级 >= 猫.GetComponent<MaoAward>().type + 1)
        {
            return;
        }
        if (component.经验 < component.最大经验)
        {
            return;
        }
    }

    /// <summary>
    /// Until 停止移动 becomes non-zero (确认停止移动 sets it to 1), this only offers the ad. After that each
    /// call toggles movekey: true sets 最高级别控制 on idle cats and false clears it. The cat creators
    /// copy movekey into 控制键 for new cats.
    /// </summary>
    public void 停止猫移动功能()
    {
        if (this.停止移动 == 0)
        {
            this.奖励窗口写入("观看广告开启停止猫咪们移动的功能。\n升级操作时, 所有猫咪停止移动。\n点击铃铛后, 所有猫咪不再移动, 再次点击关闭。\n", this.确定停止移动, 41);
            return;
        }
        if (!this.movekey)
        {
            this.movekey = true;
            this.停止所有猫行动();
            SoundManager.Instance.PlayEffect(SoundName.lingdang, 1f);
            return;
        }
        this.movekey = false;
        this.开始所有猫行动();
        SoundManager.Instance.PlayEffect(SoundName.lingdang, 1f);
    }

    public void 确定停止移动()
    {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 9;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("停止1");
    }

    public void 确认停止移动()
    {
        this.停止移动 = 1;
    }

    /// <summary>
    /// Sends idle cats to fixed spots: each eligible cat keeps its local x and takes y from the
    /// next 遣散点 slot. The 60 slots are seeded once with y from 0.12 to 2.4, so slot 0 below 0.1
    /// means they are not seeded yet. Cats with isExe 1, cats already holding a 指定位置 (x &gt;= 0)
    /// and the optional cat matched by index are skipped. Afterwards idle cats stop with their
    /// colliders off.
    /// </summary>
    public void 遣散所有猫(GameObject mao = null)
    {
        if (this.遣散点[0].y < 0.1f)
        {
            for (int j = 0; j < this.遣散点.Length; j++)
            {
                this.遣散点[j].y = UnityEngine.Random.Range(0.12f, 2.4f);
            }
        }
        int 序号 = 0;
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            GameObject obj = ((MaoXinXi)this.baimaoList[i]).obj;
            if (mao == null || mao.GetComponent<MaoMove>().index != obj.GetComponent<MaoMove>().index)
            {
                if (obj.GetComponent<MaoMove>().isExe != 1 && obj.GetComponent<MaoMove>().指定位置.x < 0f)
                {
                    obj.GetComponent<MaoMove>().指定位置 = new Vector2(obj.transform.localPosition.x, this.遣散点[序号].y);
                    obj.GetComponent<MaoMove>().指定位置暂停 = true;
                    序号++;
                }
            }
        }
        for (int k = 0; k < this.heimaoList.Count; k++)
        {
            GameObject obj2 = ((MaoXinXi)this.heimaoList[k]).obj;
            if (mao == null || mao.GetComponent<MaoMove>().index != obj2.GetComponent<MaoMove>().index)
            {
                if (obj2.GetComponent<MaoMove>().isExe != 1 && obj2.GetComponent<MaoMove>().指定位置.x < 0f)
                {
                    obj2.GetComponent<MaoMove>().指定位置 = new Vector2(obj2.transform.localPosition.x, this.遣散点[序号].y);
                    obj2.GetComponent<MaoMove>().指定位置暂停 = true;
                    序号++;
                }
            }
        }
        for (int l = 0; l < this.lanmaoList.Count; l++)
        {
            GameObject obj3 = ((MaoXinXi)this.lanmaoList[l]).obj;
            if (mao == null || mao.GetComponent<MaoMove>().index != obj3.GetComponent<MaoMove>().index)
            {
                if (obj3.GetComponent<MaoMove>().isExe != 1 && obj3.GetComponent<MaoMove>().指定位置.x < 0f)
                {
                    obj3.GetComponent<MaoMove>().指定位置 = new Vector2(obj3.transform.localPosition.x, this.遣散点[序号].y);
                    obj3.GetComponent<MaoMove>().指定位置暂停 = true;
                    序号++;
                }
            }
        }
        for (int m = 0; m < this.hongmaoList.Count; m++)
        {
            GameObject obj4 = ((MaoXinXi)this.hongmaoList[m]).obj;
            if (mao == null || mao.GetComponent<MaoMove>().index != obj4.GetComponent<MaoMove>().index)
            {
                if (obj4.GetComponent<MaoMove>().isExe != 1 && obj4.GetComponent<MaoMove>().指定位置.x < 0f)
                {
                    obj4.GetComponent<MaoMove>().指定位置 = new Vector2(obj4.transform.localPosition.x, this.遣散点[序号].y);
                    obj4.GetComponent<MaoMove>().指定位置暂停 = true;
                    序号++;
                }
            }
        }
        for (int n = 0; n < this.huangmaoList.Count; n++)
        {
            GameObject obj5 = ((MaoXinXi)this.huangmaoList[n]).obj;
            if (mao == null || mao.GetComponent<MaoMove>().index != obj5.GetComponent<MaoMove>().index)
            {
                if (obj5.GetComponent<MaoMove>().isExe != 1 && obj5.GetComponent<MaoMove>().指定位置.x < 0f)
                {
                    obj5.GetComponent<MaoMove>().指定位置 = new Vector2(obj5.transform.localPosition.x, this.遣散点[序号].y);
                    obj5.GetComponent<MaoMove>().指定位置暂停 = true;
                    序号++;
                }
            }
        }
        this.停止所有猫移动(null, true, true);
    }

    /// <summary>
    /// Switches off the Animator of every listed cat, isExe ones included; 打开所有猫的动画 switches them
    /// back on the same way.
    /// </summary>
    public void 关闭所有猫的动画()
    {
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            ((MaoXinXi)this.baimaoList[i]).obj.GetComponent<Animator>().enabled = false;
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            ((MaoXinXi)this.heimaoList[j]).obj.GetComponent<Animator>().enabled = false;
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            ((MaoXinXi)this.lanmaoList[k]).obj.GetComponent<Animator>().enabled = false;
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            ((MaoXinXi)this.hongmaoList[l]).obj.GetComponent<Animator>().enabled = false;
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            ((MaoXinXi)this.huangmaoList[m]).obj.GetComponent<Animator>().enabled = false;
        }
    }

    public void 打开所有猫的动画()
    {
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            ((MaoXinXi)this.baimaoList[i]).obj.GetComponent<Animator>().enabled = true;
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            ((MaoXinXi)this.heimaoList[j]).obj.GetComponent<Animator>().enabled = true;
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            ((MaoXinXi)this.lanmaoList[k]).obj.GetComponent<Animator>().enabled = true;
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            ((MaoXinXi)this.hongmaoList[l]).obj.GetComponent<Animator>().enabled = true;
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            ((MaoXinXi)this.huangmaoList[m]).obj.GetComponent<Animator>().enabled = true;
        }
    }

    /// <summary>
    /// Sets 停止猫咪移动 and stops each cat whose MaoMove.isExe is not 1, turning its collider off and
    /// passing 指定位置 to MaoMove.停止移动. The given cat's collider is then turned back on unless 是否关闭主角
    /// is true. Unity's bool conversion skips this for a null or destroyed mao.
    /// </summary>
    public void 停止所有猫移动(GameObject mao = null, bool 是否关闭主角 = false, bool 指定位置 = false)
    {
        this.停止猫咪移动 = true;
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            GameObject obj = ((MaoXinXi)this.baimaoList[i]).obj;
            if (obj.GetComponent<MaoMove>().isExe != 1)
            {
                obj.GetComponent<MaoMove>().停止移动(指定位置);
                obj.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            GameObject obj2 = ((MaoXinXi)this.heimaoList[j]).obj;
            if (obj2.GetComponent<MaoMove>().isExe != 1)
            {
                obj2.GetComponent<MaoMove>().停止移动(指定位置);
                obj2.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            GameObject obj3 = ((MaoXinXi)this.lanmaoList[k]).obj;
            if (obj3.GetComponent<MaoMove>().isExe != 1)
            {
                obj3.GetComponent<MaoMove>().停止移动(指定位置);
                obj3.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            GameObject obj4 = ((MaoXinXi)this.hongmaoList[l]).obj;
            if (obj4.GetComponent<MaoMove>().isExe != 1)
            {
                obj4.GetComponent<MaoMove>().停止移动(指定位置);
                obj4.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            GameObject obj5 = ((MaoXinXi)this.huangmaoList[m]).obj;
            if (obj5.GetComponent<MaoMove>().isExe != 1)
            {
                obj5.GetComponent<MaoMove>().停止移动(指定位置);
                obj5.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        if (mao && !是否关闭主角)
        {
            mao.GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    /// <summary>
    /// Used while a prompt window is open: sets 停止猫咪移动 and turns off the colliders of all listed
    /// cats, isExe ones too. 打开所有猫碰撞 sets them all back to enabled, whatever their state was
    /// before.
    /// </summary>
    public void 取消所有猫碰撞()
    {
        this.停止猫咪移动 = true;
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            ((MaoXinXi)this.baimaoList[i]).obj.GetComponent<BoxCollider2D>().enabled = false;
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            ((MaoXinXi)this.heimaoList[j]).obj.GetComponent<BoxCollider2D>().enabled = false;
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            ((MaoXinXi)this.lanmaoList[k]).obj.GetComponent<BoxCollider2D>().enabled = false;
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            ((MaoXinXi)this.hongmaoList[l]).obj.GetComponent<BoxCollider2D>().enabled = false;
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            ((MaoXinXi)this.huangmaoList[m]).obj.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    public void 打开所有猫碰撞()
    {
        this.停止猫咪移动 = false;
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            ((MaoXinXi)this.baimaoList[i]).obj.GetComponent<BoxCollider2D>().enabled = true;
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            ((MaoXinXi)this.heimaoList[j]).obj.GetComponent<BoxCollider2D>().enabled = true;
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            ((MaoXinXi)this.lanmaoList[k]).obj.GetComponent<BoxCollider2D>().enabled = true;
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            ((MaoXinXi)this.hongmaoList[l]).obj.GetComponent<BoxCollider2D>().enabled = true;
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            ((MaoXinXi)this.huangmaoList[m]).obj.GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    /// <summary>
    /// From a cat button, calls less than 0.5 seconds apart are ignored. 停止猫咪移动 is cleared even
    /// when 停止移动 is 0, which then returns before any cat is touched. Idle cats get 重置目标 and their
    /// colliders back. A null entry ends the whole pass, so later cats and lists stay as they were.
    /// </summary>
    public void 开始所有猫移动(bool 取消指定 = false, bool 是否猫button = false)
    {
        if (是否猫button)
        {
            if (Time.time - this.preMao > 0.5f)
            {
                this.preMao = Time.time;
            }
            else
            {
                return;
            }
        }
        this.停止猫咪移动 = false;
        if (this.停止移动 == 0)
        {
            return;
        }
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            GameObject obj = ((MaoXinXi)this.baimaoList[i]).obj;
            if (obj == null)
            {
                return;
            }
            if (obj.GetComponent<MaoMove>().isExe != 1)
            {
                obj.GetComponent<MaoMove>().重置目标(取消指定);
                obj.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            GameObject obj2 = ((MaoXinXi)this.heimaoList[j]).obj;
            if (obj2 == null)
            {
                return;
            }
            if (obj2.GetComponent<MaoMove>().isExe != 1)
            {
                obj2.GetComponent<MaoMove>().重置目标(取消指定);
                obj2.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            GameObject obj3 = ((MaoXinXi)this.lanmaoList[k]).obj;
            if (obj3 == null)
            {
                return;
            }
            if (obj3.GetComponent<MaoMove>().isExe != 1)
            {
                obj3.GetComponent<MaoMove>().重置目标(取消指定);
                obj3.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            GameObject obj4 = ((MaoXinXi)this.hongmaoList[l]).obj;
            if (obj4 == null)
            {
                return;
            }
            if (obj4.GetComponent<MaoMove>().isExe != 1)
            {
                obj4.GetComponent<MaoMove>().重置目标(取消指定);
                obj4.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            GameObject obj5 = ((MaoXinXi)this.huangmaoList[m]).obj;
            if (obj5 == null)
            {
                return;
            }
            if (obj5.GetComponent<MaoMove>().isExe != 1)
            {
                obj5.GetComponent<MaoMove>().重置目标(取消指定);
                obj5.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Has an effect only once 停止移动 is unlocked: it marks idle cats with 最高级别控制. 开始所有猫行动 clears
    /// that flag without this check.
    /// </summary>
    public void 停止所有猫行动()
    {
        if (this.停止移动 == 0)
        {
            return;
        }
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            GameObject obj = ((MaoXinXi)this.baimaoList[i]).obj;
            if (obj.GetComponent<MaoMove>().isExe != 1)
            {
                obj.GetComponent<MaoMove>().最高级别控制 = true;
            }
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            GameObject obj2 = ((MaoXinXi)this.heimaoList[j]).obj;
            if (obj2.GetComponent<MaoMove>().isExe != 1)
            {
                obj2.GetComponent<MaoMove>().最高级别控制 = true;
            }
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            GameObject obj3 = ((MaoXinXi)this.lanmaoList[k]).obj;
            if (obj3.GetComponent<MaoMove>().isExe != 1)
            {
                obj3.GetComponent<MaoMove>().最高级别控制 = true;
            }
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            GameObject obj4 = ((MaoXinXi)this.hongmaoList[l]).obj;
            if (obj4.GetComponent<MaoMove>().isExe != 1)
            {
                obj4.GetComponent<MaoMove>().最高级别控制 = true;
            }
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            GameObject obj5 = ((MaoXinXi)this.huangmaoList[m]).obj;
            if (obj5.GetComponent<MaoMove>().isExe != 1)
            {
                obj5.GetComponent<MaoMove>().最高级别控制 = true;
            }
        }
    }

    public void 开始所有猫行动()
    {
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            GameObject obj = ((MaoXinXi)this.baimaoList[i]).obj;
            if (obj.GetComponent<MaoMove>().isExe != 1)
            {
                obj.GetComponent<MaoMove>().最高级别控制 = false;
            }
        }
        for (int j = 0; j < this.heimaoList.Count; j++)
        {
            GameObject obj2 = ((MaoXinXi)this.heimaoList[j]).obj;
            if (obj2.GetComponent<MaoMove>().isExe != 1)
            {
                obj2.GetComponent<MaoMove>().最高级别控制 = false;
            }
        }
        for (int k = 0; k < this.lanmaoList.Count; k++)
        {
            GameObject obj3 = ((MaoXinXi)this.lanmaoList[k]).obj;
            if (obj3.GetComponent<MaoMove>().isExe != 1)
            {
                obj3.GetComponent<MaoMove>().最高级别控制 = false;
            }
        }
        for (int l = 0; l < this.hongmaoList.Count; l++)
        {
            GameObject obj4 = ((MaoXinXi)this.hongmaoList[l]).obj;
            if (obj4.GetComponent<MaoMove>().isExe != 1)
            {
                obj4.GetComponent<MaoMove>().最高级别控制 = false;
            }
        }
        for (int m = 0; m < this.huangmaoList.Count; m++)
        {
            GameObject obj5 = ((MaoXinXi)this.huangmaoList[m]).obj;
            if (obj5.GetComponent<MaoMove>().isExe != 1)
            {
                obj5.GetComponent<MaoMove>().最高级别控制 = false;
            }
        }
    }

    /// <summary>
    /// Finds the first baimao whose 星级 is not type + 1 (not full star), sends it to (0, -1.22),
    /// holds it there and returns it. Returns null if every live baimao is full star.
    /// </summary>
    public GameObject 指定一直猫到目标点()
    {
        for (int i = 0; i < this.baimaoList.Count; i++)
        {
            GameObject obj = ((MaoXinXi)this.baimaoList[i]).obj;
            if (obj != null)
            {
                if (obj.GetComponent<MaoAward>().type != obj.GetComponent<MaoMove>().星级 - 1)
                {
                    obj.GetComponent<MaoMove>().指定位置 = new Vector3(0f, -1.22f);
                    obj.GetComponent<MaoMove>().指定位置暂停 = true;
                    obj.GetComponent<MaoMove>().停止移动(true);
                    return obj;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 1 plus 总收益, so at most 67 given the cap in 计算满星拟态猫.
    /// </summary>
    public float 总倍数()
    {
        return 1f + 总收益;
    }

    /// <summary>
    /// Source of MaoMove.index values; Start resets it to 0 and each creation takes the next value.
    /// </summary>
    public int maoAll;

    /// <summary>
    /// Cat prefabs by zero-based type, 0 for baimao through 4 for huangmao.
    /// </summary>
    public GameObject[] maoObj;

    public GameMain GMmanager;

    public GameObject mainCamera;

    public GameObject tishichuangkou;

    /// <summary>
    /// Merge particles: [0] used by addHeimao, [1] by addLanmao, [2] by addHongmao and 删除猫.
    /// </summary>
    public GameObject[] shengjilizi;

    /// <summary>
    /// Feed count of the main cat; it drives scale, feeding price and bar fill, and goes back to 0
    /// at each 拟态 change.
    /// </summary>
    public int growUp = 1;

    public Vector3 OldScale = new Vector3(0f, 0f, 0f);

    /// <summary>
    /// Divisor for growth scaling; Start replaces this 300 with 1500.
    /// </summary>
    public float BigNum = 300f;

    public float randNum = 0.5f;

    /// <summary>
    /// Per-type counters: y is the number of cats, x how many of them are 拟态, and z the isExe count
    /// written by getChuzhengMao. Start zeroes all five, so the x initializers 1 to 4 below are
    /// overwritten.
    /// </summary>
    public Vector3 baimao = new Vector3(0f, 0f, 0f);

    public Vector3 heimao = new Vector3(1f, 0f, 0f);

    public Vector3 lanmao = new Vector3(2f, 0f, 0f);

    public Vector3 hongmao = new Vector3(3f, 0f, 0f);

    public Vector3 huangmao = new Vector3(4f, 0f, 0f);

    /// <summary>
    /// Live cats per type as boxed MaoXinXi; initLayout copies them into Layout.maoObj in this
    /// order.
    /// </summary>
    public ArrayList baimaoList = new ArrayList();

    public ArrayList heimaoList = new ArrayList();

    public ArrayList lanmaoList = new ArrayList();

    public ArrayList hongmaoList = new ArrayList();

    public ArrayList huangmaoList = new ArrayList();

    public ArrayList baimaoexp = new ArrayList();

    public ArrayList heimaoexp = new ArrayList();

    public ArrayList lanmaoexp = new ArrayList();

    public ArrayList hongmaoexp = new ArrayList();

    public ArrayList huangmaoexp = new ArrayList();

    /// <summary>
    /// ziyuan is checked against every price before buying, and mao keys the consume table and the
    /// openMaojiao thresholds.
    /// </summary>
    public ZHI mZhi;

    public XiaoHao mXiaohao;

    /// <summary>
    /// Cat count used for the add caps and the Layout slot of a new cat; the add and removal paths
    /// change it together with mZhi.mao.
    /// </summary>
    public int maoSize;

    /// <summary>
    /// Set to 50 in initAndCreateAllMao; level x reaching it advances 拟态.
    /// </summary>
    public int maxLevel;

    /// <summary>
    /// Callback shared by both prompt windows; the most recent writer's value is the one that runs.
    /// </summary>
    public Action tishihuidiao;

    public float diPoi;

    public float layerAdd;

    /// <summary>
    /// Seconds between the periodic initLayout calls in FixedUpdate.
    /// </summary>
    public float layoutTime = 2f;

    public float layoutTimeStart;

    private float beishu = 5f;

    public GameObject 经验条;

    public GameObject m经验条;

    public GameObject 食用效果;

    public GameObject tishixinxi;

    public float 开始时间;

    public float 上一次刷新时间;

    /// <summary>
    /// Minute count that initAndCreateAllMao subtracts from the current minutes since DateTime's
    /// default value to size the offline awards.
    /// </summary>
    public int 上次下线时间;

    /// <summary>
    /// Size given to each timed award; Start sets 100 and FixedUpdate raises it to at most 520.
    /// </summary>
    public int 数值增量;

    /// <summary>
    /// Sixty y slots for 遣散所有猫, seeded the first time it runs.
    /// </summary>
    private Vector2[] 遣散点 = new Vector2[60];

    /// <summary>
    /// Zero until the ad unlock; it gates 停止猫移动功能, 开始所有猫移动 and 停止所有猫行动.
    /// </summary>
    public int 停止移动;

    /// <summary>
    /// Form of the main cat, 0 to 3; it scales the feeding price and the rewards and picks the foot
    /// offset.
    /// </summary>
    public int 拟态;

    private bool bannerEnable;

    private bool interstitialEnable;

    private bool rewardEnable;

    /// <summary>
    /// Cat cap: 60 from Start, then set to the current count by the FPS check in FixedUpdate.
    /// </summary>
    public int 限制数量;

    /// <summary>
    /// Multiplier parts filled by 计算满星拟态猫; 系统增益 itself is set only by the FPS check.
    /// </summary>
    public float 系统增益;

    public float 满星猫增益;

    public float 拟态猫增益;

    public float 时间增益;

    public float 等级增益;

    public float 拟态收益;

    public float 总收益;

    private float pre眨眼;

    public bool 停止猫咪移动 = false;

    /// <summary>
    /// Daily gifts left; Start sets 4 and each 赠送奖励 call takes one.
    /// </summary>
    public int 每日赠送 = 0;

    /// <summary>
    /// Extra multiplier added unchanged into 总收益.
    /// </summary>
    public int 倍数 = 0;

    public int 每日抽奖次数 = 0;

    public int 每日抽奖第一次 = 0;

    public GameObject mUIscript;

    public GameObject 增益窗口;

    /// <summary>
    /// Number of counted low-FPS samples; at 11 the cap is reset and this returns to 0.
    /// </summary>
    private int fpsUp;

    private float fpstime;

    private float bigbgmtime;

    /// <summary>
    /// jumaoshiyong component cached by the first longBig call.
    /// </summary>
    private jumaoshiyong jumaoshiyongs;

    public int maoNum = 0;

    /// <summary>
    /// Stop-movement toggle state, copied into 控制键 on new cats.
    /// </summary>
    public bool movekey = false;

    /// <summary>
    /// Time of the last accepted cat-button call, used for the 0.5 second debounce.
    /// </summary>
    private float preMao;

    /// <summary>
    /// One list entry: type is one-based, obj is the cat, and isExe marks entries that merges and
    /// removals skip. Cats made here get style 0.
    /// </summary>
    public struct MaoXinXi
    {
        public int type;

        public int style;

        public GameObject obj;

        public bool isExe;
    }

    public struct XiaoHao
    {
        public int baimao;

        public int lanmao;

        public int heimao;

        public int hongmao;

        public int jumao;
    }

    public struct ZHI
    {
        public long ziyuan;

        public int mao;
    }
}
