/*
 * Plays the small cats through the store and the scene: buying, merging full-star cats into the
 * next colour, training by tap and hold, item fetching, timed rewards, the bell, exile and the
 * yellow swap. Buy sets up a game by clicking baimao in the store, and New places cats directly
 * with given stars. Counts packs the five colour y counts and list lengths so that merge and
 * removal asserts compare all ten at once. Cats are reached by their scene names mao0, mao1 and so
 * on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Issue "Cats: buy, merge, train, items home, timed rewards, bell": J5..J9, J12 and the
/// rules they rest on.</summary>
public class CatTests
{
    static GameObject Cat(int i) => GameObject.Find("mao" + i);

    static MaoMove Move(int i) => Cat(i).GetComponent<MaoMove>();

    /// <summary>Starts with food and buys white cats in the store, as a user does.</summary>
    static void Buy(long food, int cats)
    {
        Game.Start();
        Game.Food(food);
        Game.Do("click jumaoButton");
        for (int i = 0; i < cats; i++)
            Game.Do("click baimao");
    }

    /// <summary>A cat of a type (1..5) put in the scene as a load does, with its stars.</summary>
    static MaoMove New(int type, int stars, bool nitai = false)
    {
        Game.Jumao.直接new一个猫(type, new Vector3(0, 0.2f), nitai);
        MaoMove cat = Game.Cats.Last().GetComponent<MaoMove>();
        cat.星级 = stars;
        return cat;
    }

    /// <summary>The five colour counts (y) and list lengths, white to yellow.</summary>
    static float[] Counts()
    {
        // Order is white, grey (heimao), blue, red, yellow: five y counts, then the five list
        // lengths.
        Main_Jumao j = Game.Jumao;
        return new[] { j.baimao.y, j.heimao.y, j.lanmao.y, j.hongmao.y, j.huangmao.y,
            j.baimaoList.Count, j.heimaoList.Count, j.lanmaoList.Count, j.hongmaoList.Count, j.huangmaoList.Count };
    }

    [Fact]
    public void BuyingAWhiteCatTakesItsPriceAndAddsACatThatWalks()
    {
        // A white cat costs 1000: 10000 becomes 9000, and two more purchases leave 6000 and three
        // cats.
        Buy(10000, 1);
        Assert.Equal(9000, Game.Moudle.food);
        Assert.Equal("9000", Game.Text("ziyuanshuliang/text"));
        Assert.Equal("1", Game.Text("maoshuliang/text"));
        Assert.True(Game.Played("SE/goumai"));
        // Over 50 waits the new cat moves away from where it was placed.
        Vector3 at = Cat(0).transform.position;
        Game.Do("wait 50");
        Assert.NotEqual(at, Cat(0).transform.position);

        Game.Do("click baimao");
        Game.Do("click baimao");
        Assert.Equal(6000, Game.Moudle.food);
        Assert.Equal("3", Game.Text("maoshuliang/text"));
        Assert.Equal(3, Game.Cats.Length);
    }

    [Fact]
    public void TwoFullStarWhiteCatsMergeIntoAGreyOne()
    {
        // Two purchases leave 98000, and each hold trains a cat to full stars before the grey
        // merge costs 10000.
        Buy(100000, 2);
        Game.Do("hold mao0 30");
        Game.Do("hold mao1 30");
        long food = Game.Moudle.food;
        Game.Do("click heimao");
        Assert.Equal(food - 10000, Game.Moudle.food);
        // Only the grey y count and the grey list hold one; both white cats are gone.
        Assert.Equal(new float[] { 0, 1, 0, 0, 0, 0, 1, 0, 0, 0 }, Counts());
        MaoMove grey = Assert.Single(Game.Cats).GetComponent<MaoMove>();
        Assert.Equal(2, grey.GetComponent<MaoAward>().type);
        Assert.Equal("1", Game.Text("maoshuliang/text"));
        // The level-up particle targets the grey cat's position and is gone within 100 waits.
        shengjiMove particle = GameObject.Find("shengjilizi1(Clone)").GetComponent<shengjiMove>();
        Assert.True(Vector2.Distance(particle.mubiaodian, grey.transform.position) < 0.05f);
        Game.Do("wait 100");
        Assert.False(GameObject.Find("shengjilizi1(Clone)"));
    }

    [Fact]
    public void TappingAndHoldingACatTrainsItToFullStars()
    {
        Buy(100000, 1);
        // One tap gives one experience point at 20 food: 99000 becomes 98980.
        Game.Do("click mao0");
        Assert.Equal(1, Move(0).经验);
        Assert.Equal(98980, Game.Moudle.food);
        // The hold spends 580 more, 29 further points at 20, and reaches star 2. Scale 0.48
        // matches 0.4 * (1.1 + 0.1 * 1).
        Game.Do("hold mao0 30");
        Assert.Equal(2, Move(0).星级);
        Assert.Equal(0.48f, Cat(0).transform.localScale.x, 3);
        Assert.Equal(98400, Game.Moudle.food);
        Assert.True(Game.Played("SE/jiazaiwancheng") && Game.Played("SE/wanchengmubiao"));
        // The save records the white cat's experience map with the star count 2.
        Assert.Contains("\"baimaoexp\":{\"0\":0,\"1000\":2}", Game.Saved("MaoXinxi"));
        // A full-star cat takes no more training: food stays at 98400 and feifacaozuo plays.
        Game.Do("hold mao0 30");
        Assert.Equal(2, Move(0).星级);
        Assert.Equal(98400, Game.Moudle.food);
        Assert.True(Game.Played("SE/feifacaozuo"));
    }

    [Fact]
    public void ACatThatSharesANameAfterAMergeIsTrainedByItsNumber()
    {
        Buy(100000, 3);
        Game.Do("hold mao0 30");
        Game.Do("hold mao1 30");
        // After the merge a new white cat is bought, and it ends up named mao2 like another cat,
        // so the hold targets it as mao2#2.
        Game.Do("click heimao");
        Game.Do("click baimao");
        MaoMove second = Game.Cats.Last().GetComponent<MaoMove>();
        Game.Do("hold mao2#2 4");
        Assert.Equal("mao2", second.name);
        // Holding for 4 leaves it with 5 experience.
        Assert.Equal(5, second.经验);
    }

    [Fact]
    public void ACatLeftAloneFetchesAnItemAndItsFlightPaysFood()
    {
        Buy(10000, 1);
        GameObject item = Cat(0).transform.Find("daoju/rou").gameObject;
        Vector2? fetchedAt = null, flewFrom = null;
        // Stops once food moves off 9000 or after 3000 waits, recording where the item first shows
        // on the cat and where its flight starts.
        for (int i = 0; i < 3000 && Game.Moudle.food == 9000; i++)
        {
            Game.Do("wait 1");
            if (fetchedAt == null && item.activeSelf)
                fetchedAt = Cat(0).transform.position;
            if (flewFrom == null && GameObject.Find("rou(Clone)"))
                flewFrom = Cat(0).transform.position;
        }
        Vector2 grass = GameObject.Find("item_caocong").transform.position;
        // The item is fetched at the grass or at (2.2, 3.2), and it flies from the big cat's
        // position.
        Assert.True(Vector2.Distance(fetchedAt.Value, grass) < 0.01f || Vector2.Distance(fetchedAt.Value, new Vector2(2.2f, 3.2f)) < 0.01f);
        Assert.True(Vector2.Distance(flewFrom.Value, Game.Jumao.transform.position) < 0.01f);
        Assert.False(item.activeSelf);
        // The flight pays 55 food: 9000 becomes 9055.
        Assert.Equal(9055, Game.Moudle.food);
        Assert.True(Game.Played("SE/huode"));
    }

    [Fact]
    public void ATimedRewardAppearsEveryTwentySecondsAndATapPaysIt()
    {
        // A first launch has no logout time and so unlocks all 20 slots; a saved one unlocks none.
        Game.Start();
        // Saving and restarting from Game.Saves gives a launch with a logout time, so no slot is
        // unlocked at first.
        Game.Gm.saveData();
        Game.Start(Game.Saves);
        Transform slots = GameObject.Find("时限奖励").transform;
        // Nothing shows after 790 waits. Slot 1 shows by 810, and slot 2 only after 1000 more.
        Game.Do("wait 790");
        Assert.All(slots.Cast<Transform>(), s => Assert.False(s.gameObject.activeSelf));
        Game.Do("wait 20");
        Assert.True(slots.Find("1").gameObject.activeSelf);
        Assert.False(slots.Find("2").gameObject.activeSelf);
        Game.Do("wait 1000");
        Assert.True(slots.Find("2").gameObject.activeSelf);
        // Tapping slot 1 hides it and pays 100 from a start of 0.
        Game.Do("click 1");
        Assert.False(slots.Find("1").gameObject.activeSelf);
        Assert.Equal(100, Game.Moudle.food);
        Assert.Equal("100", Game.Text("ziyuanshuliang/text"));
    }

    [Fact]
    public void TheBellIsOfferedThenFreezesAndFreesAllCats()
    {
        Buy(100000, 2);
        Game.Do("click storeBack");
        // The first tap only offers the bell. Accepting it sets 停止移动 to 1 after two waits.
        Game.Do("click lingdang");
        Assert.Contains("停止猫咪们移动", Game.Text("奖励窗口/Text"));
        Assert.Equal(0, Game.Jumao.停止移动);
        Game.Do("click 奖励窗口");
        Game.Do("wait 2");
        Assert.Equal(1, Game.Jumao.停止移动);

        Game.Do("click lingdang");
        // With the bell on, every cat has 最高级别控制 set and none moves in 200 waits; a second tap
        // clears it and they walk again.
        Assert.All(Game.Cats, c => Assert.True(c.GetComponent<MaoMove>().最高级别控制));
        Vector3[] at = Game.Cats.Select(c => c.transform.position).ToArray();
        Game.Do("wait 200");
        Assert.Equal(at, Game.Cats.Select(c => c.transform.position));
        Game.Do("click lingdang");
        Game.Do("wait 200");
        Assert.All(Game.Cats, c => Assert.False(c.GetComponent<MaoMove>().最高级别控制));
        Assert.NotEqual(at, Game.Cats.Select(c => c.transform.position));

        // Held as Program's hold does it, to look while it is down.
        Cat(0).SendMessage("OnMouseDown");
        // While cat 0 is held, no cat moves and only the held cat's collider stays enabled; on
        // release the others are enabled again and move.
        at = Game.Cats.Select(c => c.transform.position).ToArray();
        Game.Do("wait 100");
        Assert.Equal(at, Game.Cats.Select(c => c.transform.position));
        Assert.False(Cat(1).GetComponent<BoxCollider2D>().enabled);
        Assert.True(Cat(0).GetComponent<BoxCollider2D>().enabled);
        Cat(0).SendMessage("OnMouseUp");
        Game.Do("wait 200");
        Assert.True(Cat(1).GetComponent<BoxCollider2D>().enabled);
        Assert.NotEqual(at, Game.Cats.Select(c => c.transform.position));
    }

    [Theory]
    [InlineData(1000000, 0, 4, "tishixinxi", "已达到最大上限, 请选择升级猫咪！")]
    [InlineData(1000, 60, 4, "奖励窗口/Text", "每日还可以赠送4次")]
    [InlineData(1000, 60, 0, "奖励窗口/Text", "是否观看广告")]
    public void AWhiteCatIsNotBoughtAtTheCapOrWhenFoodIsShort(long food, int cap, int gifts, string label, string message)
    {
        Game.Start();
        Game.Food(food);
        Game.Jumao.限制数量 = cap;
        Game.Jumao.每日赠送 = gifts;
        Game.Do("click jumaoButton");
        Game.Do("click baimao");
        Assert.Contains(message, Game.Text(label));
        Assert.Equal(food, Game.Moudle.food);
        Assert.Empty(Game.Cats);
        Assert.Equal("0", Game.Text("maoshuliang/text"));
    }

    [Theory]
    [InlineData("heimao", 1, 2, 1, false)]
    [InlineData("heimao", 1, 2, 2, true)]
    [InlineData("lanmao", 2, 3, 2, false)]
    [InlineData("hongmao", 3, 4, 3, false)]
    public void AMergeWithTooFewFullStarCatsChangesNothing(string button, int type, int cats, int full, bool oneNitai)
    {
        Game.Start();
        Game.Food(1000000);
        for (int i = 0; i < cats; i++)
            New(type, i < full ? type + 1 : type, oneNitai && i == 0);
        float[] counts = Counts();
        Game.Do("click jumaoButton");
        Game.Do("click " + button);
        Assert.StartsWith("没有可以升级的猫咪！", Game.Text("tishixinxi"));
        Assert.Equal(1000000, Game.Moudle.food);
        Assert.Equal(counts, Counts());
        Assert.Equal(cats, Game.Cats.Length);
        Assert.Equal(cats.ToString(), Game.Text("maoshuliang/text"));
    }

    [Theory]
    [InlineData(1, 0, false, 20)]
    [InlineData(2, 1, false, 160)]
    [InlineData(3, 2, true, 7200)]
    public void ExperienceCostsTheLevelPriceAndAStarComesAtMaxExperience(int type, int stars, bool nitai, int price)
    {
        Game.Start();
        MaoMove cat = New(type, stars, nitai);
        // Starting one point short of 最大经验, the next point completes the star.
        cat.经验 = cat.最大经验 - 1;
        Game.Food(price);
        // Food exactly equal to the price buys nothing; price + 1 buys the point and leaves 1.
        Game.Do("click mao0");
        Assert.Equal(price, Game.Moudle.food);
        Assert.Equal(cat.最大经验 - 1, cat.经验);
        Game.Food(price + 1);
        Game.Do("click mao0");
        Assert.Equal(1, Game.Moudle.food);
        Assert.Equal(stars + 1, cat.星级);
        Assert.Equal(0, cat.经验);
        // The new scale is 0.4 * (1.1 + 0.1 * old stars); for a white cat from 0 stars that is
        // 0.44.
        Assert.Equal(0.4f * (1.1f + 0.1f * stars), cat.transform.localScale.x, 3);
        Assert.True(Game.Played("SE/jiazaiwancheng"));
    }

    [Theory]
    [InlineData(1, 0, false, 50)]
    [InlineData(3, 2, false, 375)]
    [InlineData(5, 1, true, 466 * 9)]
    public void AnItemPaysTheAwardByTypeStarsFormAndTotalMultiplier(int type, int stars, bool nitai, int award)
    {
        Game.Start();
        Game.Jumao.倍数 = 4;
        MaoAward cat = New(type, stars, nitai).GetComponent<MaoAward>();
        Game.Do("wait 1");
        cat.setAwardState(true, false);
        // An evolved cat's item sets the factor by its place in 拟态道具: 1, 1.2 or 1.5; an ordinary
        // cat's factor is 1.
        float random = nitai ? new[] { 1, 1.2f, 1.5f }[System.Array.IndexOf(cat.拟态道具, cat.daoju)] : 1;
        cat.daodamudidi();
        ItemMove item = GameObject.Find(cat.daoju.name + "(Clone)").GetComponent<ItemMove>();
        // daodamudidi creates the flying item with awardNum set; within 100 waits that amount
        // reaches food, which starts at 0.
        Assert.Equal(award * random * Game.Jumao.总倍数(), item.awardNum, 1.0);
        Game.Do("wait 100");
        Assert.Equal(item.awardNum, Game.Moudle.food);
    }

    [Fact]
    public void AnExiledCatWalksOffAndLeavesTheListsAndCounts()
    {
        Buy(100000, 2);
        MaoMove cat = Move(0);
        // An evolved cat, as a load gives it back.
        cat.拟态 = 1;
        Game.Jumao.baimao.x = 1;
        cat.指定位置 = new Vector2(2.4f, 6.63f);
        cat.指定位置暂停 = true;
        cat.停止移动(true);
        cat.kill = true;
        Game.Do("wait 100");
        // After 100 waits it is still in the white list; after 300 more it is gone. The white y
        // count, list, maoSize and mZhi.mao drop to 1, and baimao.x to 0.
        Assert.Equal(2, Game.Jumao.baimaoList.Count);
        Game.Do("wait 300");
        Assert.False(Cat(0));
        Assert.True(Cat(1));
        Assert.Equal(new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0 }, Counts());
        Assert.Equal(0, Game.Jumao.baimao.x);
        Assert.Equal("1", Game.Text("maoshuliang/text"));
        Assert.Equal(1, Game.Jumao.maoSize);
        Assert.Equal(1, Game.Jumao.mZhi.mao);
    }

    [Fact]
    public void AYellowCatSwapCountsTheRemovedCatAsOne()
    {
        Buy(100000, 2);
        Main_Jumao jumao = Game.Jumao;
        // The call is random, so it repeats on cat 0 until a yellow cat appears or after 100000
        // tries. The result is one white and one yellow, with the total still 2.
        for (int i = 0; i < 100000 && jumao.huangmaoList.Count == 0; i++)
            jumao.升星几率出现黄猫(Cat(0));
        Assert.Equal(new float[] { 1, 0, 0, 0, 1, 1, 0, 0, 0, 1 }, Counts());
        Assert.Equal("2", Game.Text("maoshuliang/text"));
        Assert.Equal(2, jumao.maoSize);
        Assert.Equal(2, jumao.mZhi.mao);
    }
}
