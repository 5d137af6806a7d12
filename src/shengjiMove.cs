using UnityEngine;

/// <summary>
/// Upgrade particle: flies from a merged cat to the merge point, then is gone.
/// </summary>
public class shengjiMove : MonoBehaviour
{
    public Vector2 mubiaodian;
    public float speed = 0.1f;

    void FixedUpdate()
    {
        Vector3 poi = transform.position;
        transform.position = Vector3.MoveTowards(poi, new Vector3(mubiaodian.x, mubiaodian.y, poi.z), speed);
        if (Vector2.Distance(transform.position, mubiaodian) < 0.001f)
        {
            Destroy(gameObject);
        }
    }
}
