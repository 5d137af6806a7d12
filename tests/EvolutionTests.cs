/*
 * Plays evolution (升阶), the lottery (抽奖) and the ad offers through clicks, holds and waits, then
 * checks costs, food drain and refund, draws and the cats produced. Evolution opens on a double
 * tap of a full-star cat or through Game.Ui.打开升阶 after Choose places a cat. Picking a tier sets
 * 升阶消耗数量, and holding 确定进化 moves food tick by tick into 升阶保存数量. Lottery draws set 抽奖情况 and 抽奖奖励; a
 * paid stake is held and refunded or kept depending on when the player leaves.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Issue "Evolution, lottery and ads": J16, J17, J11 and the rules of cost, drain and draw.</summary>
public class EvolutionTests
{
    /// <summary>
    /// Reads the _LengthRate value from the material on 遮罩 to follow the wipe.
    /// </summary>
    static float Mask => Game.Canvas("遮罩").GetComponent<upstarMask>().mat.GetFloat("_LengthRate");

    static float Ring(int i) => Game.Canvas("升阶/升级动画/" + i).GetComponent<Image>().fillAmount;

    static bool Shown(string path) => Game.Canvas(path).activeSelf;

    /// <summary>A full-star white cat, trained in the store as a user does, then left alone
    /// for longer than a double tap.</summary>
    static void FullStarWhiteCat()
    {
        Game.Start();
        Game.Food(1000000000);
        Game.Do("click jumaoButton");
        Game.Do("click baimao");
        Game.Do("hold mao0 30");
        Game.Do("click storeBack");
        Game.Do("wait 20");
    }

    /// <summary>The 升阶 screen for a new cat of this colour, with a tier picked and confirmed.</summary>
    static void Choose(int type, bool evolved, int tier)
    {
        Game.Start();
        Game.Food(1000000000);
        Game.Jumao.直接new一个猫(type, new Vector3(0, 0.2f), evolved);
        Game.Ui.打开升阶(Game.Cats[0]);
        Game.Do("click 人物" + tier);
        Game.Do("click 确定");
    }

    /// <summary>Takes an offer: its button, the window that asks, then the ad's frame.</summary>
    static void Accept(string offer, string window)
    {
        Game.Do("click " + offer);
        Game.Do("click " + window);
        Game.Do("wait 2");
    }

    [Fact]
    public void DoubleTappingAFullStarCatOpensEvolutionAndHoldingEvolvesIt()
    {
        FullStarWhiteCat();
        // The first tap alone does not open 升阶; the second, within the double-tap window, does.
        Game.Do("click mao0");
        Assert.False(Shown("升阶"));
        Game.Do("click mao0");
        Assert.True(Shown("升阶"));
        float opening = Mask;
        Game.Do("wait 60");
        float opened = Mask;

        Game.Do("click 人物3");
        Game.Do("click 确定");
        // A white cat at tier 3 costs 15000000.
        Assert.Equal("15000000", Game.Text("升阶/前景/选择/数量"));
        Assert.Equal("白猫", Game.Text("升阶/前景/选择/小猫"));
        Assert.Equal("娜莎", Game.Text("升阶/前景/选择/大猫"));
        long food = Game.Moudle.food;
        // Holding 30 fills ring 1 to between 0.3 and 0.5 and has already taken food.
        Game.Do("hold 确定进化 30");
        Assert.InRange(Ring(1), 0.3f, 0.5f);
        Assert.Contains(Engine.Roots, r => r && r.name == "食用效果(Clone)");
        Assert.True(Game.Moudle.food < food);

        // Holding 400 more completes the evolution: a single type 3 cat in form 1, shown on the
        // card.
        Game.Do("hold 确定进化 400");
        Assert.True(Shown("升阶/卡片动画"));
        GameObject evolved = Assert.Single(Game.Cats);
        Assert.Equal(3, evolved.GetComponent<MaoAward>().type);
        Assert.Equal(1, evolved.GetComponent<MaoMove>().拟态);
        Game.Do("click 卡片动画/Button");
        Assert.True(Shown("升阶"));
        // After the card button, 升阶 stays open for the next 51 waits and then closes, and at least
        // 15000000 has been spent.
        Game.Do("wait 51");
        Assert.False(Shown("升阶"));
        Assert.True(Game.Moudle.food <= food - 15000000);

        // The mask wipes in: _LengthRate falls from 200 toward 7 (4.75 a frame).
        Assert.InRange(opening, 150f, 200f);
        // From 200 at 4.75 a frame, 7 is reached after about 41 frames, so by 60 waits the value
        // rests at 7.
        Assert.Equal(7f, opened);
    }

    [Fact]
    public void TheLotteryRefundsAPaidDrawLeftEarlyAndPaysAFreeDrawsCard()
    {
        Game.Start();
        Game.Food(200000);
        Game.Do("click shezhiButton");
        Game.Do("click choujiang");
        Assert.True(Shown("抽奖"));
        Assert.Equal("3", Game.Text("抽奖/按钮1/文本/次数"));
        // A paid draw holds 100000; leaving before the card is revealed gives it back.
        Game.Do("click 按钮2");
        Assert.Equal(100000, Game.Moudle.food);
        Game.Do("click 退出");
        Assert.Equal(200000, Game.Moudle.food);
        Assert.False(Shown("抽奖"));

        Game.Do("wait 30");
        Game.Do("click shezhiButton");
        Game.Do("click choujiang");
        Game.Do("click 按钮1");
        Game.Do("click 抽奖卡片");
        // A free draw's card sets 抽奖情况 to 1 and rolls 9; 210 waits later it is 2, and a single
        // type 5 evolved cat exists.
        Assert.Equal(1, Game.Ui.抽奖情况);
        Assert.Equal(9, Game.Ui.抽奖奖励);
        Assert.Empty(Game.Cats);
        Game.Do("wait 210");
        Assert.Equal(2, Game.Ui.抽奖情况);
        GameObject cat = Assert.Single(Game.Cats);
        Assert.Equal(5, cat.GetComponent<MaoAward>().type);
        Assert.Equal(1, cat.GetComponent<MaoMove>().拟态);
        int left = Game.Jumao.每日抽奖次数;

        // With no entries left, 按钮1 only shows the used-up message.
        Game.Jumao.每日抽奖次数 = 0;
        Game.Do("click 按钮1");
        Assert.StartsWith("今日进入次数已经用完", Game.Text("tishichuangkou/Text"));
        // One free draw is one of the day's three.
        Assert.Equal(2, left);
    }

    [Fact]
    public void AfterLeavingEvolutionTheCatCanBeDoubleTappedAgain()
    {
        FullStarWhiteCat();
        Game.Do("click mao0");
        Game.Do("click mao0");
        Game.Do("wait 60");
        Game.Do("click 退出");
        Game.Do("wait 60");
        Assert.False(Shown("升阶"));
        Game.Do("click mao0");
        Game.Do("click mao0");
        Assert.True(Shown("升阶"));
    }

    [Fact]
    public void EachAdOfferPaysByItsTypeOnceWatched()
    {
        FullStarWhiteCat();
        Game.Do("click mao0");
        Game.Do("click mao0");
        Game.Do("click 人物2");
        Game.Do("click 确定");
        long food = Game.Moudle.food;
        // The 广告 offer evolves the cat to type 2 at tier 2 without spending food.
        Accept("广告", "奖励窗口");
        Assert.True(Shown("升阶/卡片动画"));
        Assert.Equal(2, Assert.Single(Game.Cats).GetComponent<MaoAward>().type);
        Assert.Equal(food, Game.Moudle.food);
        Game.Do("click 卡片动画/Button");
        Game.Do("wait 60");

        // With 每日赠送 at 0 the gift comes through the ad and pays 100000000. The bell ad sets 停止移动,
        // and beishu sets 倍数 10 with 倍数天数 set to today.
        Game.Jumao.每日赠送 = 0;
        Accept("guanggao", "奖励窗口");
        Assert.Equal(food + 100000000, Game.Moudle.food);
        Assert.Equal("100000000", Game.Text("jiangli/Text"));
        Accept("lingdang", "奖励窗口");
        Assert.Equal(1, Game.Jumao.停止移动);
        Accept("beishu", "奖励窗口");
        Assert.Equal(10, Game.Jumao.倍数);
        Assert.Equal(Game.Gm.今天(), Game.Gm.倍数天数);

        Game.Jumao.growUp = 2000;
        Game.Jumao.每日抽奖第一次 = 0;
        Game.Do("click shezhiButton");
        Game.Do("click choujiang");
        // A boosted draw with growUp 2000 and the day's first draw used rolls 5 to 10.
        Accept("按钮3", "tishichuangkou");
        Assert.Equal(1, Game.Ui.抽奖情况);
        Assert.InRange(Game.Ui.抽奖奖励, 5, 10);
    }

    [Theory]
    [InlineData(1, false, 3, 15000000)]
    [InlineData(3, false, 1, -3500000)]
    [InlineData(2, true, 1, 100000000)]
    public void TheCostIsTheTierPriceLessTheStepRefundAndFlatForAnEvolvedCat(int type, bool evolved, int tier, int cost)
    {
        Choose(type, evolved, tier);
        Assert.Equal(cost, Game.Ui.升阶消耗数量);
        Assert.Equal(cost.ToString(), Game.Text("升阶/前景/选择/数量"));
    }

    [Theory]
    [InlineData(1, 3)]
    [InlineData(3, 1)]
    public void HoldingMovesFoodByTheCostsSignAndAFullDrainGivesBackExactlyWhatWasHeld(int type, int tier)
    {
        Choose(type, false, tier);
        long food = Game.Moudle.food;
        Game.Do("hold 确定进化 40");
        Assert.Equal(Math.Sign(Game.Ui.升阶消耗数量), Math.Sign(food - Game.Moudle.food));
        Game.Do("wait 150");
        Assert.Equal(0, Game.Ui.升阶保存数量);
        Assert.Equal(food, Game.Moudle.food);
    }

    [Theory]
    [InlineData(1, 3)]
    [InlineData(3, 1)]
    public void TheLastTickMovesOnlyTheRemainder(int type, int tier)
    {
        Choose(type, false, tier);
        long food = Game.Moudle.food;
        int cost = Game.Ui.升阶消耗数量;
        // tier * 60 + 3 ticks, for example 183 at tier 3, are enough to move the whole cost. The
        // held amount reaches |cost| exactly, so food ends at food - cost; for a negative cost,
        // food rises by 3500000.
        for (int i = 0; i < tier * 60 + 3; i++)
            Game.Ui.消耗效果();
        Assert.Equal(Math.Abs(cost), Game.Ui.升阶保存数量);
        Assert.Equal(food - cost, Game.Moudle.food);
    }

    [Fact]
    public void TheFirstDrawOfADayRollsNineOnce()
    {
        Game.Start();
        // The day's first draw always rolls 9 and sets 每日抽奖第一次 to 0; the next roll is 1 to 5.
        Game.Ui.抽奖权重计算();
        Assert.Equal(9, Game.Ui.抽奖奖励);
        Assert.Equal(0, Game.Jumao.每日抽奖第一次);
        Game.Ui.抽奖权重计算();
        Assert.InRange(Game.Ui.抽奖奖励, 1, 5);
    }

    [Theory]
    [InlineData(1651, 5)]
    [InlineData(0, 3)]
    public void ABoostedDrawRollsBetweenItsFloorAndCeiling(int growUp, int lowest)
    {
        // The ceiling is 10000 - (4750 - growUp) + 100..1999: from growUp 1651 it is above 7000,
        // so nothing below 5; at 0 it is 5350..7249 and a ceiling below the floor rolls between
        // the two.
        Game.Start();
        Game.Jumao.每日抽奖第一次 = 0;
        Game.Jumao.growUp = growUp;
        // The reward is reset to 0 before each of 2000 boosted draws, so 0 means the draw left it
        // unset. Every other value must be at least the floor, and the floor itself must occur.
        int[] rewards = Enumerable.Range(0, 2000).Select(_ =>
        {
            Game.Ui.抽奖奖励 = 0;
            Game.Ui.抽奖权重计算(true);
            return Game.Ui.抽奖奖励;
        }).ToArray();
        Assert.All(rewards, r => Assert.True(r == 0 || r >= lowest));
        Assert.Contains(lowest, rewards);
    }

    [Fact]
    public void LeavingOnARevealedCardPaysItAtOnceAndKeepsThePaidStake()
    {
        Game.Start();
        Game.Food(200000);
        Game.Do("click shezhiButton");
        Game.Do("click choujiang");
        // Once the card is revealed nothing is held (资源扣押 0). Leaving then pays the card's type 5
        // cat at once and keeps the 100000 stake.
        Game.Do("click 按钮2");
        Game.Do("click 抽奖卡片");
        Assert.Equal(0, Game.Ui.资源扣押);
        Game.Do("click 退出");
        Assert.Equal(2, Game.Ui.抽奖情况);
        Assert.Equal(5, Assert.Single(Game.Cats).GetComponent<MaoAward>().type);
        Assert.Equal(100000, Game.Moudle.food);
    }
}
