/*
 * Drives the title screen and the loading overlay that runs before and after it. Start sizes the
 * camera and canvas scalers to the screen height. Whenever 开始 is true, FixedUpdate begins a
 * loading phase for 场景: it mutes audio and shows 加载动画, then after 3.5 seconds restores the volume
 * and starts music or the 插图 animation. startGames switches to scene 2 and also arms a second
 * 3.5-second timer that hides the start screen objects.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class startGame : MonoBehaviour {

	/// <summary>
	/// Set by startGames. While it is true, FixedUpdate waits until 3.5 seconds after closeTime,
	/// hides the start screen objects once and then clears it.
	/// </summary>
	bool isClose;
	float closeTime;

	public GameObject beijing;
	public GameObject button;
	public GameObject chibang1;
	public GameObject chibang2;
	public SpriteRenderer startimage;
	public GameObject zi;
	public Image bejing1;
	public Image button1;
	public Image chibang11;
	public Image chibang22;
	public Text zi1;

	public GameObject 插图1;
	public Vector3 光照2;
	public bool 动态;
	public float 动态切换停止时间;
	public Sprite[] 加载插图;
	public int 场景; //1开始 2加载
	/// <summary>
	/// Holds the volume saved when a loading phase mutes audio, and written back when the phase
	/// ends. Scene 1 reads it from this object's AudioSource, scene 2 from the BGM source.
	/// </summary>
	private float 保存音量;
	/// <summary>
	/// Holds the start time of the current loading phase. It is set to -100 when the phase ends, so
	/// the pretime &gt;= -1 test stops the restore branch from running again.
	/// </summary>
	float pretime;
	public bool 开始;
	AudioClip 保留音乐;

	// Use this for initialization
	void Start () {
		isClose = false;
		bejing1 = beijing.GetComponent<Image>();
		button1 = button.GetComponent<Image>();
		chibang11 = chibang1.GetComponent<Image>();
		chibang22 = chibang2.GetComponent<Image>();
		zi1 = zi.GetComponent<Text>();
		光照2 = new Vector3 (659, 1327, 0);
		动态 = true;
		场景 = 1;
		开始 = true;
		if (SoundManager.Instance.m_ASBGM == null)
		{
			SoundManager.Instance.Init();
		}
        if (Screen.height >= 1920)
        {
            // Past 1920 pixels of height the camera size grows linearly: a height of 2400 gives 5
            // + 480 × 0.0019545 ≈ 5.94.
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 5 + (Screen.height - 1920) * 0.0019545f;
        }
        else
        {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = 5f;
        }
        // These three blocks are not exclusive, and the last one that matches wins: a 2400-pixel
        // screen ends at 0.375. Heights from 1920 to 2100 keep the scalers' existing setting.
        if (Screen.height < 1920)
        {
            GameObject.Find("Main Camera").transform.Find("Main_t").
            transform.Find("Main").transform.Find("Canvas").GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
            GameObject.Find("start").transform.Find("Canvass").GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
            GameObject.Find("额外功能").GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
        }
        if (Screen.height > 2100)
        {
            GameObject.Find("Main Camera").transform.Find("Main_t").
            transform.Find("Main").transform.Find("Canvas").GetComponent<CanvasScaler>().matchWidthOrHeight = 0.6f;
            GameObject.Find("start").transform.Find("Canvass").GetComponent<CanvasScaler>().matchWidthOrHeight = 0.6f;
            GameObject.Find("额外功能").GetComponent<CanvasScaler>().matchWidthOrHeight = 0.6f;
        }
        if (Screen.height > 2280)
        {
            GameObject.Find("Main Camera").transform.Find("Main_t").
            transform.Find("Main").transform.Find("Canvas").GetComponent<CanvasScaler>().matchWidthOrHeight = 0.375f;
            GameObject.Find("start").transform.Find("Canvass").GetComponent<CanvasScaler>().matchWidthOrHeight = 0.375f;
            GameObject.Find("额外功能").GetComponent<CanvasScaler>().matchWidthOrHeight = 0.375f;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Each tick runs three independent steps: begin a requested loading phase, end it after 3.5
	/// seconds, and close the start screen after 3.5 seconds.
	/// </summary>
	void FixedUpdate() {
		if (SoundManager.Instance.m_ASBGM == null)
		{
			SoundManager.Instance.Init();
		}
		if (开始) {
			if (场景 == 1) {
				打开加载插图 (false);
				GameObject.Find ("加载动画").GetComponent<Animator>().enabled = true;
				GameObject.Find ("加载动画").GetComponent<Animator>().Play("加载界面1");

				保存音量 = this.gameObject.GetComponent<AudioSource> ().volume;
				this.gameObject.GetComponent<AudioSource> ().volume = 0;
			} else {
				GameObject.Find ("加载动画").GetComponent<Animator>().enabled = true;
				GameObject.Find ("加载动画").GetComponent<Animator>().Play("加载界面2");
				打开加载插图 (true);
				// Scene 2 saves the BGM volume before muting BGM, effects and this object's
				// source. It then plays the jiazai effect and sets the GameMain music value to 0.
				保存音量 = SoundManager.Instance.m_ASBGM.volume;
				SoundManager.Instance.m_ASBGM.volume = 0;
				SoundManager.Instance.m_ASEffect.volume = 0;
				this.gameObject.GetComponent<AudioSource> ().volume = 0;
				SoundManager.Instance.PlayEffect(SoundName.jiazai, 1f);
				GameObject.Find ("Main Camera").transform.Find ("Main_t").
				transform.Find ("bg_map").GetComponent<GameMain> ().setMusicValue (0);
			}
			开始 = false;
			pretime = Time.time;
		}
		// Ends the loading phase by playing 加载界面. Both SoundManager sources get the one saved BGM
		// volume back, so in scene 2 the effect source takes the BGM's former volume.
		if (Time.time - pretime > 3.5f && pretime >= -1) {
			pretime = -100;
			GameObject.Find ("Canvass").transform.Find ("加载动画").GetComponent<Animator>().enabled = true;
			GameObject.Find ("Canvass").transform.Find ("加载动画").GetComponent<Animator>().Play("加载界面");
			if (场景 == 1) {
				this.gameObject.GetComponent<AudioSource> ().Play ();
				this.gameObject.GetComponent<AudioSource>().volume = 保存音量;
				GameObject.Find ("start").transform.Find ("插图").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("start").transform.Find ("插图").GetComponent<Animator> ().Play ("人物落地");
			} else {
				SoundManager.Instance.m_ASBGM.volume = 保存音量;
				SoundManager.Instance.m_ASBGM.Play();
				SoundManager.Instance.m_ASEffect.volume = 保存音量;
				SoundManager.Instance.m_ASEffect.Play();
				GameObject.Find ("Main Camera").transform.Find ("Main_t").
				transform.Find ("bg_map").GetComponent<GameMain> ().setMusicValue (保存音量);
			}
		}
		// This timer runs alongside the scene 2 loading phase, because startGames sets closeTime
		// and 开始 together.
		if (isClose && Time.time - closeTime >= 3.5) {
			GameObject.Find("开始").gameObject.SetActive(false);
			GameObject.Find("动态").gameObject.SetActive(false);
			// GameObject.Find returns null for missing or inactive objects, and Transform.Find
			// returns null for missing children. Each try/catch lets the later objects still be
			// hidden when one lookup fails. 开始 and 动态 above have no guard, so they must be present
			// and active.
			try {
				GameObject.Find ("Canvass").transform.Find ("加载动画").gameObject.SetActive (false);
			} catch {
			}
			isClose = false;
			try {
				GameObject.Find ("Canvass").transform.Find ("biaoti").gameObject.SetActive (false);
			} catch {
			}
			try {
				GameObject.Find ("start").transform.Find ("插图").gameObject.SetActive (false);
			}catch{
			}
			try{
				GameObject.Find("其他").gameObject.SetActive(false);
			}catch{
			}
			try {
				GameObject.Find ("Canvass").transform.Find ("zhuyao").gameObject.SetActive (false);
			} catch {
			}
			this.gameObject.GetComponent<AudioSource>().volume -= 1;
		}
	}

	/// <summary>
	/// Fills the overlay. Scene 1 shows 加载插图[5] untinted. Scene 2 shows a random one of the first
	/// five sprites tinted grey (168/255 ≈ 0.66) and a random hint. 提示 decides whether the 其他 hint
	/// panel is visible.
	/// </summary>
	public void 打开加载插图(bool 提示) {
		// Transform.Find also finds inactive children, so this lookup works while the overlay is
		// hidden. The later GameObject.Find("加载动画") calls only succeed once it is active.
		GameObject.Find ("Canvass").transform.Find ("加载动画").gameObject.SetActive (true);
		if (场景 == 1) {
			Color _c = new Color (255, 255, 255);
			GameObject.Find ("加载动画").transform.Find ("Image").GetComponent<Image> ().color = _c;
			// 加载插图 needs at least six sprites, because index 5 is used here and 0 to 4 in scene 2.
			GameObject.Find ("加载动画").transform.Find ("Image").GetComponent<Image> ().sprite = 加载插图 [5];
		} else {
			Color _c = new Color (168 / 255f, 168 / 255f, 168 / 255f);
			GameObject.Find ("加载动画").transform.Find ("Image").GetComponent<Image> ().color = _c;
			// The integer Range excludes its upper bound, so 插图序号 is 0 to 4, and each case picks
			// the sprite with the same index.
			int 插图序号 = UnityEngine.Random.Range (0, 5);
			switch (插图序号) {
			case 0:
				GameObject.Find ("加载动画").transform.Find ("Image").GetComponent<Image> ().sprite = 加载插图 [0];
				break;
			case 1:
				GameObject.Find ("加载动画").transform.Find ("Image").GetComponent<Image> ().sprite = 加载插图 [1];
				break;
			case 2:
				GameObject.Find ("加载动画").transform.Find ("Image").GetComponent<Image> ().sprite = 加载插图 [2];
				break;
			case 3:
				GameObject.Find ("加载动画").transform.Find ("Image").GetComponent<Image> ().sprite = 加载插图 [3];
				break;
			case 4:
				GameObject.Find ("加载动画").transform.Find ("Image").GetComponent<Image> ().sprite = 加载插图 [4];
				break;
			}
			// Range(0, 11) gives 0 to 10, one value per case. Cases 0 and 6 write the same text,
			// so that hint shows with a chance of 2/11.
			switch (UnityEngine.Random.Range (0, 11)) {
			case 0:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="双击满星的猫咪,进入进化界面, 消耗一些资源可以进化成猫娘哦~";
				break;
			case 1:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="需要多次点击的地方, 都可以长按哦~";
				break;
			case 2:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="没有关闭按钮哦, 任何面板都可以点击空白处关闭~";
				break;
			case 3:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="多升级小猫咪和橘猫哟, 可以增加获取资源的倍数~";
				break;
			case 4:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="在左上角的草堆或右上角的路旁, 会有猫咪们带回家物品哟~";
				break;
			case 5:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="离线时间每超过一段时间, 会有大量物品被猫咪们带回家哦~, 铲屎官来的时候请尽快带走哟, 不然就会被猫咪们吃掉";
				break;
			case 6:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="双击满星的猫咪,进入进化界面, 消耗一些资源可以进化成猫娘哦~";
				break;
			case 7:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="橘猫可以进化成3种形态哦~";
				break;
			case 8:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="进化后的猫咪也可以再次进化, 不过会增加消耗哦~";
				break;
			case 9:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="天数可以增加资源获取的倍数, 同时在毛线球游戏里, 会增加目标资源数量哦~";
				break;
			case 10:
				GameObject.Find ("加载动画").transform.Find ("其他").transform.
				Find ("Text").GetComponent<Text>().text="毛线球小游戏可以在设置界面里点击PK进行60秒的双人PK哟, 获取的资源也是普通模式的N倍哟~";
				break;
			}
		}
		// In scene 2 the hint text is written even when 提示 is false. It only becomes visible when
		// 提示 is true.
		if (提示) {
			GameObject.Find ("加载动画").transform.Find 
			("其他").gameObject.SetActive (true);
		} else {
			GameObject.Find ("加载动画").transform.Find 
			("其他").gameObject.SetActive (false);
		}

	}

	/// <summary>
	/// Start button handler. It plays the button's sound, disables both buttons so they cannot fire
	/// twice, shows Main_t and Tanqiu_t, and plays the title and light animations.
	/// </summary>
	public void startGames() {

		GameObject.Find("开始").GetComponent<AudioSource>().Play();
		GameObject.Find("开始").GetComponent<Button>().enabled = false;
		GameObject.Find("动态").GetComponent<Button>().enabled = false;
		try {
			if (!GameObject.Find ("Main Camera").transform.Find ("Main_t").gameObject.active) {
				GameObject.Find ("Main Camera").transform.Find ("Main_t").gameObject.SetActive (true);
			}
		} catch {
		}
		GameObject.Find ("Main Camera").transform.Find ("Tanqiu_t").gameObject.SetActive (true);
		closeTime = Time.time;
		isClose = true;
		GameObject.Find("biaoti").GetComponent<Animator>().Play("biaotichuxian1");
		GameObject.Find("Canvass").transform.Find("GameObject").transform.
		Find("Image (1)").GetComponent<Animator>().Play("guangzhaozhuan1");
		GameObject.Find("Canvass").transform.Find("GameObject").
		GetComponent<Animator>().Play("guangzhaozhuan2");
		// Setting 场景 to 2 together with 开始 makes the next FixedUpdate run the scene 2 loading
		// phase.
		场景 = 2;
		开始 = true;
		// newlizi2 must exist and be active here, or the .gameObject access throws.
		Destroy (GameObject.Find ("newlizi2").gameObject);
	}

	/// <summary>
	/// Toggles between the animated 插图 and the 静态插图 still. A call less than 5 seconds after the
	/// last accepted one returns without changing anything.
	/// </summary>
	public void 关闭或开启动态() {
		if (Time.time - 动态切换停止时间 > 5) {
			动态切换停止时间 = Time.time;
		} else {
			return;
		}
		if (动态) {
			// GameObject.Find works here because 插图 is active in dynamic mode. The way back uses
			// Transform.Find because by then 插图 is inactive.
			GameObject.Find ("插图").SetActive (false);
			GameObject.Find ("start").transform.Find ("静态插图").gameObject.SetActive (true);
			动态 = false;
		} else {
			GameObject.Find ("start").transform.Find ("插图").gameObject.SetActive (true);
			GameObject.Find ("start").transform.Find ("静态插图").gameObject.SetActive (false);
			动态 = true;
		}

	}

	/// <summary>
	/// Fades the start screen by one step. Each call lowers the alpha of six graphics and this
	/// object's volume by 0.015, so fading from 1 to 0 takes about 67 calls. It relies on the
	/// references cached in Start.
	/// </summary>
	public void startCloseStartWindow() {

		Color _color = new Color (bejing1.color.r, bejing1.color.g, bejing1.color.b, bejing1.color.a);
		_color.a -= 0.015f;
		bejing1.color = new Color (_color.r, _color.g, _color.b, _color.a);

		_color = new Color (button1.color.r, button1.color.g, button1.color.b, button1.color.a);
		_color.a -= 0.015f;
		button1.color = new Color (_color.r, _color.g, _color.b, _color.a);

		_color = new Color (chibang11.color.r, chibang11.color.g, chibang11.color.b, chibang11.color.a);
		_color.a -= 0.015f;
		chibang11.color = new Color (_color.r, _color.g, _color.b, _color.a);

		_color = new Color (chibang22.color.r, chibang22.color.g, chibang22.color.b, chibang22.color.a);
		_color.a -= 0.015f;
		chibang22.color = new Color (_color.r, _color.g, _color.b, _color.a);

		_color = new Color (zi1.color.r, zi1.color.g, zi1.color.b, zi1.color.a);
		_color.a -= 0.015f;
		zi1.color = new Color (_color.r, _color.g, _color.b, _color.a);

		_color = new Color (startimage.color.r, startimage.color.g, startimage.color.b, startimage.color.a);
		_color.a -= 0.015f;
		startimage.color = new Color (_color.r, _color.g, _color.b, _color.a);
		this.gameObject.GetComponent<AudioSource>().volume -= 0.015f;

	}

}
