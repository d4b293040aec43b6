/*
 * Lengthens a root sprite along its local y axis on each Grow call and records the resulting
 * height in lastSize.
 */
using UnityEngine;

public class RootStats : MonoBehaviour
{
    public GameObject rootParent;
    public float yGrowth = 0.25f;
    public float rootSize = 0.05f;
    public float rootGrowth = 0.005f;
    public float lastSize; // StoreSize
    public float growthSlow = 100;
    private Transform rootParentT;
    private Transform rootScale;
    private RootManager rootManager;

    void Awake()
    {
        rootParentT = transform.parent;
        rootScale = GetComponent<Transform>();
        rootManager = rootParent.GetComponent<RootManager>();
        lastSize = transform.localScale.y; // Give StoreSize
    }

    public void Grow()
    {
        // With the defaults, 0.05 + (0.05 + 0.005) / 100 = 0.05055 is added per call, so the root
        // grows by a fixed step while these fields stay unchanged.
        yGrowth = rootSize + (rootSize + rootGrowth) / growthSlow;
        transform.localScale += new Vector3(0, yGrowth, 0);
        lastSize = transform.localScale.y;

    }
}
