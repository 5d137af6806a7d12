/*
 * Manages the award a cat shows and then releases. setAwardState(true, ...) picks the prop to
 * show, sets the timing flag and switches the face sprite. A later daodamudidi call hides the prop
 * and launches a copy of it as a flying ItemMove that carries the computed award. It then restores
 * the face and hands movement back to MaoMove. The amount combines awardSize and the 星级 of
 * MaoMove, a type-based divisor for 自动 releases, a random multiplier and a type rate for 拟态 cats,
 * and the global 总倍数().
 */
using UnityEngine;

public class MaoAward : MonoBehaviour
{
    public int type;
    public int awardSize;
    public GameObject daoju;

    public bool isJIshi;
    public float startTime;
    public GameObject[] 拟态道具;
    public GameObject biaoqing;
    public Sprite chili;
    public Sprite putong;

    public MaoMove move;
    private float 随机倍数 = 1;

    public bool 自动;
    // Use this for initialization
    void Start()
    {
        // Each type from 1 to 5 picks a base award and swaps daoju from a container to its
        // matching child, so daoju must start as that container. Other types leave both unchanged.
        if (type == 1)
        {
            awardSize = 50;
            daoju = daoju.transform.Find("rou").gameObject;
        }
        if (type == 2)
        {
            awardSize = 80;
            daoju = daoju.transform.Find("xiangchang").gameObject;
        }
        if (type == 3)
        {
            awardSize = 125;
            daoju = daoju.transform.Find("yu").gameObject;
        }
        if (type == 4)
        {
            awardSize = 170;
            daoju = daoju.transform.Find("baoxiang").gameObject;

        }
        if (type == 5)
        {
            awardSize = 233;
            daoju = daoju.transform.Find("zuanshi").gameObject;

        }
        isJIshi = false;
        move = this.gameObject.GetComponent<MaoMove>();
        

        // Captures the sprite shown at start so that gaibianbiaoqing(0) can restore it later.
        putong = biaoqing.GetComponent<SpriteRenderer>().sprite;
    }

    // Update is called once per frame
    void Update()
    {



    }
    public void FixedUpdate()
    {

    }

    /// <summary>
    /// Releases the award only while one is showing, so a second call after the release does
    /// nothing.
    /// </summary>
    public void daodamudidi()    {
        if (isJIshi)
        {
            cloceAwardAndFafang();
            isJIshi = false;
        }
    }

    public void 显示道具()  {
        // For a non-zero 拟态, a draw of 0–999 picks the prop and multiplier: below 500 gives slot 0
        // at ×1, 501–799 slot 1 at ×1.2, and 801–999 slot 2 at ×1.5. A draw of exactly 500 or 800
        // keeps the previous daoju and multiplier.
        if (this.gameObject.GetComponent<MaoMove>().拟态 != 0 ) {
            int tran = Random.Range(0, 1000);
            if (tran < 500) {
                this.随机倍数 = 1;
                daoju = 拟态道具[0];
            }
            if (tran > 500 && tran <800) {
                daoju = 拟态道具[1];
                this.随机倍数 = 1.2f;
            }
            if (tran > 800 && tran < 1000) {
                daoju = 拟态道具[2];
                this.随机倍数 = 1.5f;
            }

        }
        else {
            this.随机倍数 = 1;
        }
    }
   
    public void setAwardState(bool isOpen, bool isAnima)
    {
        if (isOpen)
        {
            this.显示道具();
            daoju.SetActive(true);
            this.isJIshi = true;
            this.startTime = Time.time;
            this.gaibianbiaoqing(1);
        }
        else
        {
           

            // The shown prop is hidden before cloning, so the clone is activated separately while
            // the original stays hidden until the next showing.
            daoju.SetActive(false);
            if (isAnima)
            {
                GameObject temp = GameObject.Instantiate(daoju);
                temp.gameObject.SetActive(true);
                this.move.initPoi();
                // The clone has no parent, so localPosition is its world position. It is placed
                // half a unit above the cat, or one unit if 拟态 is non-zero.
                temp.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + 0.5f+ (this.gameObject.GetComponent<MaoMove>().拟态 != 0 ? 0.5f : 0));
                temp.GetComponent<ItemMove>().isMove = true;
                int awardNumTemp = 0;
                // If reading MaoMove throws, the catch leaves awardNumTemp at 0 and 自动 stays set;
                // addFood later ignores a 0 award.
                try
                {
                    if (自动)
                    {
                        // Example: type 2 with 星级 2 gives 80 + 160 = 240, which this path divides
                        // by 6 to get 40. Clearing 自动 afterwards means only one release uses the
                        // reduced amount.
                        awardNumTemp = awardSize + (int)(awardSize * this.gameObject.GetComponent<MaoMove>().星级);
                        switch (this.type)
                        {
                            case 1:
                                awardNumTemp = (int)(awardNumTemp / 7.5f);
                                break;
                            case 2:
                                awardNumTemp = (int)(awardNumTemp / 6f);
                                break;
                            case 3:
                                awardNumTemp = (int)(awardNumTemp / 5f);
                                break;
                            case 4:
                                awardNumTemp = (int)(awardNumTemp / 4f);
                                break;
                            case 5:
                                awardNumTemp = (int)(awardNumTemp / 3f);
                                break;
                        }
                        this.自动 = false;
                    }
                    else {
                        awardNumTemp = awardSize + (int)(awardSize * this.gameObject.GetComponent<MaoMove>().星级);
                    }
                }
                catch { }
                int rate = 1;
                switch (this.type)
                {
                    case 1:
                        rate = 5;
                        break;
                    case 2:
                        rate = 6;
                        break;
                    case 3:
                        rate = 7;
                        break;
                    case 4:
                        rate = 8;
                        break;
                    case 5:
                        rate = 9;
                        break;
                }
                // Continuing the example with a non-zero 拟态, a ×1.2 draw and 总倍数() returning 1: 40
                // × 1.2 × 6 = 288. With 拟态 at zero, both the rate and the random multiplier are 1,
                // which leaves 40.
                awardNumTemp = (int)(awardNumTemp * 随机倍数 * (this.gameObject.GetComponent<MaoMove>().拟态 != 0 ? rate : 1) * GameObject.Find("jumao").GetComponent<Main_Jumao>().总倍数());
                temp.GetComponent<ItemMove>().awardNum = awardNumTemp;
           
                this.gaibianbiaoqing(0);

                // Clears the cat's busy flag and asks MaoMove for a new target; when movekey is
                // on, 控制键 and 最高级别控制 are set first.
                this.gameObject.GetComponent<MaoMove>().isExe = 0;

                if (GameObject.Find("jumao").GetComponent<Main_Jumao>().movekey) {
                    this.gameObject.GetComponent<MaoMove>().控制键 = true;
                    this.gameObject.GetComponent<MaoMove>().最高级别控制 = false;
                    this.gameObject.GetComponent<MaoMove>().重置目标(false);
                }
                else {
                    this.gameObject.GetComponent<MaoMove>().重置目标(false);
                }
            }
        }
    }

    /// <summary>
    /// Computes the same amount as the 自动 path of setAwardState without releasing anything,
    /// clearing 自动 or catching exceptions. It uses whatever 随机倍数 the last showing left.
    /// </summary>
    public int 获得自动资源() {
        int awardNumTemp = awardSize + (int)(awardSize * this.gameObject.GetComponent<MaoMove>().星级);
        switch (this.type)  {
            case 1:
                awardNumTemp = (int)(awardNumTemp / 7.5f);
                break;
            case 2:
                awardNumTemp = (int)(awardNumTemp / 6f);
                break;
            case 3:
                awardNumTemp = (int)(awardNumTemp / 5f);
                break;
            case 4:
                awardNumTemp = (int)(awardNumTemp / 4f);
                break;
            case 5:
                awardNumTemp = (int)(awardNumTemp / 3f);
                break;
        }

        int rate = 1;
        switch (this.type)
        {
            case 1:
                rate = 5;
                break;
            case 2:
                rate = 6;
                break;
            case 3:
                rate = 7;
                break;
            case 4:
                rate = 8;
                break;
            case 5:
                rate = 9;
                break;
        }
        awardNumTemp = (int)(awardNumTemp * 随机倍数 * (this.gameObject.GetComponent<MaoMove>().拟态 != 0 ? rate : 1) * GameObject.Find("jumao").GetComponent<Main_Jumao>().总倍数());
        return awardNumTemp;
    }

     public void cloceAwardAndFafang() {

        setAwardState(false, true);

    }
    public void gaibianbiaoqing(int type) {
        if (type ==1){
            biaoqing.GetComponent<SpriteRenderer>().sprite = chili;
        }
        if (type == 0) {
            biaoqing.GetComponent<SpriteRenderer>().sprite = putong;
        }

    }
}
