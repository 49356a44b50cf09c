/*
 * A clickable handle that responds only on its own step. It hides the hint, plays a sound,
 * advances the shared step counter and starts its animation. After a delay it either activates the
 * character or opens the fridge door.
 */
using UnityEngine;

public class handleRotation : MonoBehaviour
{
    public int itemNumber;
    public GameObject toping;
    public bool isFinal;
    public GameObject character;
    public Animator fridgeDoor;
    public GameObject handHolding;

    void Start()
    {
        // The animator stays off until the click, so the animation waits for it.
        GetComponent<Animator>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The increment below makes the counter stop matching itemNumber, so this block runs once
        // per step.
        if(Utility.isClicked_2D(GetComponent<Collider2D>()) && AppController.nextItemNumber_ToBeUsed == itemNumber && !AppController.isExitDialoge)
        {
            handHolding.SetActive(false);
            if(isFinal)
            {
                Invoke("loadLevel", 1.2f);
            }
            else
            {
                Invoke("openFridgeDoor", 2f);
            }

            if(AppController.isSound)
            {
                GetComponent<AudioSource>().Play();
            }
            AppController.nextItemNumber_ToBeUsed++;
            GetComponent<Animator>().enabled = true;
        }
    }

    void ActiveToping()
    {
        toping.SetActive(true);
    }

    void openFridgeDoor()
    {
        fridgeDoor.SetInteger("state", 1);
    }

    void loadLevel()
    {
        character.SetActive(true);
    }
}
