/*
 * Advances a tree's sprite through six life stages, one Grow call at a time, then blanks it and
 * starts over.
 */
using UnityEngine;

public class LifeStages : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public int timesGrown;

    public Sprite sproutS, seedlingS, sapplingS, matureS, elderS, deadS;

    private void Awake()
    {
        spriteRenderer = transform.GetComponent<SpriteRenderer>();
    }

    public int growthStage = 1;

    public void Grow()
    {
        // After stage 7 has cleared the sprite, the next call resets here, and the branch below
        // then moves it straight to stage 2 with timesGrown 1.
        if (growthStage > 6 || timesGrown > 16)
        {
            timesGrown = 0;
            growthStage = 1;
        }

        // From the defaults, calls one to four reach elder (stage 5, timesGrown 4), calls five to
        // thirteen only raise timesGrown to 13, and call fourteen reaches dead.
        if (growthStage < 5)
        {
            growthStage++;
            timesGrown++;
        }
        else if (timesGrown < 13)
        {
            timesGrown++;
        }
        else
        {
            growthStage++;
        }

        TreeStage(growthStage);
    }
    public void TreeStage(int treeAge)
    {
        switch (treeAge)
        {
            case 1:
                spriteRenderer.sprite = sproutS;
                break;
            case 2:
                spriteRenderer.sprite = seedlingS;
                break;
            case 3:
                spriteRenderer.sprite = sapplingS;
                break;
            case 4:
                spriteRenderer.sprite = matureS;
                break;
            case 5:
                spriteRenderer.sprite = elderS;
                break;
            case 6:
                spriteRenderer.sprite = deadS;
                break;

            // Stage 7, or any value outside 1 to 6, leaves the renderer with no sprite.
            default:
                spriteRenderer.sprite = null;
                break;
        }


    }
}
