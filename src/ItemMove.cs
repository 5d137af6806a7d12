/*
 * Animates a collected item to a fixed world point and pays it out there. Once isMove is set, each
 * physics step first grows the item, then moves it toward the target while shrinking it. On
 * arrival it credits awardNum to the MaoMoudle under Main_t/Main/jumao, plays a throttled sound
 * and destroys itself.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ItemMove : MonoBehaviour {
    public bool isMove;
    public Vector3 terget = new Vector3(0, 0, 0);
    public float speedUp = 3f;
    public bool targetinit;
    public float starttime;
    public AudioClip clip;
    public int awardNum;


    // Use this for initialization
    void Start()
    {
        targetinit = false;
        // Overrides any inspector value, so the item moves at most 0.1 units per physics step.
        speedUp = 0.1f;

    }
    
	
	// Update is called once per frame
	void Update () {
    }
     void FixedUpdate() {
        if (this.isMove) {
            float runTime = Time.time - starttime;
            // The first moving step fixes the target and restarts the clock, so timing counts from
            // when isMove was switched on, not from Start.
            if (!targetinit) {
                terget = new Vector3(-2, 3.5f);

                targetinit = true;
                starttime = Time.time;
                runTime = 0;

            }
            // For the first 0.35 s the item only grows, by 0.01 per step, and does not move.
            if (runTime < 0.35f)
            {
                this.transform.localScale = new Vector3(this.transform.localScale.x + 0.01f, this.transform.localScale.y + 0.01f);
            }
            else
            {
                // Between 0.35 s and 0.45 s the item moves at full scale; after that it shrinks by
                // 0.02 per step until its x scale is no longer positive.
                if (runTime > 0.45f)
                {
                    if (this.transform.localScale.x > 0)
                    {
                        this.transform.localScale = new Vector3(this.transform.localScale.x - 0.02f, this.transform.localScale.y - 0.02f);
                    }
                }


                this.transform.position = Vector3.MoveTowards(this.transform.position, terget, speedUp);
                Vector3 distance = this.transform.position -terget;
                // Arrival test sums the offsets' sizes, and MoveTowards lands exactly on the target,
                // giving 0.
                if (Mathf.Abs(distance.x) + Mathf.Abs(distance.y) <= 0.003)
                {
                    //设置音效  
                   
                    if (Time.time - GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<MaoMoudle>().pre获得音效 > 0.2f) {
                        // The timestamp lives on the shared MaoMoudle, so items arriving within
                        // 0.2 s of each other play the sound only once.
                        GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<MaoMoudle>().pre获得音效 = Time.time;
                        SoundManager.Instance.PlayEffect(SoundName.huode, 1.0f);
                    }
                    GameObject.Find("Main_t").transform.Find("Main").transform.Find("jumao").GetComponent<MaoMoudle>().addFood(this.awardNum);
                    Destroy(this.gameObject);
                }
            }
        }
    }
}
