/*
 * Creates a copy of a given prefab as a child of newTreeP, keeping the prefab's local position,
 * rotation and scale.
 */
using UnityEngine;

public class PlantTree : MonoBehaviour
{
    public GameObject rootParent;
    public GameObject spawnTarget;
    public GameObject newTreeP;
    private Transform parentObj;
    void Start()
    {
        parentObj = newTreeP.transform;
    }

    public void SpawnAsset(GameObject spawnThis)
    {
        Instantiate(spawnThis, parentObj, false);
    }
}
