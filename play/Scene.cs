/*
 * Build creates the whole object tree in code: a Main Camera root carrying Main_t, whose Canvas
 * holds the UI, and Tanqiu_t, beside separate start, 额外功能, newlizi2 and 广告 roots. Helpers make
 * objects with their components, optionally deactivated, and buttons are wired to closures that
 * call mUIScript, Main_Jumao or startGame. Those closures capture locals that are still null when
 * wired and assigned further down, so each handler reads its target only when invoked. Inspector
 * fields and sprite arrays are filled once the objects they name exist, prefabs go through
 * Engine.MakePrefab, and Main_t and Tanqiu_t are deactivated last, leaving the start screen up.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The host's part of the game: builds in code the scene that the scripts look up by name and
/// path, with their components, inspector values and prefabs, and wires each button to its handler.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Components come from the type list; with a null parent the object is left as a root.
    /// </summary>
    static GameObject Make(string name, Transform parent, params Type[] types)
    {
        var go = new GameObject(name, types);
        if (parent != null)
            go.transform.SetParent(parent);
        return go;
    }

    /// <summary>
    /// Deactivated after it is parented, so children made under it are inactive in the hierarchy
    /// and Program.Find rejects them until something activates this object.
    /// </summary>
    static GameObject Hidden(string name, Transform parent, params Type[] types)
    {
        GameObject go = Make(name, parent, types);
        go.SetActive(false);
        return go;
    }

    static GameObject Button(string name, Transform parent, UnityAction onClick)
    {
        GameObject go = Make(name, parent, typeof(Image), typeof(Button));
        go.GetComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Make(name, parent, typeof(Text)).GetComponent<Text>();
        label.text = text;
        return label;
    }

    static void At(GameObject go, float x, float y) => go.transform.localPosition = new Vector3(x, y);

    /// <summary>
    /// Numbers from 1, e.g. Sprites("tishipai", 5) gives sprites named tishipai1 to tishipai5.
    /// </summary>
    static Sprite[] Sprites(string name, int count) => Enumerable.Range(1, count).Select(i => new Sprite(name + i)).ToArray();

    static AudioClip Clip(string path) => Resources.Load<AudioClip>(path);

    public static void Build()
    {
        // Assigned further down (ui right below, jumao and start later); lambdas built before that
        // still work, since they read these variables only when invoked.
        Main_Jumao jumao = null;
        mUIScript ui = null;
        startGame start = null;

        GameObject camera = Make("Main Camera", null, typeof(Camera), typeof(AudioListener), typeof(ExampleScript), typeof(fps));
        Transform mainT = Make("Main_t", camera.transform).transform;
        Transform main = Make("Main", mainT).transform;
        Transform canvas = Make("Canvas", main, typeof(RectTransform), typeof(CanvasScaler)).transform;

        // Settings panel: its Content slides between y 525.1 (shut) and 1550 (open).
        ui = Make("shezhi", canvas, typeof(mUIScript)).GetComponent<mUIScript>();
        Transform content = Make("Content", ui.transform).transform;
        At(content.gameObject, 0, 525.1f);
        Transform level = Label("level", content).transform;
        Make("exp", level, typeof(Slider));
        Label("tizhong", content);
        Transform otherGame = Make("otherGame", content, typeof(otherGameLock)).transform;
        Make("background", otherGame);
        Label("size", otherGame).gameObject.SetActive(false);
        Transform me = Make("me", content).transform;
        Slider music = Make("music", me, typeof(Slider)).GetComponent<Slider>();
        music.value = 1;
        // The slider starts at 1 and passes each new value to ui.musicValue.
        music.onValueChanged.AddListener(v => ui.musicValue(v));
        for (int i = 1; i <= 5; i++)
        {
            // A copy per pass: C# shares one for-loop variable among closures, so capturing i
            // would make every tishi button pass 6.
            int type = i;
            Button("tishi" + i, content, () => ui.openTishiban(type));
        }
        Button("guanyu", content, () => ui.openGuanyuwomen());
        Button("pinglun", content, () => ui.pinglun());
        GameObject choujiang = Button("choujiang", content, () => ui.打开抽奖界面());
        Hidden("shezhiback", canvas, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => ui.closeShezhi());
        Make("dian2", canvas);
        Button("shezhiButton", canvas, () => ui.openShezhi());
        GameObject tishibanDa = Hidden("tishiban_da", canvas, typeof(Image), typeof(Animator), typeof(Button));
        tishibanDa.GetComponent<Button>().onClick.AddListener(() => ui.closeTishiban());
        Hidden("tishiban_back", canvas, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => ui.closeTishiban());

        // Store: four cat buttons and chuzheng slide in (uiMove), the feed button shows.
        Transform store = Make("store", canvas).transform;
        string[] cats = { "baimao", "heimao", "lanmao", "hongmao" };
        // Parallel to cats by index, so baimao calls getBaimao, heimao getHeimao and so on.
        UnityAction[] buy = { () => ui.getBaimao(), () => ui.getHeimao(), () => ui.getLanmao(), () => ui.getHongmao() };
        for (int i = 0; i < 4; i++)
        {
            GameObject button = Button(cats[i], store, buy[i]);
            // x = -400 + 200i puts the four buttons at -400, -200, 0 and 200, with chuzheng at 400
            // ending the row; each moves from y -1200 to its openPoi at y -800.
            At(button, -400 + 200 * i, -1200);
            button.AddComponent<uiMove>().openPoi = new Vector3(-400 + 200 * i, -800);
            Label("Text", button.transform);
        }
        GameObject feed = Hidden("jumaoshiyong", store, typeof(jumaoshiyong));
        Label("Text", feed.transform);
        Label("Text1", feed.transform, "食用");
        GameObject chuzheng = Button("chuzheng", store, () => jumao.clickBeizi());
        At(chuzheng, 400, -1200);
        chuzheng.AddComponent<uiMove>().openPoi = new Vector3(400, -800);
        Label("Text", chuzheng.transform);
        Button("jumaoButton", canvas, () => ui.openStore());
        Hidden("storeBack", canvas, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => ui.cloceStore());

        // Popups.
        Transform guanyuwomen = Hidden("guanyuwomen", canvas, typeof(Animator)).transform;
        Label("Text", guanyuwomen, "关于我们");
        Hidden("guangyuwomenguanbi", canvas, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => ui.closeGuanyuwomen());
        Label("Text", Hidden("jiangli", canvas, typeof(Animator)).transform);
        Hidden("jangliguangbi", canvas, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => jumao.closeJiangli());
        GameObject tishichuangkou = Hidden("tishichuangkou", canvas, typeof(Animator), typeof(Button));
        tishichuangkou.GetComponent<Button>().onClick.AddListener(() => jumao.tishichuangkoudianji());
        Label("Text", tishichuangkou.transform);
        Hidden("tishichuangkouguanbi", canvas, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => jumao.tishichuangkouguanbi());
        GameObject jiangliWindow = Hidden("奖励窗口", canvas, typeof(Animator), typeof(Button));
        jiangliWindow.GetComponent<Button>().onClick.AddListener(() => jumao.奖励窗口点击());
        Label("Text", jiangliWindow.transform);
        Hidden("奖励窗口关闭", canvas, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => jumao.奖励窗口关闭());
        // Made active, unlike the other popups here, with one label per bonus line; initCloseAnima
        // lists it among the windows whose animators it turns off.
        GameObject zengyi = Make("增益窗口", canvas, typeof(Animator));
        foreach (string bonus in new[] { "满星猫咪", "娘化猫咪", "橘猫等级", "橘猫娘化", "游戏时间", "系统补偿", "总倍数", "额外倍数" })
            Label(bonus, zengyi.transform);
        Hidden("增益窗口关闭", canvas, typeof(Button)).GetComponent<Button>().onClick.AddListener(() => jumao.增益窗口关闭());
        GameObject tishixinxi = Hidden("tishixinxi", canvas, typeof(Text), typeof(Animator));
        GameObject zengjia = Hidden("增加提示", canvas, typeof(tishishangsheng), typeof(CanvasGroup));
        Label("Text", zengjia.transform);
        Hidden("经验条", canvas, typeof(Image), typeof(CanvasGroup));

        // Main screen labels and buttons.
        Transform ziyuan = Button("ziyuanshuliang", canvas, () => jumao.增益窗口打开()).transform;
        Label("text", ziyuan, "0");
        Label("增益", ziyuan);
        // maoshuliang and ziyuanshuliang each hold a label named text, so that name alone is
        // ambiguous; a path such as maoshuliang/text picks one.
        Label("text", Make("maoshuliang", canvas).transform, "0");
        Transform biaoti = Make("biaoti", canvas, typeof(Animator)).transform;
        Label("xianshi", biaoti);
        Label("Text", biaoti);
        Button("lingdang", canvas, () => jumao.停止猫移动功能());
        Button("guanggao", canvas, () => jumao.kanGuanggao());
        Button("beishu", canvas, () => jumao.看广告增加倍数());

        // Evolution screen (升阶); its mask stays active so that the mask is set up before the
        // screen first opens. 前景 comes before 按钮 so that Find("前景") gets the display.
        Transform shengjie = Hidden("升阶", canvas).transform;
        Make("背景", Make("动画1", shengjie, typeof(Animator)).transform).SetActive(false);
        // Under Canvas, not 升阶; its new Material is the one show reads _LengthRate from, and
        // ui.升阶mask points at this object.
        GameObject mask = Make("遮罩", canvas, typeof(upstarMask));
        mask.GetComponent<upstarMask>().mat = new Material();
        GameObject diban = Hidden("底板遮罩", shengjie, typeof(Image));
        GameObject qianjing = Hidden("前景", shengjie, typeof(Animator), typeof(CanvasGroup));
        Hidden("前景按钮", qianjing.transform);
        Transform xuanze = Make("选择", qianjing.transform).transform;
        foreach (string field in new[] { "数量", "小猫", "大猫", "属性" })
            Label(field, xuanze);
        Transform shengji = Hidden("升级动画", shengjie, typeof(Animator)).transform;
        for (int i = 1; i <= 5; i++)
            Make(i.ToString(), shengji, typeof(Image)).GetComponent<Image>().fillAmount = 0;
        Transform xiaomaoDamao = Make("小猫与大猫", shengji).transform;
        // Both children are named 猫, so commands need 大猫/猫 or 小猫/猫 to tell them apart.
        Make("猫", Make("大猫", xiaomaoDamao).transform, typeof(Image));
        Make("猫", Make("小猫", xiaomaoDamao).transform, typeof(Image));
        Transform card = Hidden("卡片动画", shengjie, typeof(Animator)).transform;
        Make("卡片", card, typeof(Image));
        // The card's Button starts inactive; the lottery sound is added to it below through
        // card.Find, which looks it up by name among card's children.
        Button("Button", card, () => ui.进化退出()).SetActive(false);
        Make("Particle System", Hidden("粒子", shengjie).transform, typeof(ParticleSystem));
        Transform buttons = Make("按钮", shengjie).transform;
        Transform pick = Hidden("选择人物", buttons).transform;
        GameObject[] people = new GameObject[5];
        for (int i = 1; i <= 5; i++)
        {
            int type = i;
            // people[i - 1] holds 人物i, so ui.人物[0] is 人物1, whose click passes type 1.
            people[i - 1] = Button("人物" + i, pick, () => ui.选择猫(type));
        }
        Button("确定", pick, () => ui.打开升阶前景());
        // Another 退出 is made under 抽奖 below, so the name needs a path such as 选择人物/退出.
        Button("退出", pick, () => ui.退出升阶());
        Transform front = Hidden("前景", buttons).transform;
        // 确定进化 has no Button component, so a click command on it goes through Press rather than
        // onClick.
        Make("确定进化", front, typeof(Image), typeof(deepButtonUpstar));
        Button("返回", front, () => ui.关闭升阶前景());
        Button("广告", front, () => ui.看广告升阶());
        Button("放逐", front, () => ui.是否放逐());

        // Lottery (抽奖).
        Transform lottery = Hidden("抽奖", canvas, typeof(Animator), typeof(UImusic)).transform;
        // sounds is bound here, so the method groups below hold this UImusic instance.
        UImusic sounds = lottery.GetComponent<UImusic>();
        Make("底板", lottery);
        GameObject free = Button("按钮1", lottery, () => ui.抽奖直接进行());
        Label("次数", Make("文本", free.transform).transform);
        GameObject paid = Button("按钮2", lottery, () => ui.抽奖花费资源进行());
        Button("按钮3", lottery, () => ui.是否观看广告抽奖());
        GameObject draw = Button("抽奖卡片", lottery, () => ui.抽奖开始(false));
        GameObject chuka = Make("出卡", lottery, typeof(Image));
        Button("退出", lottery, () => ui.退出抽奖界面());
        // Each of these buttons gets its sound as a second listener, next to the ui handler it was
        // made with.
        choujiang.GetComponent<Button>().onClick.AddListener(sounds.打开抽奖);
        free.GetComponent<Button>().onClick.AddListener(sounds.确定抽奖);
        paid.GetComponent<Button>().onClick.AddListener(sounds.确定抽奖);
        draw.GetComponent<Button>().onClick.AddListener(sounds.抽奖中);
        card.Find("Button").GetComponent<Button>().onClick.AddListener(sounds.休一声);

        ui.tishipai = Sprites("tishipai", 5);
        ui.升阶mask = mask;
        ui.小猫圆形 = Sprites("小猫圆形", 5);
        ui.大猫圆形 = Sprites("大猫圆形", 5);
        ui.大猫卡片 = Sprites("大猫卡片", 5);
        ui.底板遮罩 = diban;
        ui.人物 = people;
        ui.抽奖贴图 = Sprites("抽奖贴图", 10);
        ui.出卡 = chuka;

        // The big cat with its forms, and the things around it.
        GameObject jumaoObj = Make("jumao", main, typeof(Main_Jumao), typeof(MaoMoudle), typeof(Layout), typeof(SpriteRenderer));
        At(jumaoObj, 0, 0.2f);
        jumaoObj.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        jumao = jumaoObj.GetComponent<Main_Jumao>();
        // Three hidden forms, each with a 图 child holding an animated head; the third form's head
        // is named 橘猫3头 instead of 头.
        Make("头", Make("图", Hidden("形态1", jumaoObj.transform).transform).transform, typeof(Animator));
        Make("头", Make("图", Hidden("形态2", jumaoObj.transform).transform).transform, typeof(Animator));
        Make("橘猫3头", Make("图", Hidden("形态3", jumaoObj.transform).transform).transform, typeof(Animator));
        foreach (string part in new[] { "bone", "shenti", "biaoqing", "putongzui", "小猫", "daoju" })
            Make(part, jumaoObj.transform, typeof(SpriteRenderer));
        Hidden("食用效果", main, typeof(shiyongxiaoguo), typeof(SpriteRenderer)).GetComponent<shiyongxiaoguo>().statePos = new Vector3(-2, 3.5f);
        Transform awards = Make("时限奖励", main).transform;
        for (int i = 1; i <= 20; i++)
        {
            // Each slot has a BoxCollider2D, so a click or hold sends it OnMouse messages instead
            // of pointer calls.
            GameObject slot = Hidden(i.ToString(), awards, typeof(timeOverAward), typeof(BoxCollider2D), typeof(SpriteRenderer));
            // x = -2.2 + 0.22i runs from -1.98 for slot 1 to 2.2 for slot 20; y = -3.5 + (i % 4) *
            // 0.4 cycles, e.g. slot 1 at -3.1 and slot 4 at -3.5.
            At(slot, -2.2f + 0.22f * i, -3.5f + (i % 4) * 0.4f);
            slot.GetComponent<timeOverAward>().size = 100;
        }
        Make("maoguanli", main);
        // MaoMove looks this object up by name as its grass target, the counterpart of its default
        // roadside point (2.2, 3.2).
        At(Make("item_caocong", main, typeof(SpriteRenderer)), -2.2f, 3.2f);

        // GameMain takes its JsonConfig from this same object in initMain.
        GameObject bgMap = Make("bg_map", mainT, typeof(GameMain), typeof(JsonConfig));
        bgMap.GetComponent<GameMain>().dayCZSize = 5;
        // Eleven clips, SE/maojiao0 to SE/maojiao10, shared by all five MaoJiao sources;
        // GameMain.setMusicValue sets the volume of these sources as its children.
        AudioClip[] meows = Enumerable.Range(0, 11).Select(i => Clip("SE/maojiao" + i)).ToArray();
        for (int i = 1; i <= 5; i++)
            Make("maojiao" + i, bgMap.transform, typeof(AudioSource), typeof(MaoJiao)).GetComponent<MaoJiao>().maojiao = meows;

        // Prefab index 0 is type 1, so maoObj[k] makes cats of type k + 1.
        jumao.maoObj = Enumerable.Range(1, 5).Select(CatPrefab).ToArray();
        jumao.shengjilizi = Enumerable.Range(1, 3).Select(i => Engine.MakePrefab(Make("shengjilizi" + i, null, typeof(shengjiMove), typeof(SpriteRenderer)))).ToArray();
        jumao.tishichuangkou = tishichuangkou;
        jumao.tishixinxi = tishixinxi;
        jumao.增益窗口 = zengyi;
        // The field takes the game object of shezhi, not the mUIScript component.
        jumao.mUIscript = ui.gameObject;

        Transform tanqiuT = Make("Tanqiu_t", camera.transform).transform;
        Make("mao", Make("Tanqiu", tanqiuT).transform, typeof(shooterSystem));

        // Start screen.
        GameObject startObj = Make("start", null, typeof(startGame), typeof(AudioSource));
        startObj.GetComponent<AudioSource>().clip = Clip("SE/jiazaijinru");
        start = startObj.GetComponent<startGame>();
        Transform canvass = Make("Canvass", startObj.transform, typeof(CanvasScaler)).transform;
        Transform loading = Make("加载动画", canvass, typeof(Animator)).transform;
        Make("Image", loading, typeof(Image));
        Label("Text", Make("其他", loading).transform);
        Make("biaoti", canvass, typeof(Animator));
        Make("Image (1)", Make("GameObject", canvass, typeof(Animator)).transform, typeof(Animator));
        Transform zhuyao = Make("zhuyao", canvass, typeof(Image)).transform;
        GameObject kaishi = Button("开始", canvass, () => start.startGames());
        // 开始 gets its own AudioSource on top of the one on start, each with its own clip.
        kaishi.AddComponent<AudioSource>().clip = Clip("SE/开始");
        Button("动态", canvass, () => start.关闭或开启动态());
        Make("其他", canvass);
        GameObject chatu = Make("插图", startObj.transform, typeof(Animator), typeof(SpriteRenderer));
        Hidden("静态插图", startObj.transform, typeof(SpriteRenderer));
        start.beijing = Make("beijing", zhuyao, typeof(Image));
        start.button = kaishi;
        start.chibang1 = Make("chibang1", zhuyao, typeof(Image));
        start.chibang2 = Make("chibang2", zhuyao, typeof(Image));
        start.zi = Make("zi", zhuyao, typeof(Text));
        start.startimage = chatu.GetComponent<SpriteRenderer>();
        start.插图1 = chatu;
        // Six numbered loading sprites, 加载插图1 to 加载插图6.
        start.加载插图 = Sprites("加载插图", 6);

        Make("额外功能", null, typeof(CanvasScaler));
        Make("newlizi2", null, typeof(newLizi)).GetComponent<newLizi>().lizi = Engine.MakePrefab(Make("lizi", null, typeof(SpriteRenderer)));
        Transform ads = Make("广告", null).transform;
        // Eleven children named 1 to 11, each with an Example, whose LoadRewardAd passes its
        // object's name, "1" to "11", to RewardedAds.Load.
        for (int i = 1; i <= 11; i++)
            Make(i.ToString(), ads, typeof(Example));

        // Switched off only after the whole tree under them is built and wired; everything beneath
        // stays inactive, so Program rejects those names until one is activated.
        mainT.gameObject.SetActive(false);
        tanqiuT.gameObject.SetActive(false);
    }

    /// <summary>A small cat of type 1..5 (white, grey, blue, red, yellow) with the items it
    /// brings home.</summary>
    static GameObject CatPrefab(int type)
    {
        GameObject cat = Make("mao", null, typeof(MaoMove), typeof(MaoAward), typeof(maoButton), typeof(BoxCollider2D), typeof(Animator), typeof(SpriteRenderer));
        cat.transform.localScale = new Vector3(0.4f, 0.4f, 1);
        MaoAward award = cat.GetComponent<MaoAward>();
        award.type = type;
        award.daoju = Make("daoju", cat.transform);
        foreach (string item in new[] { "rou", "xiangchang", "yu", "baoxiang", "zuanshi" })
            Hidden(item, award.daoju.transform, typeof(ItemMove), typeof(SpriteRenderer));
        // Besides the five named items, daoju holds three hidden 拟态道具 objects collected into the
        // 拟态道具 array.
        award.拟态道具 = Enumerable.Range(1, 3).Select(i => Hidden("拟态道具" + i, award.daoju.transform, typeof(ItemMove), typeof(SpriteRenderer))).ToArray();
        award.biaoqing = Make("biaoqing", cat.transform, typeof(SpriteRenderer));
        // biaoqing starts on a sprite named putong, and chili is kept as a separate sprite field.
        award.biaoqing.GetComponent<SpriteRenderer>().sprite = new Sprite("putong");
        award.chili = new Sprite("chili");
        // The built cat is a root, as Make got a null parent, when it goes to Engine.MakePrefab.
        return Engine.MakePrefab(cat);
    }
}
