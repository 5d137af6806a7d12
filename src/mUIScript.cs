/*
 * Drives the main screen UI: a settings panel that slides in and out, hint boards, the store, an
 * upgrade (升阶) screen that turns a cat into a chosen big-cat type by moving food over many
 * presses, and a daily card draw. Panel slides, the 1-second delayed teardowns, the refund drain
 * and the draw timeline all run from FixedUpdate, through 关闭升阶 and 移动到目标点, and are steered by
 * fields that the button handlers set. The upgrade runs 打开升阶, 选择猫, 打开升阶前景 (priced by 更新升阶信息),
 * repeated 确定进化 calls, then 完成进化 and 进化退出. The draw runs 打开抽奖界面, payment, 抽奖开始 (which rolls the
 * reward) and 发放奖励. UI elements are looked up by name in the scene on every call, so renaming a
 * scene object breaks the methods that use that name.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;
using System;
using S;

namespace S { }

/// <summary>
/// Needs scene objects named Content, jumao and bg_map (with GameMain) at Start, and a child named
/// Content under its own object for the level and weight text.
/// </summary>
public class mUIScript : MonoBehaviour {

	/// <summary>
	/// Settings panel state: 0 closed, 1 opened or opening, 2 closing; FixedUpdate resets 2 to 0
	/// once the closing slide ends.
	/// </summary>
	public int isopen;

	/// <summary>
	/// True while the settings panel is sliding; openShezhi and closeShezhi start no new slide
	/// until FixedUpdate clears it.
	/// </summary>
	public bool isRun;

	/// <summary>
	/// Transform whose local y the settings slide animates; Start binds it to the scene object
	/// named Content.
	/// </summary>
	public Transform _openPoi;

	public GameObject jumaoObj;

	/// <summary>
	/// Holds two y positions, not a point: x is the open y (1550) and y the closed y (525.1), both
	/// set in Start.
	/// </summary>
	public Vector2 target = new Vector2(0, 0);

	/// <summary>
	/// Direction of the 底板遮罩 fill in 关闭升阶: true grows it by 0.05 per fixed step, false shrinks it.
	/// </summary>
	private bool 进入或退出 = true;

	public GameMain GMObj;

    public Sprite[] tishipai;

    /// <summary>
    /// True while the upgrade screen is up; FixedUpdate moves the portraits toward 目标点 only while
    /// it is set.
    /// </summary>
    public bool 升阶窗口 = false;

    public GameObject 升阶mask;

    /// <summary>
    /// Time of the last open or close step of the upgrade screen; 是否可以关闭 compares against it to
    /// block another step within 1 second.
    /// </summary>
    private float 延时关闭 = 0;

    /// <summary>
    /// Food price of the chosen upgrade, set by 更新升阶信息; a negative value means the player receives
    /// food instead of paying.
    /// </summary>
    public int 升阶消耗数量 = 0;

    /// <summary>
    /// Food already moved toward the price by the press ticks, kept as a magnitude so that 消耗效果1
    /// and 消耗效果2 can reverse exactly that amount.
    /// </summary>
    public int 升阶保存数量 = 0;

    /// <summary>
    /// Target local positions of the five 人物 portraits, written by 选择猫; index i belongs to type i +
    /// 1.
    /// </summary>
    public Vector2[] 目标点 = new Vector2[5];

    /// <summary>
    /// Small-cat round icons, indexed by the target cat's type minus one in 更新升阶信息.
    /// </summary>
    public Sprite[] 小猫圆形;

    /// <summary>
    /// Big-cat round icons, indexed by 选择人物 minus one, and by the target cat's type minus one when
    /// that cat has 拟态 set.
    /// </summary>
    public Sprite[] 大猫圆形;

    /// <summary>
    /// Card art shown by 完成进化, indexed by 选择人物 minus one.
    /// </summary>
    public Sprite[] 大猫卡片;

    /// <summary>
    /// Particle tints that 选择猫 passes to 更改粒子颜色, one for each selectable type 1 to 5 in this order.
    /// </summary>
    public Color 白猫 = new Color(255, 255, 255);
    public Color 黑猫 = new Color(232, 153, 255);
    public Color 蓝猫 = new Color(114, 225, 255);
    public Color 红猫 = new Color(255, 114, 134);
    public Color 黄猫 = new Color(255, 253, 153);

    /// <summary>
    /// Earliest time the next food tick may play its sound; the three 消耗效果 methods stay silent
    /// until Time.time passes it, then push it 0.12 s ahead.
    /// </summary>
    private float maobuttonbgm;

    /// <summary>
    /// While true, 关闭升阶 drains the progress every fixed step and reverses food through 消耗效果1 until
    /// progress, first fill and saved amount reach zero.
    /// </summary>
    private bool 退化中 = false;

    /// <summary>
    /// Upgrade progress: each 确定进化 call adds about 1/60, so one segment takes about 60 calls, and
    /// 选择人物 segments must be passed before 完成进化 runs.
    /// </summary>
    private float 进化点数 = 0;

    /// <summary>
    /// pre动画, pretime and pre前景 are one-shot timers: a positive value is the time they were armed,
    /// 关闭升阶 acts once 1 s later and then sets them to -100 to disarm them.
    /// </summary>
    private float pre动画 = 0;

    private float pretime = 0;

    private float pre前景 = 0;

    public GameObject 底板遮罩;

    /// <summary>
    /// Set when 选择猫 activates 底板遮罩; while set, 关闭升阶 animates the mask's fill.
    /// </summary>
    private bool 开启底板 = false;

    /// <summary>
    /// Chosen big-cat type: 0 means none, 1 to 5 pick one; many array lookups use it minus one, so
    /// they need a non-zero value.
    /// </summary>
    public int 选择人物 = 0;

    /// <summary>
    /// 进化一段 copies 进化段音乐1 into 进化段音乐 when the two differ; 确定进化 writes the current segment number 1
    /// to 5 into 进化段音乐.
    /// </summary>
    private short 进化段音乐 = 0;
    private short 进化段音乐1 = 0;

    /// <summary>
    /// Five portraits moved by 移动到目标点; indexed 0 to 4, so it needs at least five entries.
    /// </summary>
    public GameObject[] 人物;

    /// <summary>
    /// Cat being upgraded, set by 打开升阶; it must carry MaoMove and MaoAward components.
    /// </summary>
    public GameObject 目标猫;

    public bool 抽奖界面 = false;

    public GameObject 抽奖;

    /// <summary>
    /// Food held back for a paid draw (100000); 退出抽奖界面 refunds it if the draw never started, and
    /// starting or ending the draw clears it.
    /// </summary>
    public int 资源扣押 = 0;

    public Sprite[] 抽奖贴图;

    public GameObject 出卡;

    /// <summary>
    /// Draw state: 0 waiting, 1 card being revealed, 2 reward given and panel closing; 关闭升阶 moves 1
    /// to 2 after 4 s and hides the panel 2 s after that.
    /// </summary>
    public int 抽奖情况 = 0;

    /// <summary>
    /// Time the current draw state began, or -999 when no draw timer is running.
    /// </summary>
    private float pre抽奖 = 0;

    /// <summary>
    /// Reward band 1 to 10 chosen by 抽奖权重计算 and paid by 发放奖励.
    /// </summary>
    public int 抽奖奖励 = 0;

    /// <summary>
    /// Binds scene objects by name and sets the two slide targets before calling
    /// GMObj.initCloseAnima; FixedUpdate relies on _openPoi and target from here.
    /// </summary>
    void Start () {
        _openPoi = GameObject.Find("Content").transform;
        jumaoObj = GameObject.Find("jumao");
        GMObj = GameObject.Find("bg_map").GetComponent<GameMain>();
        target.x = 1550;
        target.y = 525.1f;

        GMObj.initCloseAnima();
	}
	
	void Update () {
	}

	/// <summary>
	/// Runs the settings slide, the portrait moves and all timed upgrade and draw work in 关闭升阶, so
	/// every speed here is per fixed step, not per frame.
	/// </summary>
	void FixedUpdate () {
        if (isopen == 1 && isRun)
        {
            Vector3 _nextPoi = _openPoi.localPosition;
            // Lerp from the target toward the current y keeps the fraction t of the remaining gap
            // each step; with a 0.02 s step t is about 0.6, so from 525.1 the y goes to about 935,
            // then 1181, and on toward 1550.
            _nextPoi.y = Mathf.Lerp(target.x, _openPoi.localPosition.y, 30.01f * Time.deltaTime);
            _openPoi.localPosition = _nextPoi;
            // Opening stops within 0.1 of the target but leaves isopen at 1, which openShezhi
            // reads as open.
            if (Mathf.Abs((_openPoi.localPosition.y - target.x)) < 0.1f)
            {
                isRun = false;
            }
        }
        else if (isopen == 2 && isRun)
        {
            Vector3 _nextPoi = _openPoi.localPosition;
            _nextPoi.y = Mathf.Lerp(target.y, _openPoi.localPosition.y, 30.01f * Time.deltaTime);
            _openPoi.localPosition = _nextPoi;
            // Closing uses a tighter 0.01 tolerance and then resets isopen to 0.
            if (Mathf.Abs(_openPoi.localPosition.y - target.y) < 0.01f)
            {
                isopen = 0;
                isRun = false;
            }
        }
        if (升阶窗口) {
            移动到目标点();
        }
        // Called every fixed step whether or not the upgrade screen is open, because the draw
        // timeline and the delayed teardowns also live there.
        关闭升阶();
	}

	/// <summary>
	/// Toggles the settings panel: when idle and closed it opens, when idle and open it closes. The
	/// first branch sets isRun, so the second can't also fire in the same call; a click during a
	/// slide only plays the sound.
	/// </summary>
	public void openShezhi () {
        if (isopen != 1 && !isRun) {
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("shezhiback").gameObject.SetActive(true);
            isopen = 1;
		    isRun = true;
		    // Refreshes weight, level, unlock and size text before the panel comes into view.
		    gengxinJiemian();
		    // 取消所有猫碰撞 here is paired with 打开所有猫碰撞 when the panel closes.
		    jumaoObj.GetComponent<Main_Jumao>().取消所有猫碰撞();
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("dian2").gameObject.SetActive(false);
        }
        if (isopen == 1 && !isRun) {
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("shezhiback").gameObject.SetActive(false);
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("dian2").gameObject.SetActive(true);
			isopen = 2;
			isRun = true;
			jumaoObj.GetComponent<Main_Jumao>().打开所有猫碰撞();
        }
       	SoundManager.Instance.PlayEffect(SoundName.zhanting);
    }

    /// <summary>
    /// Starts a closing slide only when no slide is running, but always calls 打开所有猫碰撞, swaps the
    /// overlay objects back and plays the sound.
    /// </summary>
    public void closeShezhi () {
        if (!isRun) {
            isopen = 2;
            isRun = true;
        }
       	jumaoObj.GetComponent<Main_Jumao>().打开所有猫碰撞();
		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("shezhiback").gameObject.SetActive(false);
		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("dian2").gameObject.SetActive(true);
        SoundManager.Instance.PlayEffect(SoundName.zhanting);
    }

    /// <summary>
    /// Shows the large hint board with sprite tishipai[type - 1] for type 1 to 5; any other type
    /// keeps the sprite from the last call. Type 5 needs at least five sprites.
    /// </summary>
    public void openTishiban(int type)
    {

        GameObject _obj = (GameObject.Find("Main").transform.Find("Canvas").transform.Find("tishiban_da")).gameObject;

        if (type == 1)
        {
            _obj.GetComponent<Image>().sprite = tishipai[0];
        }
        if (type == 2)
        {
            _obj.GetComponent<Image>().sprite = tishipai[1];
        }
        if (type == 3)
        {
            _obj.GetComponent<Image>().sprite = tishipai[2];
        }
        if (type == 4)
        {
            _obj.GetComponent<Image>().sprite = tishipai[3];
        }
        if (type == 5)
        {
            _obj.GetComponent<Image>().sprite = tishipai[4];
        }
        _obj.SetActive(true);
        _obj.GetComponent<Animator>().enabled = true;

        _obj.GetComponent<Animator>().Play("tishiban_chuxian");
        // Also shows the tishiban_back overlay, which closeTishiban hides again.
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("tishiban_back").gameObject.SetActive(true);
        
        SoundManager.Instance.PlayEffect(SoundName.feifacaozuo);
    }

    /// <summary>
    /// Keeps the board active so its closing clip can play; the board object itself isn't
    /// deactivated here.
    /// </summary>
    public void closeTishiban()
    {

        GameObject _obj = (GameObject.Find("Main").transform.Find("Canvas").transform.Find("tishiban_da")).gameObject;
        _obj.SetActive(true);
        _obj.GetComponent<Animator>().enabled = true;

        _obj.GetComponent<Animator>().Play("tishiban_guanbi");
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("tishiban_back").gameObject.SetActive(false);

        SoundManager.Instance.PlayEffect(SoundName.feifacaozuo);

    }

    //更新界面显示
    public void gengxinJiemian()
    {
		gengxinTizhong();
		gengxinEX();
		gengxinOtherGameClock();
		gengxinPkSize();
    }

    /// <summary>
    /// Unlocks the other-game entry from level 15 (x of getCurLevel) on; below that only the lock
    /// flag is cleared, and the background and size objects keep their state.
    /// </summary>
    public void gengxinOtherGameClock()
    {
    	if(GMObj.getCurLevel().x >= 15){
    		gameObject.transform.Find("Content").transform.Find("otherGame").GetComponent<otherGameLock>().isOpen = true;
			GameObject.Find("shezhi").transform.Find("Content").transform.Find("otherGame").transform.Find("background").gameObject.SetActive(false);
			GameObject.Find("shezhi").transform.Find("Content").transform.Find("otherGame").transform.Find("size").gameObject.SetActive(true);
    	}
    	else{
    		gameObject.transform.Find("Content").transform.Find("otherGame").GetComponent<otherGameLock>().isOpen = false;
		
    	}
    }

    public void gengxinPkSize()
    {
		// Writes GameMain.pkSize as text into the size label.
		GameObject.Find("shezhi").transform.Find("Content").transform.Find("otherGame").transform.Find("size").GetComponent<Text>().text = GMObj.pkSize.ToString();
    }


    //调整界面EX的显示
    public void gengxinEX(){
    	// Uses x as the level number and y and z as the growth bounds of that level.
    	Vector3 _tempInof = GMObj.getCurLevel();
		gameObject.transform.Find("Content").transform.Find("level").gameObject.GetComponent<Text>().text =  _tempInof.x.ToString() + "级";
		// When the bounds are less than one apart the bar shows full, which also keeps the
		// division below from dividing by zero.
		if((int)(_tempInof.z - _tempInof.y) == 0){
			gameObject.transform.Find("Content").transform.Find("level").transform.Find("exp").GetComponent<Slider>().value = 1;
		}
		else{
			// Fraction of the level reached: y 100, z 200 and growUp 150 give 0.5.
			gameObject.transform.Find("Content").transform.Find("level").transform.Find("exp").GetComponent<Slider>().value = ((jumaoObj.GetComponent<Main_Jumao>().growUp - _tempInof.y) / (_tempInof.z - _tempInof.y));
		}
    }

    //调整界面称重的显示
    public void gengxinTizhong()
    {
		float growUp = GameObject.Find("jumao").GetComponent<Main_Jumao>().growUp;
		float bigNum = GameObject.Find("jumao").GetComponent<Main_Jumao>().BigNum;
		float bigWeight = GameObject.Find("jumao").GetComponent<Main_Jumao>().拟态 * 3;
		// Weight is 2 + growUp / (bigNum - 100), rounded to three decimals, times 拟态 * 3 when that
		// is positive: growUp 50 and bigNum 200 give 2.5, and 拟态 2 turns it into 15.
		gameObject.transform.Find("Content").transform.Find("tizhong").gameObject.GetComponent<Text>().text = (Mathf.Round((((2 + (growUp / (bigNum - 100)))) * 1000))/ 1000 * (bigWeight <= 0 ? 1 : bigWeight)).ToString();
    }

    /// <summary>
    /// Sets music volume to the value and effects to 80% of it, then has GameMain save and record
    /// the level.
    /// </summary>
    public void musicValue(float value){
        SoundManager.Instance.m_ASBGM.volume = value;
        SoundManager.Instance.m_ASEffect.volume = value * 0.8f;
        GMObj.GetComponent<GameMain>().saveData();
        GMObj.setMusicValue(value);
    }


    //打开商店界面
    public void openStore(){
			GameObject.Find("store").transform.Find("lanmao").GetComponent<uiMove>().open();
			GameObject.Find("store").transform.Find("baimao").GetComponent<uiMove>().open();
			GameObject.Find("store").transform.Find("hongmao").GetComponent<uiMove>().open();
			GameObject.Find("store").transform.Find("heimao").GetComponent<uiMove>().open();
			GameObject.Find("chuzheng").GetComponent<uiMove>().open();
		    GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("store").transform.Find("jumaoshiyong").gameObject.SetActive(true);
			GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jumaoButton").gameObject.SetActive(false);
			GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jumaoButton").GetComponent<Button>().interactable = false;
	    	// At growUp 40 or more the item text is replaced; below that the text already there is
	    	// kept.
	    	if(jumaoObj.GetComponent<Main_Jumao>().growUp >= 40){
	    		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("store").transform.Find("jumaoshiyong").transform.Find("Text").GetComponent<Text>().text = "你已经很胖了";
	    	}
		    GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").gameObject.transform.Find("storeBack").gameObject.SetActive(true);
		    SoundManager.Instance.PlayEffect(SoundName.jumaoclick);
		    jumaoObj.GetComponent<Main_Jumao>().syncStoreShow();
		    jumaoObj.GetComponent<Main_Jumao>().取消所有猫碰撞();
    }

    //关闭商店
    public void cloceStore(){

		GameObject.Find("store").transform.Find("lanmao").GetComponent<uiMove>().close();
		GameObject.Find("store").transform.Find("baimao").GetComponent<uiMove>().close();
		GameObject.Find("store").transform.Find("hongmao").GetComponent<uiMove>().close();
		GameObject.Find("store").transform.Find("heimao").GetComponent<uiMove>().close();
		GameObject.Find("chuzheng").GetComponent<uiMove>().close();
		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("store").transform.Find("jumaoshiyong").gameObject.SetActive(false);
		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jumaoButton").gameObject.SetActive(true);
		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("jumaoButton").GetComponent<Button>().interactable = true;
		// GameObject.Find only sees active objects, so this relies on openStore having shown
		// storeBack.
		GameObject.Find("storeBack").SetActive(false);
		SoundManager.Instance.PlayEffect(SoundName.click);
		jumaoObj.GetComponent<Main_Jumao>().打开所有猫碰撞();
    }

    //得到白猫
    public void getBaimao(){
		jumaoObj.GetComponent<Main_Jumao>().addBaimao();
    }

    //得到黑猫
    public void getHeimao(){
		jumaoObj.GetComponent<Main_Jumao>().addHeimao();
		SoundManager.Instance.PlayEffect(SoundName.jiazaiwancheng);
    }

    //得到篮猫
    public void getLanmao(){
		jumaoObj.GetComponent<Main_Jumao>().addLanmao();
		SoundManager.Instance.PlayEffect(SoundName.jiazaiwancheng);
    }

    //得到红猫
    public void getHongmao(){
		jumaoObj.GetComponent<Main_Jumao>().addHongmao();
		SoundManager.Instance.PlayEffect(SoundName.jiazaiwancheng);
    }

    //评论
    public void pinglun(){
    	clickAudio();
    }

    public void clocePinglun(){
    	clickAudio();
    }

    /// <summary>
    /// Shared sound for the two review buttons.
    /// </summary>
    public void clickAudio(){
       	SoundManager.Instance.PlayEffect(SoundName.jiazaiwancheng);
    }

 	public void openGuanyuwomen(){
		// The panel is activated through Canvas first because the GameObject.Find calls after it
		// only see active objects.
		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("guanyuwomen").gameObject.SetActive(true);
		GameObject.Find("guanyuwomen").GetComponent<Animator>().enabled = true;
		GameObject.Find("guanyuwomen").GetComponent<Animator>().Play("guanyuwomen");
		SoundManager.Instance.PlayEffect(SoundName.zhanting);

		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("guangyuwomenguanbi").gameObject.SetActive(true);
    }

    /// <summary>
    /// Keeps the panel active so its closing clip guanyuwomen1 can play; only the close button is
    /// hidden.
    /// </summary>
    public void closeGuanyuwomen(){

		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("guanyuwomen").gameObject.SetActive(true);
		GameObject.Find("guanyuwomen").GetComponent<Animator>().enabled = true;
		GameObject.Find("guanyuwomen").GetComponent<Animator>().Play("guanyuwomen1");
		SoundManager.Instance.PlayEffect(SoundName.zhanting);

		GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("guangyuwomenguanbi").gameObject.SetActive(false);

    }

    /// <summary>
    /// Opens the upgrade screen for the given cat: calls 遣散所有猫 with it, parks it at (0, -1.22) and
    /// stops it, then starts the mask and background animations. Arming 延时关闭 and pre动画 blocks
    /// closing in the first second and switches the background animator off 1 s later.
    /// </summary>
    public void 打开升阶(GameObject mao) {
        目标猫 = mao;
        jumaoObj.GetComponent<Main_Jumao>().遣散所有猫(目标猫);
        目标猫.GetComponent<MaoMove>().指定位置 = new Vector3(0f, -1.22f);
        目标猫.GetComponent<MaoMove>().指定位置暂停 = true;
        目标猫.GetComponent<MaoMove>().停止移动(true);
        升阶mask.GetComponent<upstarMask>().开始进入动画(GMObj);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").Find("升阶").gameObject.SetActive(true);
        GameObject.Find("动画1").GetComponent<Animator>().enabled = true;
        GameObject.Find("动画1").GetComponent<Animator>().Play("升阶背景动画1");
        GameObject.Find("升阶").transform.Find("粒子").gameObject.SetActive(true);
        SoundManager.Instance.PlayEffect(SoundName.jumaoclick);
        GameObject.Find("动画1").transform.Find("背景").gameObject.SetActive(true);
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("选择人物").gameObject.SetActive(true);
        升阶窗口 = true;
        pre动画 = Time.time;
        进入或退出 = true;
        退化中 = false;
        延时关闭 = Time.time;
        // Type 0 sends every portrait to the origin and shows 底板遮罩 with an empty fill if it was
        // hidden.
        选择猫(0);
        SoundManager.Instance.PlayEffect(SoundName.逐渐上升2);
    }

    /// <summary>
    /// Returns true during the first second after 延时关闭 was set; callers treat true as too soon and
    /// return without acting.
    /// </summary>
    public bool 是否可以关闭() {
        if (Time.time - 延时关闭 < 1f) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Closes the upgrade screen; ignored when it isn't open or was opened less than a second ago.
    /// Arms pretime, so 关闭升阶 deactivates the screen objects 1 s later, after the exit animations
    /// have played.
    /// </summary>
    public void 退出升阶() {
        if (!升阶窗口) {
            return;
        }
        if (是否可以关闭()) {
            return;
        }

        jumaoObj.GetComponent<Main_Jumao>().开始所有猫移动(true);
        GameObject.Find("动画1").GetComponent<Animator>().enabled = true;
        GameObject.Find("动画1").GetComponent<Animator>().Play("升阶背景动画2");
        SoundManager.Instance.PlayEffect(SoundName.jumaoclick);
        升阶mask.GetComponent<upstarMask>().开始退出动画();
        GameObject.Find("升阶").transform.Find("粒子").gameObject.SetActive(false);
        升阶窗口 = false;
        pretime = Time.time;
        选择猫(0);
        // false makes 关闭升阶 shrink the 底板遮罩 fill again.
        进入或退出 = false;
        SoundManager.Instance.PlayEffect(SoundName.逐渐上升2);
    }

    /// <summary>
    /// Moves from choosing a big cat to the evolve stage, and does nothing while no type is chosen.
    /// It prices the upgrade through 更新升阶信息, swaps the choice buttons for the evolve buttons and
    /// puts the target cat back at (0, -1.22).
    /// </summary>
    public void 打开升阶前景() {
        if (选择人物 == 0) {
            return;
        }
        退化中 = false;
        GameObject.Find("动画1").GetComponent<Animator>().enabled = true;
        GameObject.Find("动画1").GetComponent<Animator>().Play("升阶背景动画3");
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("前景").gameObject.SetActive(true);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").gameObject.SetActive(true);
        GameObject.Find("前景").transform.Find("前景按钮").gameObject.SetActive(true);
        GameObject.Find("前景").GetComponent<Animator>().enabled = true;
        GameObject.Find("前景").GetComponent<Animator>().Play("升阶前景动画1");
        GameObject.Find("前景").GetComponent<CanvasGroup>().alpha = 1;
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("选择人物").gameObject.SetActive(false);
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("前景").gameObject.SetActive(true);
        GameObject.Find("升级动画").GetComponent<Animator>().enabled = true;
        GameObject.Find("升级动画").GetComponent<Animator>().Play("升阶旋转动画1");
        pre动画 = Time.time;
        // Runs after 前景 and 升级动画 are activated, since 更新升阶信息 finds their children through
        // GameObject.Find.
        更新升阶信息();
        进入或退出 = false;
        延时关闭 = Time.time;
        进化段音乐 = 0;
        SoundManager.Instance.PlayEffect(SoundName.逐渐上升1);
        目标猫.transform.localPosition = new Vector3(0f, -1.22f);



    }

    /// <summary>
    /// Backs out of the evolve stage, blocked during its first second. It arms pre前景, so 1 s later
    /// 关闭升阶 calls 停止进化, which clears every segment fill, and hides 前景.
    /// </summary>
    public void 关闭升阶前景() {
        if (是否可以关闭()) {
            return;
        }
        GameObject.Find("动画1").GetComponent<Animator>().enabled = true;
        GameObject.Find("动画1").GetComponent<Animator>().Play("升阶背景动画4");
        GameObject.Find("前景").GetComponent<Animator>().enabled = true;
        GameObject.Find("前景").GetComponent<Animator>().Play("升阶前景动画2");
        GameObject.Find("前景").transform.Find("前景按钮").gameObject.SetActive(false);
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("选择人物").gameObject.SetActive(true);
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("前景").gameObject.SetActive(false);
        GameObject.Find("升级动画").GetComponent<Animator>().enabled = true;
        GameObject.Find("升级动画").GetComponent<Animator>().Play( "升阶旋转动画2");
        pre动画 = Time.time;
        pre前景 = Time.time;
        延时关闭 = Time.time;
        进入或退出 = true;
        选择猫(0);
        退化中 = false;
        SoundManager.Instance.PlayEffect(SoundName.逐渐上升1);
        进化段音乐 = 0;
        // Food already moved is reversed in one go: the spawned effect gets 消耗效果2 as its callback,
        // which reverses 升阶保存数量 and sets it to 0.
        if (升阶保存数量 != 0) {
            var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
            效果2.SetActive(true);
            效果2.GetComponent<shiyongxiaoguo>().调用 = 消耗效果2; // 调用callback function
            效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
            效果2.transform.localPosition = new Vector3(0f, -1.22f);
        }
    }

    /// <summary>
    /// Shows an ad through ExampleScript with type 12 and the id 升阶.
    /// </summary>
    public void 升阶广告开启() {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 12;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("升阶");
    }

    /// <summary>
    /// Passes 升阶广告开启 as the callback of the Main_Jumao prompt.
    /// </summary>
    public void 看广告升阶() {
        jumaoObj.GetComponent<Main_Jumao>().奖励窗口写入("喵喵提示: 看广告免除所有费用直接升级！", 升阶广告开启, 41);
    }

    /// <summary>
    /// Base price of the chosen big cat, 0 when none is chosen. A higher price applies when the
    /// target cat's type is below the choice: choice 3 costs 15000000 from a type 1 or 2 cat and
    /// 10000000 otherwise. Choice 1 gives 1000000 either way.
    /// </summary>
    public int 获得升级数量() {
        switch (选择人物) {
            case 1:
                if (目标猫.GetComponent<MaoAward>().type < 选择人物)
                    return 1000000;
                return 1000000;
            case 2:
                if (目标猫.GetComponent<MaoAward>().type < 选择人物)
                    return 5000000;
                return 4500000;
            case 3:
                if (目标猫.GetComponent<MaoAward>().type < 选择人物) {
                    return 15000000;
                }
                return 10000000;
            case 4:
                if (目标猫.GetComponent<MaoAward>().type < 选择人物) {
                    return 30000000;
                }
                return 10000000;
            case 5:
                if (目标猫.GetComponent<MaoAward>().type < 选择人物) {
                    return 50000000;
                }
                return 1000000;
        }
        return 0;
    }

    /// <summary>
    /// Price of a type gap; 更新升阶信息 subtracts it with s true as a discount: gap 1 gives 2000000 and
    /// gap 4 gives 9000000, and a gap of 0 or less gives 0.
    /// </summary>
    public int 获得升级数量(int type, bool s = false) {
        if (type <= 0) {
            return 0;
        }
        switch (type) {
            case 1:
                if (s) {
                    return 2000000;
                }
                return 1000000;
            case 2:
                if (s) {
                    return 3500000;
                }
                return 5000000;
            case 3:
                if (s) {
                    return 6000000;
                }
                return 15000000;
            case 4:
                if (s) {
                    return 9000000;
                }
                return 30000000;
            case 5:
                if (s) {
                    return 15000000;
                }
                return 50000000;
        }
        return 0;
    }

    /// <summary>
    /// Sets 升阶消耗数量 and the names, trait and icons before and after. Price is base price + 500000
    /// per type stepped down − discount for the gap. Type 3 to choice 3: 10000000. Type 5 to choice
    /// 1: 1000000 − 2000000 − 9000000 = −10000000, so food is returned. A cat with 拟态 set always
    /// costs 100000000.
    /// </summary>
    public void 更新升阶信息() {
        int 跨级 = 0;
        if (选择人物 - 目标猫.GetComponent<MaoAward>().type < 0) {
            // 跨级 is non-zero, and then negative, only when the choice is below the cat's type.
            跨级 = 选择人物 - 目标猫.GetComponent<MaoAward>().type;
        }
        升阶消耗数量 = 获得升级数量() + (跨级 * 500000) - 获得升级数量(目标猫.GetComponent<MaoAward>().type - 选择人物, true);
        if (目标猫.GetComponent<MaoMove>().拟态 != 0)
            升阶消耗数量 = 100000000;
        GameObject.Find("前景").transform.Find("选择").transform.Find("数量").GetComponent<Text>().text = 升阶消耗数量.ToString(); 
        // Needs 选择人物 from 1 to 5, which 打开升阶前景 ensures is non-zero.
        GameObject.Find("小猫与大猫").transform.Find("大猫").transform.Find("猫").GetComponent<Image>().sprite = 大猫圆形[选择人物 - 1]; // 更新大猫图标
        // A cat with 拟态 set, as 完成进化 leaves it, shows a big-cat icon and name on the left instead
        // of a small-cat one.
        if (目标猫.GetComponent<MaoMove>().拟态 != 0) {
            GameObject.Find("小猫与大猫").transform.Find("小猫").transform.Find("猫").GetComponent<Image>().sprite = 大猫圆形[目标猫.GetComponent<MaoAward>().type - 1];
            switch (目标猫.GetComponent<MaoAward>().type) {
                case 1:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "伊糸儿";
                    break;
                case 2:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "空娅";
                    break;
                case 3:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "娜莎";
                    break;
                case 4:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "萝莉";
                    break;
                case 5:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "贝丝特";
                    break;
            }
            // The right side shows the chosen big cat's name and trait label; this block is the
            // same in both branches.
            switch (选择人物) {
                case 1:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "伊糸儿";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "秩序";
                    break;
                case 2:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "空娅";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "混沌";
                    break;
                case 3:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "娜莎";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "乐观";
                    break;
                case 4:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "萝莉";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "真理";
                    break;
                case 5:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "贝丝特";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "未知";
                    break;
            }
        }
        else {
            GameObject.Find("小猫与大猫").transform.Find("小猫").transform.Find("猫").GetComponent<Image>().sprite = 小猫圆形[目标猫.GetComponent<MaoAward>().type - 1];
            switch (目标猫.GetComponent<MaoAward>().type) {
                case 1:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "白猫";
                    break;
                case 2:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "黑猫";
                    break;
                case 3:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "蓝猫";
                    break;
                case 4:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "红猫";
                    break;
                case 5:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("小猫").GetComponent<Text>().text = "黄猫";
                    break;
            }
            switch (选择人物) {
                case 1:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "伊糸儿";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "秩序";
                    break;
                case 2:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "空娅";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "混沌";
                    break;
                case 3:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "娜莎";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "乐观";
                    break;
                case 4:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "萝莉";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "真理";
                    break;
                case 5:
                    GameObject.Find("前景").transform.Find("选择").transform.Find("大猫").GetComponent<Text>().text = "贝丝特";
                    GameObject.Find("前景").transform.Find("选择").transform.Find("属性").GetComponent<Text>().text = "未知";
                    break;
            }
        }
    }

    /// <summary>
    /// Callback of each press's effect: moves one tick of |cost| / (选择人物 * 60) food in whole units,
    /// taken from the player for a positive cost and given for a negative one. Cost 15000000 at
    /// choice 3 gives 15000000 / 180 = 83333 per tick.
    /// </summary>
    public void 消耗效果() {
        if (选择人物 == 0) {
            return;
        }
        int 消耗 = (int)Mathf.Abs(升阶消耗数量) / (选择人物 * 60);
        // The last tick clamps 升阶保存数量 to exactly |cost| and moves only the remainder, so the total
        // never exceeds the cost. A negative cost adds food instead of removing it, the remainder
        // being -cost - 升阶保存数量.
        if (升阶保存数量 + 消耗 > Mathf.Abs(升阶消耗数量)) {
            if (升阶消耗数量 < 0) {
                jumaoObj.GetComponent<MaoMoudle>().addFood((-升阶消耗数量 - 升阶保存数量));
            } else {
                jumaoObj.GetComponent<MaoMoudle>().reduceFood((升阶消耗数量 - 升阶保存数量));
            }
            升阶保存数量 = (int)Mathf.Abs(升阶消耗数量);
        } else {
            升阶保存数量 += 消耗;
            if (升阶消耗数量 < 0) {
                jumaoObj.GetComponent<MaoMoudle>().addFood(消耗);
            } else {
                jumaoObj.GetComponent<MaoMoudle>().reduceFood(消耗);
            }
        }
        // Plays the eating sound at most once per 0.12 s, however many ticks arrive.
        if (Time.time - maobuttonbgm > 0) {
            SoundManager.Instance.PlayEffect(SoundName.shiyong);
            maobuttonbgm = Time.time + 0.12f;
        }
    }

    /// <summary>
    /// Callback of each drain step from 关闭升阶: reverses 3.4 ticks at a time, the same factor by
    /// which the drain outruns the presses. Cost 15000000 at choice 3 gives (int)(83333.33 * 3.4) =
    /// 283333 per step; the last step reverses only what is left in 升阶保存数量.
    /// </summary>
    public void 消耗效果1() {
        if (选择人物 == 0) {
            return;
        }
        int 消耗 = (int)(Mathf.Abs(升阶消耗数量) / (选择人物 * 60) * 3.4f);
        // With a negative cost 消耗效果 added food, so reversing removes it; with a positive cost food
        // is given back.
        if (升阶保存数量 - 消耗 <= 0) {
            if (升阶消耗数量 < 0) {
                jumaoObj.GetComponent<MaoMoudle>().reduceFood(升阶保存数量);
            } else {
                jumaoObj.GetComponent<MaoMoudle>().addFood(升阶保存数量);
            }
            升阶保存数量 = 0;
        } else {
            if (升阶消耗数量 < 0) {
                jumaoObj.GetComponent<MaoMoudle>().reduceFood(消耗);
            } else {
                jumaoObj.GetComponent<MaoMoudle>().addFood(消耗);
            }
            升阶保存数量 -= 消耗;
        }
        if (Time.time - maobuttonbgm > 0) {
            SoundManager.Instance.PlayEffect(SoundName.shiyong);
            maobuttonbgm = Time.time + 0.12f;
        }

    }

    /// <summary>
    /// Reverses the whole saved amount at once and zeroes it; 关闭升阶前景 attaches it to an effect when
    /// the stage is closed.
    /// </summary>
    public void 消耗效果2() {
        if (升阶消耗数量 < 0) {
            jumaoObj.GetComponent<MaoMoudle>().reduceFood(升阶保存数量);
        } else {
            jumaoObj.GetComponent<MaoMoudle>().addFood(升阶保存数量);
        }
        升阶保存数量 = 0;
        if (Time.time - maobuttonbgm > 0) {
            SoundManager.Instance.PlayEffect(SoundName.shiyong);
            maobuttonbgm = Time.time + 0.12f;
        }
    }

    /// <summary>
    /// One evolve step: stops any drain, completes once 进化点数 passes 选择人物, refuses when the player
    /// can't pay one tick of a positive cost, and otherwise spawns an effect with 消耗效果 as callback
    /// and adds about 1/60 progress.
    /// </summary>
    public void 确定进化() {
        if (退化中)
            退化中 = false;
        if (进化点数 > 选择人物) { // 如果进化单位数量大于人物
            完成进化();
            return;
        }
        // Only a positive cost is checked, since a refund needs nothing; cost 15000000 at choice 3
        // needs ziyuan of at least 83333.
        if (jumaoObj.GetComponent<Main_Jumao>().mZhi.ziyuan < (long)Mathf.Abs(升阶消耗数量) / (选择人物 * 60) && 升阶消耗数量 > 0) {
            jumaoObj.GetComponent<Main_Jumao>().xieRuTishi("资源不足");
            SoundManager.Instance.PlayEffect(SoundName.feifacaozuo);
            return;
        }
        var 效果 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject); 
        效果.SetActive(true);
        效果.GetComponent<shiyongxiaoguo>().调用 = 消耗效果; // 调用callback function
        效果.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(0f, -1.22f);
        效果.transform.localPosition = new Vector3(效果.GetComponent<shiyongxiaoguo>().statePos.x, 效果.GetComponent<shiyongxiaoguo>().statePos.y);
        // 0.0166666 per step: 60 steps give 0.999996, just under 1, so each segment takes about 60
        // steps.
        进化点数 += 0.0166666f;
        // Each branch fills the segment image named after the current whole step, tops the one
        // before it up to 1, and its 选择人物 >= n check stops progress display at the chosen segment.
        if(进化点数 < 1) {
            GameObject.Find("升级动画").transform.Find("1").GetComponent<Image>().fillAmount = 进化点数;
            // Within the last 0.166666 (about ten steps) of the final segment, that segment
            // already shows full.
            if (进化点数 + 0.166666f > 选择人物) {
                GameObject.Find("升级动画").transform.Find("1").GetComponent<Image>().fillAmount = 1;
            }
            进化段音乐 = 1;
            进化一段();
        }
        else if (进化点数 > 1f && 进化点数 < 2 && 选择人物 >= 2) {
            GameObject.Find("升级动画").transform.Find("2").GetComponent<Image>().fillAmount = 进化点数 - 1f;
            if (GameObject.Find("升级动画").transform.Find("1").GetComponent<Image>().fillAmount < 1 && 进化点数 > 1 ) {
                GameObject.Find("升级动画").transform.Find("1").GetComponent<Image>().fillAmount = 1;
            }
            if (进化点数 + 0.166666f > 选择人物) {
                GameObject.Find("升级动画").transform.Find("2").GetComponent<Image>().fillAmount = 1;
            }
            进化段音乐 = 2;
            进化一段();
        }
        else if (进化点数 > 2f && 进化点数 < 3 && 选择人物 >= 3) {
            GameObject.Find("升级动画").transform.Find("3").GetComponent<Image>().fillAmount = (进化点数 - 2f);
            if (GameObject.Find("升级动画").transform.Find("2").GetComponent<Image>().fillAmount < 1) {
                GameObject.Find("升级动画").transform.Find("2").GetComponent<Image>().fillAmount = 1;
            }
            if (进化点数 + 0.166666f > 选择人物) {
                GameObject.Find("升级动画").transform.Find("3").GetComponent<Image>().fillAmount = 1;
            }
            进化段音乐 = 3;
            进化一段();
        }
        else if (进化点数 > 3f && 进化点数 < 4 && 选择人物 >= 4) {
            GameObject.Find("升级动画").transform.Find("4").GetComponent<Image>().fillAmount = (进化点数 - 3f); 
            if (GameObject.Find("升级动画").transform.Find("3").GetComponent<Image>().fillAmount < 1) {
                GameObject.Find("升级动画").transform.Find("3").GetComponent<Image>().fillAmount = 1;
            }
            if (进化点数 + 0.166666f > 选择人物) {
                GameObject.Find("升级动画").transform.Find("4").GetComponent<Image>().fillAmount = 1;
            }
            进化段音乐 = 4;
            进化一段();
        }
        else if (进化点数 > 4f && 进化点数 < 5 && 选择人物 >= 5) {
            GameObject.Find("升级动画").transform.Find("5").GetComponent<Image>().fillAmount = (进化点数 - 4f); 
            if (GameObject.Find("升级动画").transform.Find("4").GetComponent<Image>().fillAmount < 1) {
                GameObject.Find("升级动画").transform.Find("4").GetComponent<Image>().fillAmount = 1;
            }
            if (进化点数 + 0.166666f > 选择人物) {
                GameObject.Find("升级动画").transform.Find("5").GetComponent<Image>().fillAmount = 1;
            }
            进化段音乐 = 5;
            进化一段();
        }
        // The big-cat icon slides left and the small-cat icon right by 250 / (选择人物 * 60) per step,
        // reaching the ±250 limits about when progress is full; choice 2 moves them about 2.08 per
        // step.
        if (GameObject.Find("小猫与大猫").transform.Find("大猫").transform.localPosition.x > -250f) {
            GameObject.Find("小猫与大猫").transform.Find("大猫").transform.localPosition = new Vector3(
                GameObject.Find("小猫与大猫").transform.Find("大猫").transform.localPosition.x - (250f / (选择人物 * 60f)),
                GameObject.Find("小猫与大猫").transform.Find("大猫").transform.localPosition.y
            );
        }
        if (GameObject.Find("小猫与大猫").transform.Find("小猫").transform.localPosition.x < 250f) {
            GameObject.Find("小猫与大猫").transform.Find("小猫").transform.localPosition = new Vector3(
                GameObject.Find("小猫与大猫").transform.Find("小猫").transform.localPosition.x + (250f / (选择人物 * 60f)),
                GameObject.Find("小猫与大猫").transform.Find("小猫").transform.localPosition.y
            );
        }
    }


    /// <summary>
    /// Only starts the drain; 关闭升阶 then shrinks the fills and 进化点数.
    /// </summary>
    public void 暂停进化() {
        退化中 = true;
    }

    /// <summary>
    /// Starts the drain and clears every segment fill at once.
    /// </summary>
    public void 停止进化() {
        退化中 = true;
        GameObject.Find("升级动画").transform.Find("5").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("升级动画").transform.Find("3").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("升级动画").transform.Find("4").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("升级动画").transform.Find("2").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("升级动画").transform.Find("1").GetComponent<Image>().fillAmount = 0;
    }

    /// <summary>
    /// Ends a successful evolve: zeroes progress and the saved amount, so the food moved stays
    /// spent, plays the card animation with 大猫卡片[选择人物 - 1] and calls upstarMao. The cat it returns
    /// gets 拟态 1, which prices any later upgrade of it at 100000000. 进化退出 closes the card.
    /// </summary>
    public void 完成进化() {
        升阶保存数量 = 0;
        进化点数 = 0;
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("前景").transform.Find("确定进化").gameObject.GetComponent<deepButtonUpstar>().isDown = false;
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("前景").transform.Find("确定进化").gameObject.GetComponent<deepButtonUpstar>().isStart = false;
        GameObject.Find("前景").GetComponent<Animator>().enabled = true;
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("前景").gameObject.SetActive(false);
        GameObject.Find("前景").GetComponent<Animator>().Play("升阶前景动画3");
        GameObject.Find("升级动画").GetComponent<Animator>().enabled = true;
        GameObject.Find("升级动画").GetComponent<Animator>().Play("升阶旋转动画3");
        GameObject.Find("升阶").transform.Find("粒子").gameObject.SetActive(false);
        GameObject.Find("升阶").transform.Find("卡片动画").gameObject.SetActive(true);
        GameObject.Find("卡片动画").GetComponent<Animator>().enabled = true;
        GameObject.Find("卡片动画").GetComponent<Animator>().Play("卡片动画1");
        GameObject.Find("卡片动画").transform.Find("卡片").GetComponent<Image>().sprite = 大猫卡片[选择人物 - 1];
        GameObject.Find("升阶").transform.Find("按钮").transform.Find("前景").gameObject.SetActive(false);
        升阶mask.GetComponent<upstarMask>().开始退出动画();
        GameObject.Find("前景").transform.Find("前景按钮").gameObject.SetActive(false);
        GameObject.Find("动画1").transform.Find("背景").gameObject.SetActive(false);
        GameObject.Find("卡片动画").transform.Find("Button").gameObject.SetActive(true);
        jumaoObj.GetComponent<Main_Jumao>().upstarMao(选择人物, 目标猫).GetComponent<MaoMove>().拟态 = 1;
        GameObject.Find("升级动画").transform.Find("1").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("升级动画").transform.Find("2").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("升级动画").transform.Find("3").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("升级动画").transform.Find("4").GetComponent<Image>().fillAmount = 0;
        GameObject.Find("升级动画").transform.Find("5").GetComponent<Image>().fillAmount = 0;
        SoundManager.Instance.PlayEffect(SoundName.咻一声);
    }

    /// <summary>
    /// Closes the result card, calls 开始所有猫移动 and arms pretime so 关闭升阶 hides the upgrade screen 1 s
    /// later.
    /// </summary>
    public void 进化退出() {
        GameObject.Find("前景").GetComponent<Animator>().enabled = false;
        jumaoObj.GetComponent<Main_Jumao>().开始所有猫移动(true);
        pretime = Time.time;
        GameObject.Find("卡片动画").GetComponent<Animator>().enabled = true;
        GameObject.Find("卡片动画").GetComponent<Animator>().Play("卡片动画2");
        GameObject.Find("卡片动画").transform.Find("Button").gameObject.SetActive(false);
        升阶窗口 = false;
        SoundManager.Instance.PlayEffect(SoundName.铃铃铛铛);
    }

    /// <summary>
    /// Shows a confirmation prompt with 放逐猫咪 as its callback.
    /// </summary>
    public void 是否放逐() {
        jumaoObj.GetComponent<Main_Jumao>().tishichuangkouxieru("是否要丢弃猫咪呢..., 啊~,也是没有办法的事情, 被丢弃的猫咪任然喜欢着您~, 系统喵喵会将她送到森林里, 可以在未来把她接回来的哦！", 放逐猫咪, 41);
    }

    /// <summary>
    /// Closes the upgrade screen, sends the cat to (2.4, 6.63) with kill set and pays 1000 * type *
    /// (星级 + 1) food: a type 3 cat at 星级 2 gives 9000.
    /// </summary>
    public void 放逐猫咪() {
        // 退出升阶 returns early within its first second, but the rest of this method runs regardless.
        退出升阶();
        目标猫.GetComponent<MaoMove>().指定位置 = new Vector3(2.4f, 6.63f);
        目标猫.GetComponent<MaoMove>().指定位置暂停 = true;
        目标猫.GetComponent<MaoMove>().停止移动(true);
        目标猫.GetComponent<MaoMove>().kill = true;
        目标猫.GetComponent<MaoMove>().changeRunState(1);
        jumaoObj.GetComponent<MaoMoudle>().addFood(1000 * (目标猫.GetComponent<MaoAward>().type * (目标猫.GetComponent<MaoMove>().星级 + 1)));
        SoundManager.Instance.PlayEffect(SoundName.逐渐上升2);
    }

    public void 选择人物类型(int type) {
        选择人物 = type;
    }

    /// <summary>
    /// Timed work for every fixed step: three one-shot 1 s timers, the 底板遮罩 fill, the drain while
    /// 退化中 is set and the draw timeline. Each timer requires a positive value and then sets it to
    /// -100, so it fires once per arming.
    /// </summary>
    public void 关闭升阶() {
        // Fires 1 s after 关闭升阶前景: clears all fills through 停止进化, which also starts the drain, then
        // hides 前景.
        if (Time.time - pre前景 > 1f && pre前景 > 0) {
            停止进化();
            pre前景 = -100f;
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("前景").gameObject.SetActive(false);
        }
        // Fires 1 s after 退出升阶 or 进化退出 and deactivates the whole upgrade screen.
        if (Time.time - pretime > 1f && pretime > 0) {
            底板遮罩.gameObject.SetActive(false);
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").gameObject.SetActive(false);
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("前景").gameObject.SetActive(false);
            开启底板 = false;
            pretime = -100f;
            GameObject.Find("升阶").transform.Find("卡片动画").gameObject.SetActive(false);
            GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").gameObject.SetActive(false);
        }
        // Fires 1 s after an upgrade animation began and switches the animators off; the try block
        // absorbs lookup failures when the objects are already inactive.
        if (Time.time - pre动画 > 1f && pre动画 > 0) {
            pre动画 = -100f;
            try {
                if(GameObject.Find("升级动画") != null)
                    GameObject.Find("升级动画").GetComponent<Animator>().enabled = false;
                GameObject.Find("动画1").GetComponent<Animator>().enabled = false;
            }
            catch {
                
            }
            
        }
        // At 0.05 per fixed step the mask goes from 0 to 1 in about 20 steps.
        if (开启底板) {
            if (进入或退出) {
                if (底板遮罩.GetComponent<Image>().fillAmount < 1)
                    底板遮罩.GetComponent<Image>().fillAmount += 0.05f;
            } else {
                if (底板遮罩.GetComponent<Image>().fillAmount > 0) {
                    底板遮罩.GetComponent<Image>().fillAmount -= 0.05f;
                }
            }
        }
        if (退化中) { // 退化
            if (进化点数 > 0f) {
                // 0.05666666 is 3.4 times the step of 确定进化, matching the 3.4 factor in 消耗效果1 and
                // in the icon slide below.
                进化点数 -= 0.05666666f;
            }
            // Each drain step spawns an effect with 消耗效果1 as callback; with no choice there is no
            // price to reverse.
            if (选择人物 != 0) {
                var 效果1 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
                效果1.SetActive(true);
                效果1.GetComponent<shiyongxiaoguo>().调用 = 消耗效果1; // 调用callback function
                效果1.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果1.GetComponent<shiyongxiaoguo>().statePos.x, 效果1.GetComponent<shiyongxiaoguo>().statePos.y);
                效果1.transform.localPosition = new Vector3(0f, -1.22f);
            }
            try {
                if (选择人物 != 0) {
                    if (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶")
                        .transform.Find("升级动画").transform.Find("小猫与大猫").transform.Find("大猫").transform.localPosition.x < 0) {
                        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶")
                            .transform.Find("升级动画").transform.Find("小猫与大猫").transform.Find("大猫")
                            .transform.localPosition = new Vector3(
                                (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶")
                                .transform.Find("升级动画").transform.Find("小猫与大猫").transform.Find("大猫").transform.localPosition.x + (250f / (选择人物 * 60f) * 3.4f)),
                                GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶")
                                .transform.Find("升级动画").transform.Find("小猫与大猫").transform.Find("大猫").transform.localPosition.y);
                    }
                    if (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶")
                        .transform.Find("升级动画").transform.Find("小猫与大猫").transform.Find("小猫").transform.localPosition.x > 0) {
                        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶")
                            .transform.Find("升级动画").transform.Find("小猫与大猫").transform.Find("小猫")
                            .transform.localPosition = new Vector3(
                                (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶")
                                .transform.Find("升级动画").transform.Find("小猫与大猫").transform.Find("小猫").transform.localPosition.x - (250f / (选择人物 * 60f) * 3.4f)),
                                GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶")
                            .transform.Find("升级动画").transform.Find("小猫与大猫").transform.Find("小猫").transform.localPosition.y);
                    }
                }
            } catch { 

            }
            
            // Only the highest non-empty segment shrinks per step, so the bar empties from segment
            // 5 down to 1.
            if (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                .Find("5").GetComponent<Image>().fillAmount > 0) {
                GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                    .Find("5").GetComponent<Image>().fillAmount -= 0.05666666f;
            } else if (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                .Find("4").GetComponent<Image>().fillAmount > 0) {
                GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                    .Find("4").GetComponent<Image>().fillAmount -= 0.05666666f;
            } else if (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                .Find("3").GetComponent<Image>().fillAmount > 0) {
                GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                    .Find("3").GetComponent<Image>().fillAmount -= 0.05666666f;
            } else if (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                .Find("2").GetComponent<Image>().fillAmount > 0) {
                GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                    .Find("2").GetComponent<Image>().fillAmount -= 0.05666666f;
            } else if (GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                .Find("1").GetComponent<Image>().fillAmount > 0) {
                GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                    .Find("1").GetComponent<Image>().fillAmount -= 0.05666666f;
            }
            // The drain stops only when progress, the first segment fill and the saved amount are
            // all at zero.
            if (进化点数 < 0.000001f && GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("升阶").transform.Find("升级动画").transform
                .Find("1").GetComponent<Image>().fillAmount < 0.00001f && 升阶保存数量 <= 0) {
                退化中 = false;
            }
        }
        // Draw timeline: 4 s after 抽奖开始 the reward card plays and the reward is paid, and 2 s
        // later the panel is hidden and the timer disarmed.
        if (pre抽奖 > 0) {
            if (抽奖情况 == 1 && Time.time - pre抽奖 > 4) {
                jumaoObj.GetComponent<Main_Jumao>().开始所有猫移动(true);
                jumaoObj.GetComponent<Main_Jumao>().打开所有猫碰撞();
                抽奖情况 = 2;
                pre抽奖 = Time.time;
                抽奖.GetComponent<Animator>().enabled = true;
                抽奖.GetComponent<Animator>().Play("抽卡出卡2");
                发放奖励();
            } else if (抽奖情况 == 2 && Time.time - pre抽奖 > 2) {
                pre抽奖 = -999;
                抽奖.gameObject.SetActive(false);
            }
        }
    }

    public void 进化一段() {
        if (进化段音乐 == 进化段音乐1)
            return;
        进化段音乐 = 进化段音乐1;

    }

    /// <summary>
    /// Moves each of the five portraits toward its 目标点 at 1000 units per second, skipping those
    /// within 0.02 on x whose y passes the check too.
    /// </summary>
    public void 移动到目标点() {
        for (int i = 0; i < 5; i++) {
            if (Mathf.Abs(人物[i].transform.localPosition.x - 目标点[i].x) > 0.02f ||
                Mathf.Abs(人物[i].transform.localPosition.y) - 目标点[i].y > 0.02f) {
                人物[i].transform.localPosition = Vector3.MoveTowards(人物[i].transform.localPosition, 目标点[i], Time.deltaTime * 1000f);
            }
        }
    }

    /// <summary>
    /// Selects type 0 to 5: the chosen portrait goes to its spot around the centre, every other one
    /// returns to (0, 0), and the particles take the chosen colour. Type 0 sends all five to the
    /// origin and leaves the particle colour as it was.
    /// </summary>
    public void 选择猫(int type) {
        SoundManager.Instance.PlayEffect(SoundName.划过);
        选择人物类型(type);
        // Shows the mask with an empty fill when it is hidden and sets 开启底板, so 关闭升阶 starts
        // animating the fill.
        if (!底板遮罩.gameObject.activeInHierarchy) {
            底板遮罩.gameObject.SetActive(true);
            开启底板 = true;
            底板遮罩.GetComponent<Image>().fillAmount = 0;
        }
        if (type == 1) {
            目标点[0].x = 0;
            目标点[0].y = -340;
            更改粒子颜色(白猫);
        } else {
            目标点[0].x = 0;
            目标点[0].y = 0;
        }
        if (type == 2) {
            目标点[1].x = -309;
            目标点[1].y = 190;
            更改粒子颜色(黑猫);
        } else {
            目标点[1].x = 0;
            目标点[1].y = 0;
        }
        if (type == 3) {
            目标点[2].x = 293;
            目标点[2].y = 200;
            更改粒子颜色(蓝猫);
        } else {
            目标点[2].x = 0;
            目标点[2].y = 0;
        }
        if (type == 4) {
            目标点[3].x = -327;
            目标点[3].y = -148;
            更改粒子颜色(红猫);
        } else {
            目标点[3].x = 0;
            目标点[3].y = 0;
        }
        if (type == 5) {
            目标点[4].x = 327;
            目标点[4].y = -186;
            更改粒子颜色(黄猫);
        } else {
            目标点[4].x = 0;
            目标点[4].y = 0;
        }
    }

    /// <summary>
    /// ParticleSystem.main is a struct, but setting startColor on it writes through to the particle
    /// system.
    /// </summary>
    public void 更改粒子颜色(Color c) {
        var ps = GameObject.Find("升阶").transform.Find("粒子").transform.Find("Particle System").GetComponent<ParticleSystem>().main;
        ps.startColor = new Color(c.r, c.g, c.b, c.a);
    }

    /// <summary>
    /// Opens the draw panel in state 0 with no timer, closes settings, calls 取消所有猫碰撞 and 遣散所有猫, and
    /// shows the remaining daily draws; the panel reference is cached on first use.
    /// </summary>
    public void 打开抽奖界面() {
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").Find("抽奖").gameObject.SetActive(true);
        if (抽奖 == null)
            抽奖 = GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").Find("抽奖").gameObject;
        抽奖情况 = 0;
        pre抽奖 = -999;
        抽奖.transform.Find("底板").gameObject.SetActive(true);
        抽奖.GetComponent<Animator>().enabled = true;
        抽奖.GetComponent<Animator>().Play("抽卡打开动画");
        closeShezhi();
        jumaoObj.GetComponent<Main_Jumao>().取消所有猫碰撞();
        jumaoObj.GetComponent<Main_Jumao>().遣散所有猫();
        抽奖.transform.Find("按钮1").transform.Find("文本").transform.Find("次数").GetComponent<Text>().text = jumaoObj.GetComponent<Main_Jumao>()
            .每日抽奖次数.ToString();
    }

    /// <summary>
    /// Leaving during the reveal (state 1) pays the reward at once and moves to state 2, so the
    /// timer in 关闭升阶 doesn't pay it again; otherwise any held 100000 is refunded and the panel
    /// closes at once.
    /// </summary>
    public void 退出抽奖界面() {
        if (抽奖情况 == 1) {
            抽奖.transform.Find("底板").gameObject.SetActive(false);
            资源扣押 = 0;
            抽奖.GetComponent<Animator>().enabled = true;
            抽奖.GetComponent<Animator>().Play("抽卡出卡2");
            抽奖情况 = 2;
            pre抽奖 = Time.time;
            jumaoObj.GetComponent<Main_Jumao>().开始所有猫移动(true);
            jumaoObj.GetComponent<Main_Jumao>().打开所有猫碰撞();
            发放奖励();
        } else {
            if (资源扣押 > 0) {
                var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
                效果2.SetActive(true);
                效果2.GetComponent<shiyongxiaoguo>().调用 = null; // 调用callback function
                效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
                效果2.transform.localPosition = new Vector3(0f, 0f);
                jumaoObj.GetComponent<MaoMoudle>().addFood(资源扣押);
                资源扣押 = 0;
                SoundManager.Instance.PlayEffect(SoundName.huode);
            }
            if (抽奖 != null)
                抽奖.SetActive(false);
            pre抽奖 = Time.time;
            jumaoObj.GetComponent<Main_Jumao>().打开所有猫碰撞();
            jumaoObj.GetComponent<Main_Jumao>().开始所有猫移动(true);
        }
    }

    /// <summary>
    /// Pays reward 1 to 10 and saves; any other value pays nothing but still saves.
    /// </summary>
    public void 发放奖励() {
        switch (抽奖奖励) {
            case 1:
                奖励1(); 
                break;
            case 2:
                奖励2(); 
                break;
            case 3:
                奖励3(); 
                break;
            case 4:
                奖励4(); 
                break;
            case 5:
                奖励5(); 
                break;
            case 6:
                奖励6(); 
                break;
            case 7:
                奖励7(); 
                break;
            case 8:
                奖励8(); 
                break;
            case 9:
                奖励9(); 
                break;
            case 10:
                奖励10(); 
                break;
        }
        GMObj.saveData();
    }

    /// <summary>
    /// Sets type 6 and the id 抽奖 on ExampleScript before showing the ad.
    /// </summary>
    public void 看广告抽奖() {
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().type = 6;
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().设置ID("抽奖");
        GameObject.Find("Main Camera").GetComponent<ExampleScript>().ShowAd(false);
    }

    public void 是否观看广告抽奖() {
        jumaoObj.GetComponent<Main_Jumao>().tishichuangkouxieru("是否要观看广告后进行抽奖喵~？  至少获得5级以上的奖励哦！！！",看广告抽奖, 41);
    }

    /// <summary>
    /// Paid draw: needs at least one daily draw left and 100000 resources, holds 100000 in 资源扣押,
    /// takes it through reduceFood and starts the card animation; the daily count is not
    /// decremented here.
    /// </summary>
    public void 抽奖花费资源进行() {
        if (jumaoObj.GetComponent<Main_Jumao>().每日抽奖次数 <= 0) {
            jumaoObj.GetComponent<Main_Jumao>().tishichuangkouxieru("今日进入次数已经用完！  是否要观看广告进行抽奖喵~？", 看广告抽奖, 41);
            return;
        }
        if (jumaoObj.GetComponent<Main_Jumao>().mZhi.ziyuan < 100000) {
            jumaoObj.GetComponent<Main_Jumao>().tishichuangkouxieru("资源不足, 是否观看广告获得资源喵~？", jumaoObj.GetComponent<Main_Jumao>().kanguanggao2, 41);
            return;
        }
        SoundManager.Instance.PlayEffect(SoundName.huode);
        资源扣押 = 100000;
        var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
        效果2.SetActive(true);
        效果2.GetComponent<shiyongxiaoguo>().调用 = null; // 调用callback function
        效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(0f, 0f);
        效果2.transform.localPosition = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
        jumaoObj.GetComponent<MaoMoudle>().reduceFood(资源扣押);
        抽奖.GetComponent<Animator>().enabled = true;
        抽奖.GetComponent<Animator>().Play("抽卡卡片动画1");
    
    }

    /// <summary>
    /// Free draw: uses up one daily draw and saves right away, then starts the card animation.
    /// </summary>
    public void 抽奖直接进行() {
        if(jumaoObj.GetComponent<Main_Jumao>().每日抽奖次数 <= 0) {
            jumaoObj.GetComponent<Main_Jumao>().tishichuangkouxieru("今日进入次数已经用完！  是否要观看广告进行抽奖喵~？", 看广告抽奖, 41);
            return;
        }
        jumaoObj.GetComponent<Main_Jumao>().每日抽奖次数--;
        抽奖.GetComponent<Animator>().enabled = true;
        抽奖.GetComponent<Animator>().Play("抽卡卡片动画1");
        GMObj.saveData();
    }

    /// <summary>
    /// Rolls the reward and starts the 4 s reveal timer, only from state 0, so a second call during
    /// the reveal doesn't roll again. Clearing 资源扣押 here means a paid draw is no longer refunded.
    /// </summary>
    public void 抽奖开始(bool 权重增加 = false) {
        抽奖.GetComponent<Animator>().enabled = true;
        抽奖.transform.Find("底板").gameObject.SetActive(false);
        if (抽奖情况 == 0) {
            资源扣押 = 0;
            pre抽奖 = Time.time;
            抽奖情况 = 1;
            抽奖.GetComponent<Animator>().Play("抽卡卡片动画2");
            抽奖权重计算(权重增加);
            GMObj.saveData();
        }
    }

    /// <summary>
    /// Moves straight to state 2 without paying a reward; 关闭升阶 hides the panel 2 s later.
    /// </summary>
    public void 抽奖结束() {
        jumaoObj.GetComponent<Main_Jumao>().打开所有猫碰撞();
        抽奖.transform.Find("底板").gameObject.SetActive(false);
        pre抽奖 = Time.time;
        抽奖情况 = 2;
        资源扣押 = 0;
    }

    /// <summary>
    /// Rolls a weight and maps it to reward 1 to 10. The roll's upper end is 10000 − (4750 −
    /// growUp) + r, so more growth lifts it: growUp 40 and r 100 give 5390, and rolls below that
    /// reach only rewards 1 to 3.
    /// </summary>
    public void 抽奖权重计算(bool 权重增加 = false) {
        int 补充基础范围 = 0;
        int 最大范围 = 10000;
        // The boosted draw raises the floor to 7000. With growUp 40 and r 1999, rolls fall in
        // 7000..7288, so the result is reward 5.
        if (权重增加) {
            补充基础范围 += 7000;
        }
        // Integer Random.Range excludes its upper end, so r runs 100 to 1999 and the roll stays
        // below 最大范围.
        最大范围 = 最大范围 - (4750 - jumaoObj.GetComponent<Main_Jumao>().growUp)  + UnityEngine.Random.Range(100, 2000);
        int 权重 = UnityEngine.Random.Range(补充基础范围, 最大范围);
        // The first draw of the day is fixed at 9600, which lands in reward 9, and clears the
        // flag.
        if(jumaoObj.GetComponent<Main_Jumao>().每日抽奖第一次 == 1) {
            权重 = 9600;
            jumaoObj.GetComponent<Main_Jumao>().每日抽奖第一次 = 0;
        }
        // Each band holds its lower end and excludes its upper end.
        // Each branch also sets the revealed card sprite from 抽奖贴图, indexed by reward minus one,
        // so 抽奖贴图 needs at least 10 entries.
        if (权重 < 3000) {
            抽奖奖励 = 1;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 3000 && 权重 < 4000) {
            抽奖奖励 = 2;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 4000 && 权重 < 6000) {
            抽奖奖励 = 3;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 6000 && 权重 < 7000) {
            抽奖奖励 = 4;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 7000 && 权重 < 8000) {
            抽奖奖励 = 5;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 8000 && 权重 < 8500) {
            抽奖奖励 = 6;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 8500 && 权重 < 9000) {
            抽奖奖励 = 7;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 9000 && 权重 < 9500) {
            抽奖奖励 = 8;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 9500 && 权重 < 9800) {
            抽奖奖励 = 9;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
        if (权重 >= 9800) {
            抽奖奖励 = 10;
            出卡.GetComponent<Image>().sprite = 抽奖贴图[抽奖奖励 - 1];
        }
    }

    /// <summary>
    /// Rewards 1 to 5 and 10 add food, 1000000, 5000000, 10000000, 50000000, 100000000 and
    /// 1000000000 in that order, and spawn a display effect with no callback.
    /// </summary>
    private void 奖励1() {
        jumaoObj.GetComponent<MaoMoudle>().addFood(1000000);
        var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
        效果2.SetActive(true);
        效果2.GetComponent<shiyongxiaoguo>().调用 = null; // 调用callback function
        效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
        效果2.transform.localPosition = new Vector3(0f, 0f);
        SoundManager.Instance.PlayEffect(SoundName.huode);
    }

    private void 奖励2() {
        jumaoObj.GetComponent<MaoMoudle>().addFood(5000000);
        var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
        效果2.SetActive(true);
        效果2.GetComponent<shiyongxiaoguo>().调用 = null; // 调用callback function
        效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
        效果2.transform.localPosition = new Vector3(0f, 0f);
        SoundManager.Instance.PlayEffect(SoundName.huode);
    }

    private void 奖励3() {
        jumaoObj.GetComponent<MaoMoudle>().addFood(10000000);
        var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
        效果2.SetActive(true);
        效果2.GetComponent<shiyongxiaoguo>().调用 = null; // 调用callback function
        效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
        效果2.transform.localPosition = new Vector3(0f, 0f);
        SoundManager.Instance.PlayEffect(SoundName.huode);
    }

    private void 奖励4() {
        jumaoObj.GetComponent<MaoMoudle>().addFood(50000000);
        var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
        效果2.SetActive(true);
        效果2.GetComponent<shiyongxiaoguo>().调用 = null; // 调用callback function
        效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
        效果2.transform.localPosition = new Vector3(0f, 0f);
        SoundManager.Instance.PlayEffect(SoundName.huode);
    }

    private void 奖励5() {
        jumaoObj.GetComponent<MaoMoudle>().addFood(100000000);
        var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
        效果2.SetActive(true);
        效果2.GetComponent<shiyongxiaoguo>().调用 = null; // 调用callback function
        效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
        效果2.transform.localPosition = new Vector3(0f, 0f);
        SoundManager.Instance.PlayEffect(SoundName.huode);
    }

    /// <summary>
    /// Reward 6 creates one type 5 cat with the last argument false; rewards 7 to 9 pass true.
    /// </summary>
    private void 奖励6() {
        jumaoObj.GetComponent<Main_Jumao>().直接new一个猫(5, new Vector3(0f, 0.21f), false);
        SoundManager.Instance.PlayEffect(SoundName.铃铃铛铛2);
    }

    /// <summary>
    /// Two cats at the same spot, types 1 and 2.
    /// </summary>
    private void 奖励7() {
        jumaoObj.GetComponent<Main_Jumao>().直接new一个猫(1, new Vector3(0f, 0.21f), true);
        jumaoObj.GetComponent<Main_Jumao>().直接new一个猫(2, new Vector3(0f, 0.21f), true);
        SoundManager.Instance.PlayEffect(SoundName.铃铃铛铛2);
    }

    /// <summary>
    /// Two cats at the same spot, types 3 and 4.
    /// </summary>
    private void 奖励8() {
        jumaoObj.GetComponent<Main_Jumao>().直接new一个猫(3, new Vector3(0f, 0.21f), true);
        jumaoObj.GetComponent<Main_Jumao>().直接new一个猫(4, new Vector3(0f, 0.21f), true);
        SoundManager.Instance.PlayEffect(SoundName.铃铃铛铛2);
    }

    private void 奖励9() {
        jumaoObj.GetComponent<Main_Jumao>().直接new一个猫(5, new Vector3(0f, 0.21f), true);
        SoundManager.Instance.PlayEffect(SoundName.铃铃铛铛2);
    }

    private void 奖励10() {
        jumaoObj.GetComponent<MaoMoudle>().addFood(1000000000);
        var 效果2 = GameObject.Instantiate(GameObject.Find("Main").transform.Find("食用效果").gameObject);
        效果2.SetActive(true);
        效果2.GetComponent<shiyongxiaoguo>().调用 = null; // 调用callback function
        效果2.GetComponent<shiyongxiaoguo>().mubiao = new Vector3(效果2.GetComponent<shiyongxiaoguo>().statePos.x, 效果2.GetComponent<shiyongxiaoguo>().statePos.y);
        效果2.transform.localPosition = new Vector3(0f, 0f);
        SoundManager.Instance.PlayEffect(SoundName.huode);
    }

}
