/*
 * Acts as a clickable seed: hovering shows the open-seed sprite, leaving restores the closed one,
 * and a click spawns the PlantTree's spawnTarget and hides the button.
 */
using UnityEngine;

public class PlantButton : MonoBehaviour
{
    public GameObject rootParent;
    public GameObject seedPair;

    private PlantTree plantTree;

    public Sprite treeSeed, openSeed;

    private SpriteRenderer spriteRenderer;
    private RootManager rootManager;

    void Awake()
    {
        plantTree = rootParent.GetComponent<PlantTree>();
        spriteRenderer = transform.GetComponent<SpriteRenderer>();
        rootManager = rootParent.GetComponent<RootManager>();

    }

    void OnMouseDown()
    {
        plantTree.SpawnAsset(plantTree.spawnTarget);
        // Deactivating the object stops further mouse events, so each button plants only once
        // while inactive.
        gameObject.SetActive(false);
    }

    void OnMouseOver()
    {
        spriteRenderer.sprite = openSeed;
    }

    void OnMouseExit()
    {
        spriteRenderer.sprite = treeSeed;
    }

    /// <summary>
    /// Called from RootManager.Grow on every growth tick; it only writes a log message.
    /// </summary>
    public void Grow()
    {
        Debug.Log("PlantSeed buttons should grow here");
    }



}
