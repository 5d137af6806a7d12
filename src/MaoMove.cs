using UnityEngine;

/// <summary>
/// Moves one small cat: it wanders near where it started, and now and then walks to the grass or
/// the roadside, shows an item there and carries it home to the big cat. It can be stopped, sent to
/// a point (and exiled there when kill is set) or frozen. Also holds its experience and stars.
/// </summary>
public class MaoMove : MonoBehaviour
{
    public int 经验;
    public int 最大经验 = 10;
    public int 星级;
    public int 拟态;
    public int isExe;
    public int index;
    public bool 控制键;
    public bool 最高级别控制;
    public bool 指定位置暂停;
    public bool kill;
    public Vector2 指定位置 = new Vector2(-1, -1);
    public Vector2 路边 = new Vector2(2.2f, 3.2f);
    public float speed = 0.02f;

    private Vector3 terget;
    private Vector3 起点;
    private bool 有起点;
    private float 限制 = 1.5f;
    private bool 停止;
    private bool 去指定位置;
    private float 等待到;
    private int 去处;
    private Vector3 原大小;
    private Main_Jumao jumao;

    void Start()
    {
        jumao = GameObject.Find("jumao").GetComponent<Main_Jumao>();
    }

    public void setTerget(Vector3 v)
    {
        terget = v;
    }

    public void setXianzhi(float xianzhi)
    {
        限制 = xianzhi;
    }

    public void initPoi()
    {
        起点 = transform.position;
        有起点 = true;
    }

    /// <summary>
    /// Moves again: towards a new point near its start, or on with the errand it is on.
    /// </summary>
    public void 重置目标(bool 取消指定)
    {
        if (取消指定)
        {
            指定位置 = new Vector2(-1, -1);
            指定位置暂停 = false;
        }
        停止 = false;
        去指定位置 = false;
        if (去处 == 0)
        {
            新目标();
        }
        changeRunState(1);
    }

    public void 停止移动(bool 指定位置)
    {
        停止 = true;
        去指定位置 = 指定位置;
        changeRunState(0);
    }

    void 新目标()
    {
        if (!有起点)
        {
            initPoi();
        }
        terget = 起点 + new Vector3(Random.Range(-限制, 限制), Random.Range(-限制, 限制));
    }

    /// <summary>
    /// Away for an item: to the grass or to the roadside.
    /// </summary>
    void 出门()
    {
        isExe = 1;
        去处 = 1;
        terget = Random.Range(0, 2) == 0 ? GameObject.Find("item_caocong").transform.position : (Vector3)路边;
    }

    bool 走到(Vector2 point)
    {
        Vector3 poi = transform.position;
        transform.position = Vector3.MoveTowards(poi, new Vector3(point.x, point.y, poi.z), speed);
        return Vector2.Distance(transform.position, point) < 0.001f;
    }

    void FixedUpdate()
    {
        if (最高级别控制)
        {
            return;
        }
        if (停止)
        {
            if (去指定位置 && 指定位置暂停 && 走到(指定位置) && kill)
            {
                kill = false;
                jumao.放逐猫咪(gameObject);
            }
            // The stop ends, as 开始所有猫移动 ends it, when the big cat lets the cats move again;
            // 开始所有猫移动 itself only restarts them once the stop feature is unlocked.
            else if (!jumao.停止猫咪移动 && !kill)
            {
                重置目标(true);
                GetComponent<BoxCollider2D>().enabled = true;
            }
            return;
        }
        if (Time.time < 等待到 || !走到(terget))
        {
            return;
        }
        if (去处 == 1)
        {
            GetComponent<MaoAward>().setAwardState(true, false);
            去处 = 2;
            terget = jumao.transform.position;
            return;
        }
        if (去处 == 2)
        {
            去处 = 0;
            GetComponent<MaoAward>().daodamudidi();
            return;
        }
        if (控制键 && jumao.movekey)
        {
            最高级别控制 = true;
            return;
        }
        等待到 = Time.time + Random.Range(1f, 3f);
        if (Random.Range(0, 3) == 0)
        {
            出门();
        }
        else
        {
            新目标();
        }
    }

    public void changeRunState(int state)
    {
        GetComponent<Animator>().Play(state == 1 ? "run" : "idle");
    }

    public void shengjixiaoguo()
    {
        GetComponent<Animator>().Play("shengji");
        SoundManager.Instance.PlayEffect(SoundName.hebing, 1f);
    }

    public void 增加经验(int num)
    {
        经验 += num;
    }

    public void addStar()
    {
        星级++;
        if (星级 == GetComponent<MaoAward>().type + 1)
        {
            SoundManager.Instance.PlayEffect(SoundName.wanchengmubiao, 1f);
        }
        GameObject.Find("jumao").GetComponent<Main_Jumao>().升星几率出现黄猫(gameObject);
    }

    /// <summary>
    /// Each star makes the cat a tenth bigger than it was born.
    /// </summary>
    public void 同步身体大小()
    {
        if (原大小 == Vector3.zero)
        {
            原大小 = transform.localScale;
        }
        transform.localScale = new Vector3(原大小.x * (1 + 0.1f * 星级), 原大小.y * (1 + 0.1f * 星级), 原大小.z);
    }
}
