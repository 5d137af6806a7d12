/*
 * Every test drives the game through Game's helpers. Launch builds a fresh scene that saves to a
 * temp folder, and Start presses 开始 and waits for loading to end. Calling Start again with
 * Game.Saves reloads from that same folder, so whatever the first session saved must come back.
 * Played reads Engine.Events, which records each played clip with a "♪ " prefix. WriteSave puts a
 * raw MaoXinxi file in place before starting, so the loading rules can be checked against
 * hand-written saves.
 */
using System;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Issue "Build, stand-in engine and start": J1, J2, J3, J18 and the rules of loading.</summary>
public class StartTests
{
    [Fact]
    public void StartScreenRunsTheIntroThenLoadsTheMainScene()
    {
        Game.Launch();
        Game.Do("wait 300");
        // After 300 frames of the intro, exactly seven lizi(Clone) objects sit at the scene root.
        Assert.Equal(7, Engine.Roots.Count(r => r.name == "lizi(Clone)"));
        Game.Do("click 动态");
        // Two clicks on 动态 must leave the static illustration showing and remove the animated one.
        Game.Do("click 动态");
        Assert.False(GameObject.Find("插图"));
        Assert.True(GameObject.Find("静态插图"));

        Game.Do("click 开始");
        Assert.True(GameObject.Find("Main_t") && GameObject.Find("Tanqiu_t"));
        // During loading the music is muted and a loading text is shown; after 200 frames it is
        // back at full volume.
        Assert.Equal(0, SoundManager.Instance.m_ASBGM.volume);
        Assert.NotEqual("", GameObject.Find("加载动画").transform.Find("其他/Text").GetComponent<Text>().text);
        Assert.True(Game.Played("SE/开始") && Game.Played("SE/jiazai"));
        Game.Do("wait 200");
        Assert.False(GameObject.Find("开始"));
        Assert.False(GameObject.Find("newlizi2"));
        Assert.Equal(1, SoundManager.Instance.m_ASBGM.volume);
    }

    [Fact]
    public void ASecondStartBringsBackFoodCatsGrowthFormAndVolume()
    {
        Game.Start();
        Assert.Equal("0", Game.Text("ziyuanshuliang/text"));
        Assert.Equal("0", Game.Text("maoshuliang/text"));
        Assert.Equal("第1天", Game.Text("biaoti/xianshi"));
        // This amount does not fit in an int, so the food value is carried as a long all the way
        // through saving and loading.
        Game.Food(5000000000);
        Game.Do("click jumaoButton");
        Game.Do("click baimao");
        Game.Do("click baimao");
        Game.Do("hold mao0 30");
        Game.Do("hold jumaoshiyong 20");
        Game.Jumao.直接new一个猫(2, new Vector3(0, 0.2f), true);
        Game.Do("set music 0.37");
        // The food is read only after the purchases, so the value compared after the reload
        // already has their costs taken off.
        long food = Game.Moudle.food;

        // Passing the same folder makes the new scene load what the first session wrote.
        Game.Start(Game.Saves);
        Assert.Equal(food, Game.Jumao.mZhi.ziyuan);
        Assert.Equal(food.ToString(), Game.Text("ziyuanshuliang/text"));
        Assert.Equal("3", Game.Text("maoshuliang/text"));
        Assert.Equal(20, Game.Jumao.growUp);
        MaoMove trained = ((Main_Jumao.MaoXinXi)Game.Jumao.baimaoList[0]).obj.GetComponent<MaoMove>();
        Assert.Equal(2, trained.星级);
        Assert.Equal(0.48f, trained.transform.localScale.x, 3);
        Assert.Equal(1, ((Main_Jumao.MaoXinXi)Game.Jumao.heimaoList[0]).obj.GetComponent<MaoMove>().拟态);
        Assert.Equal(0.37f, SoundManager.Instance.m_ASBGM.volume, 4);
        Assert.Equal(0.37f, GameObject.Find("music").GetComponent<Slider>().value, 4);
    }

    [Fact]
    public void ASaveWhoseExpeditionsMixColoursBringsEachCatBackInItsOwn()
    {
        Game.Start();
        Game.Jumao.直接new一个猫(1, Vector3.zero, false);
        Game.Jumao.直接new一个猫(2, Vector3.zero, false);
        Game.Cats[0].GetComponent<MaoMove>().星级 = 1;
        // The expedition list holds a type 2 entry before a type 1 entry; after the reload, each
        // cat must still come back with its own type and star level.
        Game.Gm.chuzhengdemao.Add(new GameMain.CZMaoXinXi { type = 2 });
        Game.Gm.chuzhengdemao.Add(new GameMain.CZMaoXinXi { type = 1 });
        Game.Gm.saveData();

        Game.Start(Game.Saves);
        MaoMove white = ((Main_Jumao.MaoXinXi)Assert.Single(Game.Jumao.baimaoList)).obj.GetComponent<MaoMove>();
        Assert.Equal(1, white.GetComponent<MaoAward>().type);
        Assert.Equal(1, white.星级);
        Assert.Single(Game.Jumao.heimaoList);
    }

    [Fact]
    public void EachSaveWritesBothFilesAsBase64Json()
    {
        Game.Start();
        Game.Food(10000);
        Game.Do("click jumaoButton");
        Game.Do("click baimao");
        string raw = File.ReadAllText(Path.Combine(Game.Saves, "MaoXinxi"));
        // The raw file contains no "{" because it is stored encoded; Saved reads it back and
        // decodes it before the JSON is parsed.
        Assert.DoesNotContain("{", raw);
        JsonData save = JsonMapper.ToObject(Game.Saved("MaoXinxi"));
        Assert.Equal(1, (int)save["baimao"]["len"]);
        // Food was 10000, and buying one white cat leaves 9000, which the save stores as a string.
        Assert.Equal("9000", (string)save["ziyuan"]);
        Assert.Equal(Game.Gm.今天(), (int)JsonMapper.ToObject(Game.Saved("CZMaoXinxi"))["oldDay"]);
    }

    [Fact]
    public void SoundsPlayMusicEffectsAndMeowsByCatCount()
    {
        Game.Launch();
        Assert.True(Game.Played("ME/cirmusic"));
        Game.Do("click 开始");
        Game.Do("wait 200");
        SoundManager.Instance.PlayEffect("huode");
        Assert.True(Game.Played("SE/huode"));
        Game.Food(100000);
        Game.Do("click jumaoButton");
        Game.Do("click baimao");
        // With one cat bought, only the first meow source is open.
        MaoJiao[] meows = GameObject.Find("bg_map").GetComponentsInChildren<MaoJiao>();
        Assert.True(meows[0].isOpen);
        Assert.False(meows[1].isOpen);
        Game.Gm.setMusicValue(0.25f);
        Assert.All(meows, m => Assert.Equal(0.25f, m.GetComponent<AudioSource>().volume));
        Game.Do("wait 500");
        Assert.Contains(Engine.Events, e => e.StartsWith("♪ SE/maojiao"));
    }

    /// <summary>
    /// Launch creates the save folder first, so the file is written there before Start loads from
    /// it.
    /// </summary>
    static void WriteSave(string json)
    {
        Game.Launch();
        JsonConfig.WriteFile("MaoXinxi", json);
        Game.Start(Game.Saves);
    }

    /// <summary>
    /// An empty file and a save without growUp both give the fresh state, even though the second
    /// one carries ziyuan 500 and nitai 2.
    /// </summary>
    [Theory]
    [InlineData("")]
    [InlineData("{\"ziyuan\":\"500\",\"nitai\":2}")]
    public void AMissingSaveOrOneWithoutGrowUpGivesTheFreshState(string json)
    {
        WriteSave(json);
        Assert.Equal(0, Game.Jumao.growUp);
        Assert.Equal(0, Game.Jumao.mZhi.ziyuan);
        Assert.Equal(0, Game.Jumao.拟态);
        Assert.Empty(Game.Cats);
    }

    [Fact]
    public void OfflineHalfHoursUnlockTimedRewards()
    {
        // Minutes counted from DateTime's default value, the same scale the outline field uses.
        int now = (int)(DateTime.Now - default(DateTime)).TotalMinutes;
        // Going offline 95 minutes ago covers three full half-hours (90 minutes), so slot 3 shows
        // and slot 4 stays hidden.
        WriteSave("{\"growUp\":5,\"tishi2\":0,\"outline\":" + (now - 95) + "}");
        Transform slots = GameObject.Find("时限奖励").transform;
        Assert.True(slots.Find("3").gameObject.activeSelf);
        Assert.False(slots.Find("4").gameObject.activeSelf);
    }

    [Fact]
    public void ANewDayRenewsTheDailyCountsAndCutsTheMultiplier()
    {
        int today = (int)(DateTime.Now - default(DateTime)).TotalDays;
        // The last start was three days ago, yet the day total only rises by one, from 5 to 6,
        // while the daily counts are renewed and the multiplier drops from 20 to 6.
        WriteSave("{\"growUp\":1,\"preChushihua\":" + (today - 3) + ",\"allgamesize\":5,\"meirizengsong\":0,\"choujiang\":0,\"choujiang1\":0,\"todayPlay\":2,\"beishu\":20,\"beishutianshu\":" + (today - 3) + "}");
        Assert.Equal(6, Game.Gm.总游戏时间);
        Assert.Equal("第6天", Game.Text("biaoti/xianshi"));
        Assert.Equal(4, Game.Jumao.每日赠送);
        Assert.Equal(3, Game.Jumao.每日抽奖次数);
        Assert.Equal(1, Game.Jumao.每日抽奖第一次);
        Assert.Equal(0, Game.Gm.curCZsize);
        Assert.Equal(6, Game.Jumao.倍数);

        // Here the last start is today, so the totals and the daily gift stay as saved and the
        // multiplier keeps 20.
        WriteSave("{\"growUp\":1,\"preChushihua\":" + today + ",\"allgamesize\":5,\"meirizengsong\":1,\"beishu\":20,\"beishutianshu\":" + (today - 3) + "}");
        Assert.Equal(5, Game.Gm.总游戏时间);
        Assert.Equal(1, Game.Jumao.每日赠送);
        Assert.Equal(20, Game.Jumao.倍数);
    }

    [Fact]
    public void LevelsStartAtTheExperienceTableAndEndAtFifty()
    {
        Game.Start();
        Game.Jumao.growUp = 7;
        // x holds the level and y and z hold the experience range it covers: 7 is still level 1 (2
        // to 8), 8 moves up to level 2 (8 to 18), and a large value stops at 50.
        Assert.Equal(new Vector3(1, 2, 8), Game.Gm.getCurLevel());
        Game.Jumao.growUp = 8;
        Assert.Equal(new Vector3(2, 8, 18), Game.Gm.getCurLevel());
        Game.Jumao.growUp = 5000;
        Assert.Equal(new Vector3(50, 5000, 5000), Game.Gm.getCurLevel());
    }
}
