using UnityEngine;

/// <summary>
/// One timed-reward slot: a tap pays its size and hides it until it is turned on again.
/// </summary>
public class timeOverAward : MonoBehaviour
{
    public int size;

    void OnMouseUpAsButton()
    {
        GameObject.Find("jumao").GetComponent<MaoMoudle>().addFood(size);
        gameObject.SetActive(false);
    }
}
