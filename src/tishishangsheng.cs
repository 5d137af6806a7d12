using UnityEngine;

/// <summary>
/// The "+N" / "-N" indicator: while type is set it rises and fades, then hides itself.
/// </summary>
public class tishishangsheng : MonoBehaviour
{
    public bool type;
    private Vector3 起点;
    private bool 记下;

    public void 重置()
    {
        if (!记下)
        {
            起点 = transform.localPosition;
            记下 = true;
        }
        transform.localPosition = 起点;
        GetComponent<CanvasGroup>().alpha = 1;
    }

    void FixedUpdate()
    {
        if (!type)
        {
            return;
        }
        transform.localPosition = transform.localPosition + new Vector3(0, 2);
        GetComponent<CanvasGroup>().alpha -= 0.02f;
        if (GetComponent<CanvasGroup>().alpha <= 0)
        {
            type = false;
            gameObject.SetActive(false);
        }
    }
}
