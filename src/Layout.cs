using UnityEngine;

/// <summary>
/// Orders the drawing depth: each cat's z follows its y, and the big cat's follows its feet.
/// </summary>
public class Layout : MonoBehaviour
{
    public GameObject[] maoObj = new GameObject[100];
    public float diPoi;

    void LateUpdate()
    {
        foreach (GameObject mao in maoObj)
        {
            if (mao != null)
            {
                Vector3 poi = mao.transform.position;
                mao.transform.position = new Vector3(poi.x, poi.y, poi.y);
            }
        }
        Vector3 jumao = transform.position;
        transform.position = new Vector3(jumao.x, jumao.y, jumao.y + diPoi);
    }
}
