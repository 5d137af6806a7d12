using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The evolution button: while it is held the evolution goes on each step; release lets it drain
/// back.
/// </summary>
public class deepButtonUpstar : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool isDown;
    public bool isStart;

    public void OnPointerDown(PointerEventData eventData)
    {
        isDown = true;
        isStart = true;
    }

    void FixedUpdate()
    {
        if (isDown && isStart)
        {
            GameObject.Find("shezhi").GetComponent<mUIScript>().确定进化();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isDown = false;
        GameObject.Find("shezhi").GetComponent<mUIScript>().暂停进化();
    }
}
