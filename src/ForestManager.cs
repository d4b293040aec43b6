/*
 * Looks up all objects tagged TreeManager on start, every frame and again inside each Grow call,
 * then forwards Grow to each one's TreeManag component.
 */
using UnityEngine;

public class ForestManager : MonoBehaviour
{
    public GameObject[] treeMans;
    public TreeManag[] treeManags;

    void Start()
    {
        treeMans = GameObject.FindGameObjectsWithTag("TreeManager");
    }

    void Update()
    {
        treeMans = GameObject.FindGameObjectsWithTag("TreeManager");
    }

    public void Grow()
    {
        treeMans = GameObject.FindGameObjectsWithTag("TreeManager");
        foreach (GameObject treeMan in treeMans)
        {
            treeMan.GetComponent<TreeManag>().Grow();
        }
    }
}
