/*
 * Plays a randomly chosen meow clip at random intervals while open. Each physics step checks
 * whether the current interval has passed. If it has, the step picks a clip, plays it, draws the
 * next interval and may widen the interval range; huoyue resets that range.
 */
using UnityEngine;

public class MaoJiao : MonoBehaviour
{
    public AudioClip[] maojiao;
    public AudioSource mySource;
    public float initTime = 5;
    public float timeTOtime = 3;
    public float oldTOtime = 0.5f;
    public float randTime;
    public float gameStartTime;
    public bool isOpen = false;
    public float preTime;
    public bool isInit;

    // Use this for initialization
    void Start()
    {
        initMaojiao();
    }

    /// <summary>
    /// The isInit guard lets this run before Start without being reset. Because preTime is set
    /// here, an open() call more than 5 s later makes the first meow play on the first step after
    /// opening.
    /// </summary>
    public void initMaojiao()   {
        if (!isInit) {
            isOpen = false;
            gameStartTime = Time.time;
             preTime = Time.time;
            randTime = 5;
            timeTOtime = 3;
            this.mySource = this.gameObject.GetComponent<AudioSource>();
            mySource.clip = maojiao[0];
            isInit = true;
        }
    }


       
    void Update()
    {

    }
    void FixedUpdate()   {
        if (!isOpen) {
            return;
        }
    
        if (Time.time - preTime> randTime) {
            gaibian();
            mySource.Play();
            // With the defaults the range is 5 − 3 + 0.5 = 2.5 s to 8 s; after one widening it
            // becomes 2.2 s to 8.5 s.
            randTime =  Random.Range(initTime- timeTOtime+ oldTOtime, initTime+ timeTOtime);
            preTime = Time.time;
            tuiyiTime();
        }
    }
     public void gaibian() {
        // Bands over 0–999 map to the 11 clips. A draw outside every band, such as a boundary
        // value or 920 and above, keeps the current clip.
        int rdnum = Random.Range(0,1000);
        if (rdnum<150) {
            mySource.clip = maojiao[0];
        }
        if (rdnum >150 && rdnum<250) {
            mySource.clip = maojiao[1];
        }
        if (rdnum >250 && rdnum<350) {
            mySource.clip = maojiao[2];
        }
        if (rdnum >350  && rdnum<450) {
            mySource.clip = maojiao[3];
        }
        if (rdnum >450 && rdnum<500) {
            mySource.clip = maojiao[4];
        }
        if (rdnum >500 && rdnum<580 ) {
            mySource.clip = maojiao[5];
        }
        if (rdnum >580 && rdnum<650) {
            mySource.clip = maojiao[6];
        }
        if (rdnum >650 && rdnum<720) {
            mySource.clip = maojiao[7];
        }
        if (rdnum >720 && rdnum<800) {
            mySource.clip = maojiao[8];
        }
        if (rdnum >800 && rdnum<880) {
            mySource.clip = maojiao[9];
        }
        if (rdnum >880 && rdnum<920) {
            mySource.clip = maojiao[10];
        }
    }

    public void play() {
        mySource.Play();
    }
    public void tuiyiTime() {
        // Widening happens only when a meow fires during a second whose whole count since init is
        // a multiple of 60, so some minutes pass without any widening.
        if ((int)(Time.time-gameStartTime)%60 ==0) {
              timeTOtime+= 0.5f;
              oldTOtime+= 0.2f;
        }
    }
    public void huoyue() {
        timeTOtime= 3;
        oldTOtime= 0.5f;
    }
    public void open() {
        isOpen = true;
    }
    public void cloce() {
        isOpen = false;
    }
}
