/*
 * Each test gets a fresh ForestScene from the field initializer, which resets the shared engine
 * scene. It then runs frames and sends mouse messages as the engine would. Plant clicks a ground
 * seed spot, and Planted and TimesGrown read back the active tagged trees and how many times each
 * one's stages grew. The tests check the hover sprites, that a second click plants nothing more,
 * the growth timer's thresholds, the full life cycle and the lengthening of the roots.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the engine's scene is one for the process, so these run one at a time.
public class ForestTests
{
    readonly ForestScene scene = new ForestScene();

    static TreeManag[] Planted() => GameObject.FindGameObjectsWithTag("TreeManager").Select(t => t.GetComponent<TreeManag>()).ToArray();

    static int[] TimesGrown() => Planted().Select(t => t.currTree.GetComponent<LifeStages>().timesGrown).ToArray();

    void Plant(int seed)
    {
        Engine.Mouse(scene.seeds[seed], "OnMouseDown");
    }

    [Fact]
    public void HoverShowsTheOpenSeedAndAClickPlantsOneTree()
    {
        Engine.Frame(0.25f);
        SpriteRenderer spot = scene.seeds[0].GetComponent<SpriteRenderer>();
        Engine.Mouse(scene.seeds[0], "OnMouseOver");
        Assert.Equal("openSeed", spot.sprite.name);
        Engine.Mouse(scene.seeds[0], "OnMouseExit");
        Assert.Equal("treeSeed", spot.sprite.name);
        Plant(0);
        // The second click on the same spot must not plant another tree.
        Plant(0);
        Assert.Equal(scene.trees.transform, Assert.Single(Planted()).transform.parent);
        Assert.False(scene.seeds[0].activeInHierarchy);
    }

    [Fact]
    public void TimerGrowsFirstPastTwoSecondsThenPastFiveAndReachesLaterTrees()
    {
        // A zero-length frame runs Awake and Start without advancing time.
        Engine.Frame(0);
        Plant(0);
        // Exactly 2 s is not enough, but 0.01 s more passes the threshold and grows the tree once.
        Engine.Frame(2);
        Assert.Equal(new[] { 0 }, TimesGrown());
        Engine.Frame(0.01f);
        Assert.Equal(new[] { 1 }, TimesGrown());
        Plant(1);
        // The tree planted after the first growth must grow together with the first tree, and only
        // once more than 5 s has passed.
        Engine.Frame(5);
        Assert.Equal(new[] { 1, 0 }, TimesGrown());
        Engine.Frame(0.01f);
        Assert.Equal(new[] { 2, 1 }, TimesGrown());
    }

    [Fact]
    public void TreeGoesThroughItsLifeAndStartsAgain()
    {
        Engine.Frame(0);
        Plant(0);
        SpriteRenderer tree = Planted()[0].currTree.GetComponent<SpriteRenderer>();
        // Each 6 s frame passes the 5 s threshold once, so 16 frames must give 16 growths: 3 early
        // stages, 10 elder, then dead, none and seedling again.
        string[] seen = Enumerable.Range(0, 16).Select(_ =>
        {
            Engine.Frame(6);
            return ForestScene.Name(tree.sprite);
        }).ToArray();
        string[] life = new[] { "seedling", "sapling", "mature" }.Concat(Enumerable.Repeat("elder", 10)).Concat(new[] { "dead", "none", "seedling" }).ToArray();
        Assert.Equal(life, seen);
    }

    [Fact]
    public void EachGrowthLengthensTheThreeRoots()
    {
        Engine.Frame(0);
        Plant(0);
        Engine.Frame(6);
        Engine.Frame(6);
        TreeManag tree = Planted()[0];
        foreach (GameObject root in new[] { tree.rootMan1, tree.rootMan2, tree.rootMan3 })
        {
            RootStats rootStats = root.GetComponent<RootManager>().rootSprite.GetComponent<RootStats>();
            // Two growths of 0.05055 each on a scale that starts at 1, compared to five decimal
            // places.
            Assert.Equal(1 + 2 * 0.05055f, rootStats.transform.localScale.y, 5);
            Assert.Equal(rootStats.transform.localScale.y, rootStats.lastSize);
        }
    }
}
