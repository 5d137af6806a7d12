using System;
using UnityEngine;

/// <summary>
/// The food flight: flies from where it is put to mubiao, then calls 调用 and is gone.
/// </summary>
public class shiyongxiaoguo : MonoBehaviour
{
    public Vector3 statePos;
    public Vector3 mubiao;
    public Action 调用;
    public float speed = 0.3f;

    void FixedUpdate()
    {
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, mubiao, speed);
        if (Vector3.Distance(transform.localPosition, mubiao) < 0.001f)
        {
            if (调用 != null)
            {
                调用();
            }
            Destroy(gameObject);
        }
    }
}
