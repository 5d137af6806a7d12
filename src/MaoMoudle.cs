/*
 * Holds the cat's food total and cat count and shows them in UI text. Food changes through addFood
 * or reduceFood, which refresh the mirrors lockfood (food × 7) and lockfood1 (food ÷ 7), copy food
 * into Main_Jumao's mZhi, save through GameMain and show a +/− popup. FixedUpdate checks food
 * against those mirrors on every physics step. initMoudle must run before any text update, because
 * it finds the text objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaoMoudle : MonoBehaviour {

    public long food ;
    public long lockfood ;
    public long lockfood1;
    public int maoNum ;
    public GameObject ziyuanObj ;
    public GameObject maoNumObj;
    public GameMain gm ;
    public bool isInit;

    public float pre获得音效;
    // Use this for initialization
    void Start () {
        initMoudle();
    }
    public void initMoudle() {
        if (!isInit) {
           gm =  GameObject.Find("bg_map").GetComponent<GameMain>();
           // Takes the last descendant named text under ziyuanshuliang; the same is then done for
           // maoshuliang.
           Transform[] childLst= GameObject.Find("ziyuanshuliang").GetComponentsInChildren<Transform>();
           foreach (Transform  item in childLst)
           {
                if (item.name == "text") {
                    ziyuanObj = item.gameObject;
                }
            }
            childLst.Initialize();
            childLst = GameObject.Find("maoshuliang").GetComponentsInChildren<Transform>();
            foreach (Transform item in childLst)
            {
                if (item.name == "text")
                {
                    maoNumObj = item.gameObject;
                }
            }
            isInit = true;
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
    void FixedUpdate() {

        // Food that has risen more than 10000 above a mirror is set back to it. Example: addFood
        // brings food to 500, so lockfood is 3500 and lockfood1 is 71. If food becomes 20000
        // another way, 20000 − 500 > 10000 and food returns to 500. The second check uses 71 × 7 =
        // 497, because integer division drops up to 6.
        if (food-lockfood/7>10000)
        {
            food = lockfood / 7;
            lockfood1 = food / 7;
        }
        if (food - lockfood1 * 7 > 10000)
        {
            food = lockfood1 * 7;
            lockfood = food * 7;
        }

    }
    public void addMaoSize(int num)  {
        this.maoNum += num;
        this.maoNumObj.GetComponent<Text>().text = this.maoNum.ToString();
    }
    public void deleteMaoSize(int num) {
        this.maoNum -= num;
        this.maoNumObj.GetComponent<Text>().text = this.maoNum.ToString();
    }

    public void addFood(long num) {
        // A zero amount returns before the save and the popup.
        if (num ==0){
            return ;
        }
        this.food += num;

        this.lockfood = this.food * 7;
        this.lockfood1 = this.food / 7;
        this.sysnShow();
        this.gameObject.GetComponent<Main_Jumao>().mZhi.ziyuan = this.food;
        gm.saveData();
        
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("增加提示").gameObject.SetActive(true);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("增加提示").gameObject.GetComponent<tishishangsheng>().重置();
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("增加提示").gameObject.GetComponent<tishishangsheng>().type=true;
       GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("增加提示").gameObject.transform.Find("Text").GetComponent<Text>().text = "+"+ num.ToString();
    }

    public void reduceFood(int num){

        if (num == 0){
            return;
        }
        this.food -= num;
        this.lockfood = this.food * 7;
        this.lockfood1 = this.food / 7;
        // Writes the text directly, so unlike addFood this does not recalculate the font size.
        this.ziyuanObj.GetComponent<Text>().text = this.food.ToString();

        this.gameObject.GetComponent<Main_Jumao>().mZhi.ziyuan = this.food;
        gm.saveData();
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("增加提示").gameObject.SetActive(true);
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("增加提示").gameObject.GetComponent<tishishangsheng>().重置();
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("增加提示").gameObject.GetComponent<tishishangsheng>().type = true;
        GameObject.Find("Main_t").transform.Find("Main").transform.Find("Canvas").transform.Find("增加提示").gameObject.transform.Find("Text").GetComponent<Text>().text = "-" + num.ToString();
    }
    public void sysnShow() {
        this.ziyuanObj.GetComponent<Text>().text = this.food.ToString();
        // The checks run in rising order and each later match overwrites the size, so food of
        // 200000000 ends at 35. At 100000 or below, the size is left as it was.
        if (food >100000)  {
            this.ziyuanObj.GetComponent<Text>().fontSize = 45;
        }
        if (food > 10000000)
        {
            this.ziyuanObj.GetComponent<Text>().fontSize = 40;
        }
        if (food > 100000000)
        {
            this.ziyuanObj.GetComponent<Text>().fontSize = 35;
        }
        if (food > 1000000000)
        {
            this.ziyuanObj.GetComponent<Text>().fontSize = 30;
        }
        if (food > 10000000000)
        {
            this.ziyuanObj.GetComponent<Text>().fontSize = 25;
        }
        if (food > 100000000000)
        {
            this.ziyuanObj.GetComponent<Text>().fontSize = 22;
        }
        this.maoNumObj.GetComponent<Text>().text = this.maoNum.ToString();
    }


}
