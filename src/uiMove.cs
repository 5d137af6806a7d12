using UnityEngine;

/// <summary>
/// Slides a store button between the place it starts at (closed) and openPoi (open).
/// </summary>
public class uiMove : MonoBehaviour
{
    public Vector3 openPoi;
    public float speed = 40;
    private Vector3 closePoi;
    private bool isOpen;
    private bool isInit;

    void Start()
    {
        init();
    }

    void init()
    {
        if (!isInit)
        {
            closePoi = transform.localPosition;
            isInit = true;
        }
    }

    public void open()
    {
        init();
        isOpen = true;
    }

    public void close()
    {
        init();
        isOpen = false;
    }

    void FixedUpdate()
    {
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, isOpen ? openPoi : closePoi, speed);
    }
}
