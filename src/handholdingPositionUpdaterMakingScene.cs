/*
 * Moves a hint sprite to the target of the current step as AppController.nextItemNumber_ToBeUsed
 * advances, and hides it and its partner sprite while AppController.isPointed is true. When the
 * step index passes the end of handHoldingpos, it either schedules LoadScene, hands over to
 * nextHint, or just deactivates itself, and spawns particles at its local position.
 */
using UnityEngine;


public class handholdingPositionUpdaterMakingScene : MonoBehaviour
{
    public GameObject[] handHoldingpos;
    private int index = -1;
    public GameObject otherHandHolding;
    public GameObject character;
    public bool isRedayToLoad;
    public GameObject nextHint;
    public bool showOtherHint;
    /// <summary>
    /// Records whether the sprites are currently hidden, so the renderers are switched only when
    /// isPointed changes.
    /// </summary>
    private bool isDone;

    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if(AppController.isPointed && !isDone)
        {
            GetComponent<SpriteRenderer>().enabled = false;
            otherHandHolding.GetComponent<SpriteRenderer>().enabled = false;
            isDone = true;
        }

        else if(!AppController.isPointed && isDone)
        {
            GetComponent<SpriteRenderer>().enabled = true;
            otherHandHolding.GetComponent<SpriteRenderer>().enabled = true;
            isDone = false;
        }
        // Index starts at -1, so the first frame always places the sprite, because the counter is
        // never -1.
        if (index != AppController.nextItemNumber_ToBeUsed)
        {
            index = AppController.nextItemNumber_ToBeUsed;
            // With three positions, a counter of 3 ends the sequence.
            if(index >= handHoldingpos.Length)
            {
                if(isRedayToLoad)
                {
                    // Setting isPointed early also hides both sprites on the next frame.
                    AppController.isPointed = true;
                    Invoke("LoadScene", 2.5f);
                    
                }
                else if(showOtherHint)
                {
                    disAppearHint();
                }
                else
                {
                    DisAppearObjectHint();
                }
                ShowParticles.ClickCall(transform.localPosition);
            }
            else {
                gameObject.transform.position = handHoldingpos[index].transform.position;
            }
        }
    }

    void EnableOtherHint()
    {
        otherHandHolding.SetActive(true);
        gameObject.SetActive(false);
    }

    void LoadScene()
    {
        AppController.isPointed = true;
        character.SetActive(true);
    }

    //disAppear hint
    void disAppearHint()
    {
        nextHint.SetActive(true);
        gameObject.SetActive(false);
    }

    void DisAppearObjectHint()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Re-snaps the sprite to the position for the cached index.
    /// </summary>
    public void GetPos()
    {
        gameObject.transform.position =  handHoldingpos[index].transform.position;
    }
}
