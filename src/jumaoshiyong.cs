using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The store's feed button: a press feeds the big cat once and shows its experience bar, holding
/// feeds again every durationThreshold seconds, and release hides the bar.
/// </summary>
public class jumaoshiyong : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public float durationThreshold = 0.015f;
    private bool isDown;
    private float preTime;

    public void OnPointerDown(PointerEventData eventData)
    {
        isDown = true;
        preTime = Time.time;
        GameObject.Find("jumao").GetComponent<Main_Jumao>().newLongBig();
        GameObject.Find("jumao").GetComponent<Main_Jumao>().longBig();
    }

    void FixedUpdate()
    {
        if (isDown && Time.time - preTime >= durationThreshold)
        {
            preTime = Time.time;
            GameObject.Find("jumao").GetComponent<Main_Jumao>().longBig();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isDown = false;
        GameObject.Find("jumao").GetComponent<Main_Jumao>().exitBig();
    }
}
