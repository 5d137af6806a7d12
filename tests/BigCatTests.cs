/*
 * Drives the game as a user would and checks the big cat (Game.Jumao): feeding and growth, the
 * store and settings panel, popups and their callbacks, the daily gift, level and form changes,
 * gift and bonus sums, and the food guard. Each test begins with Game.Start and then acts through
 * Game.Do strings ("click", "hold", "wait", "set") or by calling Main_Jumao members directly.
 * Results are read back from fields, canvas texts, the MaoXinxi save and the sounds played. The
 * three helpers read canvas objects by path and whether the first cat's collider is enabled.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Issue "Big cat: feeding, store, settings panel, popups, daily gift": J4, J10, J13, J14,
/// J15 and the rules of growth, gifts, bonuses and the food guard.</summary>
public class BigCatTests
{
    static bool Active(string path) => Game.Canvas(path).activeSelf;

    static Vector3 At(string path) => Game.Canvas(path).transform.localPosition;

    /// <summary>
    /// The popup tests read a disabled collider on the first cat as the cats being frozen while a
    /// window is open.
    /// </summary>
    static bool CatTappable => Game.Cats[0].GetComponent<BoxCollider2D>().enabled;

    [Fact]
    public void FeedingSpendsFoodAndGrowsTheCatWithItsBarFlightAndIndicator()
    {
        Game.Start();
        Game.Food(100000);
        // jumaoButton opens the store, and holding jumaoshiyong for 10 feeds the cat ten times,
        // one growUp each, as the next assert shows.
        Game.Do("click jumaoButton");
        Game.Do("hold jumaoshiyong 10");
        Assert.Equal(10, Game.Jumao.growUp);
        // The expected food is 100000 less 10 and less ten times 45, which leaves 99540.
        Assert.Equal(100000 - 10 - 10 * 45, Game.Moudle.food);
        Assert.Equal("Lv+1！", Game.Jumao.tishixinxi.GetComponent<Text>().text);
        GameObject bar = Game.Canvas("经验条(Clone)");
        // Ten growth fills the bar to 0.2; the bar ends hidden but still at full alpha.
        Assert.Equal(0.2f, bar.GetComponent<Image>().fillAmount, 4);
        Assert.Equal(1, bar.GetComponent<CanvasGroup>().alpha);
        Assert.False(bar.activeSelf);
        // Scale follows 0.5 * (1 + growUp / 1500); at growUp 10 that gives 0.50333.
        Assert.Equal(0.5f * (1 + 10 / 1500f), Game.Jumao.transform.localScale.x, 5);
        Assert.True(GameObject.Find("食用效果(Clone)"));
        Assert.True(Game.Played("SE/chidongxi"));
        Assert.Equal("-90", Game.Text("增加提示/Text"));
        // The indicator rises over the next 10 waits; after 50 more both it and the eating effect
        // are gone.
        float y = At("增加提示").y;
        Game.Do("wait 10");
        Assert.True(At("增加提示").y > y);
        Game.Do("wait 50");
        Assert.False(GameObject.Find("食用效果(Clone)"));
        Assert.False(Active("增加提示"));

        // With no food, a feed leaves growUp at 10 and offers the daily gift instead, with all 4
        // still left.
        Game.Food(0);
        Game.Do("click jumaoshiyong");
        Assert.Equal(10, Game.Jumao.growUp);
        Assert.Contains("每日还可以赠送4次", Game.Text("奖励窗口/Text"));
    }

    [Fact]
    public void StoreSlidesItsButtonsInWithPricesAndOutAgain()
    {
        Game.Start();
        // With curCZsize at 2 the chuzheng label reads "3".
        Game.Gm.curCZsize = 2;
        Game.Do("click jumaoButton");
        Game.Do("wait 20");
        // After 20 waits the buttons sit at y -800. Closing the store moves them back to -1200,
        // and then only jumaoButton shows.
        Assert.Equal(new Vector3(-400, -800), At("store/baimao"));
        Assert.Equal(new Vector3(200, -800), At("store/hongmao"));
        Assert.Equal(new Vector3(400, -800), At("store/chuzheng"));
        Assert.True(Active("store/jumaoshiyong") && Active("storeBack"));
        Assert.False(Active("jumaoButton"));
        // Prices come from jsonConfig (consume["1"] and jumao["1"]["jumao"]), so the labels are
        // checked against the config rather than fixed numbers.
        JsonData price = Game.Gm.jsonConfig.consume["1"];
        foreach (string cat in new[] { "baimao", "heimao", "lanmao", "hongmao" })
            Assert.Equal(((int)price[cat]).ToString(), Game.Text("store/" + cat + "/Text"));
        Assert.Equal(((int)Game.Gm.jsonConfig.jumao["1"]["jumao"]).ToString(), Game.Text("store/jumaoshiyong/Text"));
        Assert.Equal("3", Game.Text("store/chuzheng/Text"));

        Game.Do("click storeBack");
        Game.Do("wait 20");
        Assert.Equal(new Vector3(-400, -1200), At("store/baimao"));
        Assert.Equal(new Vector3(400, -1200), At("store/chuzheng"));
        Assert.False(Active("store/jumaoshiyong") || Active("storeBack"));
        Assert.True(Active("jumaoButton"));
    }

    [Fact]
    public void SettingsPanelSlidesOpenWithTheCatsStateAndSavesTheMusic()
    {
        Game.Start();
        // growUp 481 reads as weight "2.344" and level 15 with the level slider at 0.5. pkSize 3
        // unlocks otherGame and shows as its size label.
        Game.Jumao.growUp = 481;
        Game.Gm.pkSize = 3;
        Game.Do("click shezhiButton");
        Game.Do("wait 30");
        // Open, the content sits at y 1550; after shezhiback and 30 more waits it is back at
        // 525.1.
        Assert.Equal(1550f, At("shezhi/Content").y, 0.1f);
        Assert.Equal("2.344", Game.Text("shezhi/Content/tizhong"));
        Assert.Equal("15级", Game.Text("shezhi/Content/level"));
        Assert.Equal(0.5f, Game.Canvas("shezhi/Content/level/exp").GetComponent<Slider>().value, 4);
        Assert.True(Game.Canvas("shezhi/Content/otherGame").GetComponent<otherGameLock>().isOpen);
        Assert.True(Active("shezhi/Content/otherGame/size"));
        Assert.Equal("3", Game.Text("shezhi/Content/otherGame/size"));

        // Music at 0.5 sets the BGM source to 0.5 and effects to 0.4. The save holds both as
        // ten-thousandths, 5000 and 4000.
        Game.Do("set music 0.5");
        Assert.Equal(0.5f, SoundManager.Instance.m_ASBGM.volume);
        Assert.Equal(0.4f, SoundManager.Instance.m_ASEffect.volume, 5);
        JsonData save = JsonMapper.ToObject(Game.Saved("MaoXinxi"));
        Assert.Equal(5000, (int)save["bgm"]);
        Assert.Equal(4000, (int)save["effect"]);

        Game.Do("click shezhiback");
        Game.Do("wait 30");
        Assert.Equal(525.1f, At("shezhi/Content").y, 0.01f);
        Assert.False(Active("shezhiback"));
    }

    [Fact]
    public void PopupsOpenCloseRunTheirCallbacksAndFreezeTheCatsMeanwhile()
    {
        Game.Start();
        Game.Do("click shezhiButton");
        // tishi3 opens the large board with sprite tishipai3; its back button hides itself and
        // plays the board's tishiban_guanbi animator state.
        Game.Do("click tishi3");
        Assert.True(Active("tishiban_da") && Active("tishiban_back"));
        Assert.Equal("tishipai3", Game.Canvas("tishiban_da").GetComponent<Image>().sprite.name);
        Game.Do("click tishiban_back");
        Assert.False(Active("tishiban_back"));
        Assert.Equal("tishiban_guanbi", Game.Canvas("tishiban_da").GetComponent<Animator>().state);
        Game.Do("click guanyu");
        Assert.True(Active("guanyuwomen") && Active("guangyuwomenguanbi"));
        Game.Do("click guangyuwomenguanbi");
        Assert.False(Active("guangyuwomenguanbi"));
        Game.Do("click shezhiback");

        Game.Jumao.直接new一个猫(1, Vector3.zero, false);
        int runs = 0;
        // Opens a tip or reward window whose callback counts runs, checks the cats are frozen
        // while it is up, clicks the given button, and checks they are free again. The body of a
        // window runs the callback; its close button does not.
        void Window(bool tip, string button, int ran)
        {
            if (tip)
                Game.Jumao.tishichuangkouxieru("喵", () => runs++);
            else
                Game.Jumao.奖励窗口写入("喵", () => runs++);
            Assert.Equal("喵", Game.Text((tip ? "tishichuangkou" : "奖励窗口") + "/Text"));
            Assert.False(CatTappable);
            Game.Do("click " + button);
            Assert.True(CatTappable);
            Assert.Equal(ran, runs);
        }
        // Trace: the tip body makes runs 1, the tip close leaves it at 1, the reward body makes 2,
        // and the reward close leaves 2.
        Window(true, "tishichuangkou", 1);
        Window(true, "tishichuangkouguanbi", 1);
        Window(false, "奖励窗口", 2);
        Window(false, "奖励窗口关闭", 2);

        // With 倍数 5 the bonus window shows game time 0.1, extra 5 and total 5.1, and the cats stay
        // frozen until 增益窗口关闭.
        Game.Jumao.倍数 = 5;
        Game.Jumao.计算满星拟态猫();
        Game.Do("click ziyuanshuliang");
        Assert.True(Active("增益窗口关闭"));
        Assert.Equal("0.1", Game.Text("增益窗口/游戏时间"));
        Assert.Equal("5", Game.Text("增益窗口/额外倍数"));
        Assert.Equal("5.1", Game.Text("增益窗口/总倍数"));
        Assert.False(CatTappable);
        Game.Do("click 增益窗口关闭");
        Assert.True(CatTappable);
    }

    [Fact]
    public void DailyGiftPaysFourTimesOutOfFoodThenTheAdIsOffered()
    {
        Game.Start();
        Game.Do("click jumaoButton");
        // Each round sets food to 0, so a white cat cannot be bought and the reward window offers
        // the gift, naming the count left (4, 3, 2, 1).
        for (int left = 4; left > 0; left--)
        {
            Game.Food(0);
            Game.Do("click baimao");
            Assert.Contains("赠送" + left + "次", Game.Text("奖励窗口/Text"));
            Game.Do("click 奖励窗口");
            Assert.Equal(left - 1, Game.Jumao.每日赠送);
            // Each accepted gift pays more than 1000000 food, and the jiangli label shows the new
            // total.
            Assert.True(Game.Moudle.food > 1000000);
            Assert.Equal(Game.Moudle.food.ToString(), Game.Text("jiangli/Text"));
            Game.Do("click jangliguangbi");
            Assert.False(Active("jangliguangbi"));
        }
        // With 每日赠送 at 0 the window reports the shortage instead, and no cat is bought.
        Game.Food(0);
        Game.Do("click baimao");
        Assert.StartsWith("资源不足了喵~", Game.Text("奖励窗口/Text"));
        Assert.Empty(Game.Cats);
    }

    [Theory]
    [InlineData(7, true)]
    [InlineData(8, false)]
    public void AFeedShowsLvUpOnlyWhenItReachesALevelStart(int growUp, bool levelUp)
    {
        Game.Start();
        Game.Food(100000);
        Game.Jumao.growUp = growUp;
        Game.Do("click jumaoButton");
        Game.Do("click jumaoshiyong");
        Assert.Equal(growUp + 1, Game.Jumao.growUp);
        Assert.Equal(levelUp, Game.Jumao.tishixinxi.activeSelf);
        Assert.Equal(levelUp, Game.Played("SE/shengjile"));
    }

    [Fact]
    public void ReachingLevelFiftyMovesTheCatToItsNextForm()
    {
        Game.Start();
        Game.Food(100000);
        // One feed from 4999 reaches 5000, level 50. It moves the cat to form 1 with growUp reset
        // to 0, shows child 形态1 instead of shenti, and saves nitai 1.
        Game.Jumao.growUp = 4999;
        Game.Do("click jumaoButton");
        Game.Do("click jumaoshiyong");
        Assert.Equal("Lv+1！", Game.Jumao.tishixinxi.GetComponent<Text>().text);
        Assert.Equal(1, Game.Jumao.拟态);
        Assert.Equal(0, Game.Jumao.growUp);
        Assert.True(Game.Jumao.transform.Find("形态1").gameObject.activeSelf);
        Assert.False(Game.Jumao.transform.Find("shenti").gameObject.activeSelf);
        Assert.Equal(1, (int)JsonMapper.ToObject(Game.Saved("MaoXinxi"))["nitai"]);
    }

    /// <summary>Big's own level-50 branch: the feed button cannot reach it (longBig returns at
    /// level 50), so Big is called as longBig would. The frame's form check keeps form 3.</summary>
    [Fact]
    public void BigAtLevelFiftyInTheLastFormSaysItIsFullAndStaysInIt()
    {
        Game.Start();
        Game.Food(100000000);
        Game.Jumao.拟态 = 3;
        Game.Jumao.growUp = 5000;
        Game.Jumao.Big();
        Assert.Equal("已经满级了哟~", Game.Jumao.tishixinxi.GetComponent<Text>().text);
        Assert.Equal(3, Game.Jumao.拟态);
        Assert.Equal(5000, Game.Jumao.growUp);
        // Food set at 100000000 is untouched, so the full message costs nothing.
        Assert.Equal(100000000, Game.Moudle.food);
        Game.Do("wait 1");
        Assert.Equal(3, Game.Jumao.拟态);
    }

    [Theory]
    [InlineData(4, 1, 0, 1200000)]
    [InlineData(3, 100, 2, 51000000)]
    [InlineData(2, 30, 1, 11000000)]
    [InlineData(1, 20, 3, 31000000)]
    public void TheGiftGrowsWithGameSizeAndFormAsTheCounterFalls(int counter, int gameSize, int form, long gift)
    {
        Game.Start();
        Game.Gm.gameSize = gameSize;
        Game.Jumao.拟态 = form;
        Game.Jumao.每日赠送 = counter;
        Game.Jumao.赠送奖励();
        Assert.Equal(gift, Game.Moudle.food);
        Assert.Equal(gift.ToString(), Game.Text("jiangli/Text"));
        Assert.Equal(counter - 1, Game.Jumao.每日赠送);
    }

    [Fact]
    public void ALowFrameRateWithFewCatsFreezesTheCapAndGivesTheFullCompensation()
    {
        Game.Start();
        Game.Jumao.直接new一个猫(1, Vector3.zero, false);
        // The fps component is disabled so that m_CurrentFps stays at 20 for all 5400 waits.
        fps counter = GameObject.Find("Main Camera").GetComponent<fps>();
        counter.enabled = false;
        counter.m_CurrentFps = 20;
        Game.Do("wait 5400");
        // One cat at 20 fps leaves 限制数量 at 1 and 系统增益 at 36, and no error events are logged.
        Assert.Equal(1, Game.Jumao.限制数量);
        Assert.Equal(36f, Game.Jumao.系统增益);
        Assert.DoesNotContain(Engine.Events, e => e.StartsWith("error"));
    }

    [Theory]
    [InlineData(4608, 59, 5, 4.8f, 5.9f, 23f)]
    [InlineData(4802, 61, 5, 6f, 6f, 24.3f)]
    [InlineData(4802, 61, 50, 6f, 6f, 66f)]
    public void TheBonusAddsItsPartsWithTheLevelJumpAndTheCaps(int growUp, int days, int extra, float level, float time, float total)
    {
        Game.Start();
        Game.Jumao.直接new一个猫(1, Vector3.zero, false);
        Game.Jumao.直接new一个猫(1, Vector3.zero, false);
        Game.Jumao.直接new一个猫(2, Vector3.zero, true);
        Game.Cats[0].GetComponent<MaoMove>().星级 = 2;
        Game.Cats[2].GetComponent<MaoMove>().星级 = 3;
        Game.Jumao.growUp = growUp;
        Game.Jumao.拟态 = 2;
        Game.Jumao.系统增益 = 3;
        Game.Jumao.倍数 = extra;
        Game.Gm.总游戏时间 = days;
        Game.Jumao.计算满星拟态猫();
        Assert.Equal(0.2f, Game.Jumao.满星猫增益, 4);
        Assert.Equal(0.1f, Game.Jumao.拟态猫增益, 4);
        Assert.Equal(level, Game.Jumao.等级增益, 4);
        Assert.Equal(4f, Game.Jumao.拟态收益);
        Assert.Equal(time, Game.Jumao.时间增益, 4);
        Assert.Equal(total, Game.Jumao.总收益, 3);
    }

    [Theory]
    [InlineData(50000, 10001, false, 50000)]
    [InlineData(49000, 10000, false, 59000)]
    [InlineData(50000, 20000, true, 70000)]
    public void TheGuardRollsBackFoodRaisedPastAddFood(long start, int raise, bool throughAddFood, long food)
    {
        Game.Start();
        Game.Food(start);
        if (throughAddFood)
            Game.Moudle.addFood(raise);
        else
            Game.Moudle.food += raise;
        Game.Do("wait 1");
        Assert.Equal(food, Game.Moudle.food);
    }
}
