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
    /// Only forwards to the plant button; root sprites do not scale here.
    /// </summary>
    public void Grow()
    {
        plantButton.Grow();
    }
}
