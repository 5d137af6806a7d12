using UnityEngine;
using Ads;

/// <summary>
/// Shows a rewarded ad through the ad service; once it was watched to the end, pays the reward of
/// the type set for it.
/// </summary>
public class ExampleScript : MonoBehaviour
{
    public int type;
    public string id;

    public void 设置ID(string id)
    {
        this.id = id;
    }

    public void ShowAd(bool isInterstitial)
    {
        RewardedAds.Show(id, 奖励);
    }

    void 奖励()
    {
        Main_Jumao jumao = GameObject.Find("jumao").GetComponent<Main_Jumao>();
        GameMain gm = GameObject.Find("bg_map").GetComponent<GameMain>();
        switch (type)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 7:
                jumao.guanggaoJiangli();
                break;
            case 6:
                GameObject.Find("shezhi").GetComponent<mUIScript>().抽奖开始(true);
                break;
            case 9:
                jumao.确认停止移动();
                break;
            case 12:
                GameObject.Find("shezhi").GetComponent<mUIScript>().完成进化();
                break;
            case 15:
                jumao.倍数 += 10;
                gm.倍数天数 = gm.今天();
                jumao.计算满星拟态猫();
                gm.saveData();
                break;
        }
    }
}
