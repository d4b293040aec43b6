/*
 * Adds each frame's elapsed time to currentCount and, once it passes growthRate, resets the count
 * to its starting value and calls the big tree's ForestManager.Grow.
 */
using UnityEngine;

public class CoreTimer : MonoBehaviour
{
    public GameObject bigTree;
    private ForestManager forestManager;
    public float growthRate = 5;
    private float coreRate; // Store growthRate data
    public float currentCount;
    public float countReset;

    void Start()
    {
        forestManager = bigTree.GetComponent<ForestManager>();
        coreRate = growthRate;
        // The first growth fires after about 2 seconds; every later one uses the saved inspector
        // interval, 5 seconds by default.
        growthRate = 2;
        countReset = currentCount;
    }

    void Update()
    {
        currentCount += Time.deltaTime;

        if (currentCount > growthRate)
        {
            currentCount = countReset;
            growthRate = coreRate;
            forestManager.Grow();
        }
    }
}
