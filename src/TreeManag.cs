/*
 * Passes one growth tick on to a tree's LifeStages and its three RootManager components, all
 * fetched once in Awake from the linked objects.
 */
using UnityEngine;

public class TreeManag : MonoBehaviour
{
    public GameObject seedPoint;
    public GameObject currTree;
    public GameObject rootMan1, rootMan2, rootMan3;

    private PlantButton plantButton;
    private LifeStages lifeStages;
    private RootManager rootManager1, rootManager2, rootManager3;

    void Awake()
    {
        plantButton = seedPoint.GetComponent<PlantButton>();
        lifeStages = currTree.GetComponent<LifeStages>();
        rootManager1 = rootMan1.GetComponent<RootManager>();
        rootManager2 = rootMan2.GetComponent<RootManager>();
        rootManager3 = rootMan3.GetComponent<RootManager>();
    }

    /// <summary>
    /// Each tick updates the tree sprite first and then roots one to three, and every RootManager
    /// also forwards the tick to its own plant button.
    /// </summary>
    public void Grow()
    {
        Debug.Log("treeManag grow");
        lifeStages.Grow();
        rootManager1.Grow();
        rootManager2.Grow();
        rootManager3.Grow();
    }
}
