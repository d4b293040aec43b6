/*
 * Drives the scene as the engine would. It builds a ForestScene, then runs 360 frames of 0.25 s,
 * which is 90 s of game time. At frames 1 and 20 it sends hover, exit and click messages to the
 * first and then the second ground seed spot. After each message it prints that spot's sprite name
 * and whether the spot is shown. Each frame it finds the planted trees by tag and prints a tree's
 * line only when its sprite name or root length differs from what was last printed for it.
 * ForestScene holds the template tree, the parent for planted copies and the seed spots, wired as
 * the scripts expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Does the engine's part: builds the scene, runs quarter-second frames for 90 s of game time and
// plants from both ground seed spots, printing what a player would see.
ForestScene scene = new ForestScene();
Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
for (int frame = 1; frame <= 360; frame++)
{
    Engine.Frame(0.25f);
    if (frame == 1 || frame == 20)
    {
        // Frame 1, at 0.25 s, uses spot 0, and frame 20, at 5.00 s, uses spot 1.
        GameObject seed = scene.seeds[frame == 1 ? 0 : 1];
        foreach (string message in new[] { "OnMouseOver", "OnMouseExit", "OnMouseDown" })
        {
            Engine.Mouse(seed, message);
            // The time is right-aligned in six characters with two decimals, so frame 1 prints "
            // 0.25s".
            Console.WriteLine($"{frame * 0.25f,6:F2}s {seed.name} {message}: {ForestScene.Name(seed.GetComponent<SpriteRenderer>().sprite)}, shown {seed.activeInHierarchy}");
        }
    }
    // The template tree carries the same tag but is inactive, so only the active copies are
    // returned, and the tree numbers follow the order the search returns them in.
    GameObject[] planted = GameObject.FindGameObjectsWithTag("TreeManager");
    for (int i = 0; i < planted.Length; i++)
    {
        GameObject tree = planted[i];
        TreeManag treeManag = tree.GetComponent<TreeManag>();
        string now = $"{ForestScene.Name(treeManag.currTree.GetComponent<SpriteRenderer>().sprite)}, root length {treeManag.rootMan1.GetComponent<RootManager>().rootSprite.transform.localScale.y:F5}";
        // A tree seen for the first time has no entry, so it is printed once; after that it is
        // printed only when its line changes.
        if (!shown.TryGetValue(tree, out string before) || before != now)
        {
            shown[tree] = now;
            Console.WriteLine($"{frame * 0.25f,6:F2}s tree {i + 1}: {now}");
        }
    }
}

// Builds in code the scene that the editor would hold, as the scripts' references ask for it.
public class ForestScene
{
    public GameObject forest, trees, tree;
    public GameObject[] seeds;

    /// <summary>
    /// A null sprite prints as "none", so an empty tree renderer still gives a readable line.
    /// </summary>
    public static string Name(Sprite sprite) => sprite == null ? "none" : sprite.name;

    static Sprite Blank(string name) => new Sprite { name = name };

    public ForestScene()
    {
        // This must run before any GameObject is made, because each constructor registers its
        // object in the engine's list and NewScene clears that list. Run in this order, each new
        // scene, as in each test, starts empty.
        Engine.NewScene();
        forest = new GameObject("forest");
        trees = new GameObject("trees");
        tree = new GameObject("tree prefab");
        forest.AddComponent<ForestManager>();
        forest.AddComponent<CoreTimer>().bigTree = forest;
        tree.tag = "TreeManager";
        // The template stays inactive, so it gets no frames or mouse messages and is not found by
        // the tag search; only planted copies run.
        tree.SetActive(false);
        TreeManag treeManag = tree.AddComponent<TreeManag>();
        treeManag.currTree = Child(tree, "tree sprite");
        treeManag.currTree.AddComponent<SpriteRenderer>().sprite = Blank("sprout");
        LifeStages lifeStages = treeManag.currTree.AddComponent<LifeStages>();
        lifeStages.sproutS = Blank("sprout");
        lifeStages.seedlingS = Blank("seedling");
        lifeStages.sapplingS = Blank("sapling");
        lifeStages.matureS = Blank("mature");
        lifeStages.elderS = Blank("elder");
        lifeStages.deadS = Blank("dead");
        treeManag.rootMan1 = Root(tree, "root 1");
        treeManag.rootMan2 = Root(tree, "root 2");
        treeManag.rootMan3 = Root(tree, "root 3");
        treeManag.seedPoint = treeManag.rootMan1.GetComponent<RootManager>().plantingSprite;
        // The ground roots have no parent, so they are top-level and active, and their seed spots
        // are what the player clicks.
        seeds = new[] { "ground root 1", "ground root 2" }.Select(n => Root(null, n).GetComponent<RootManager>().plantingSprite).ToArray();
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent?.transform;
        return child;
    }

    // A root carries both RootManager and PlantTree, with its root sprite and its seed spot below it.
    GameObject Root(GameObject parent, string name)
    {
        GameObject root = Child(parent, name);
        RootManager rootManager = root.AddComponent<RootManager>();
        PlantTree plantTree = root.AddComponent<PlantTree>();
        // Root reads the tree and trees fields, so the constructor must set both before its first
        // call here.
        plantTree.spawnTarget = tree;
        plantTree.newTreeP = trees;
        rootManager.rootSprite = Child(root, name + " sprite");
        rootManager.rootSprite.AddComponent<RootStats>().rootParent = root;
        rootManager.plantingSprite = Child(root, name + " seed spot");
        rootManager.plantingSprite.AddComponent<SpriteRenderer>().sprite = Blank("treeSeed");
        PlantButton plantButton = rootManager.plantingSprite.AddComponent<PlantButton>();
        plantButton.rootParent = root;
        plantButton.treeSeed = Blank("treeSeed");
        plantButton.openSeed = Blank("openSeed");
        return root;
    }
}
