using UnityEngine;

public class RootManager : MonoBehaviour
{
    public GameObject rootSprite;
    public GameObject plantingSprite;
    public GameObject newTreeChild;
    public bool treePlanted;
    public float placementOffset;
    public float lastSize; // store previous size
    public float seedTransform;

    private PlantButton plantButton;
    private RootStats rootStats;

    void Awake()
    {
        plantButton = plantingSprite.GetComponent<PlantButton>();
        rootStats = rootSprite.GetComponent<RootStats>();
        // Copied only once here; later RootStats growth does not update it.
        lastSize = rootStats.lastSize; // collect data
    }

    /// <summary>
    /// Grows the root sprite through its RootStats, then forwards to the plant button.
    /// </summary>
    public void Grow()
    {
        rootStats.Grow();
        plantButton.Grow();
    }
}
