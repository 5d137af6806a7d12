using UnityEngine;

/// <summary>
/// Taps on a small cat: a tap or a hold trains it, and a quick second tap on a full-star cat opens
/// the evolution screen. While the stop feature is on, pressing a cat stops the others.
/// </summary>
public class maoButton : MonoBehaviour
{
    private bool isDown;
    private float 上次点击 = -1;

    void OnMouseDown()
    {
        Main_Jumao jumao = GameObject.Find("jumao").GetComponent<Main_Jumao>();
        isDown = true;
        if (jumao.停止移动 != 0)
        {
            jumao.停止所有猫移动(gameObject);
        }
        jumao.增加猫经验(gameObject);
    }

    void FixedUpdate()
    {
        if (isDown)
        {
            GameObject.Find("jumao").GetComponent<Main_Jumao>().增加猫经验(gameObject);
        }
    }

    void OnMouseUp()
    {
        isDown = false;
        GameObject.Find("jumao").GetComponent<Main_Jumao>().开始所有猫移动(false, true);
        if (Time.time - 上次点击 < 0.3f && GetComponent<MaoMove>().星级 >= GetComponent<MaoAward>().type + 1)
        {
            GameObject.Find("shezhi").GetComponent<mUIScript>().打开升阶(gameObject);
        }
        上次点击 = Time.time;
    }

    public void 消失()
    {
        isDown = false;
    }

    public void jieshu()
    {
        isDown = false;
    }
}
