/*
 * Lets the player drag scene sprites with the mouse and decides, from the dragged object's name
 * and flags shared through GameManager, whether the object has reached its target. OnMouseDown
 * raises the sprite to sorting order 50, stops its idle tween, shows a half-transparent ghost or
 * calls AudienceStand.downArrow with a point tied to the target, and records the grab offset.
 * OnMouseDrag moves the object every frame and runs each placement test whose name matches. A hit
 * destroys this component and the BoxCollider, plays a random particle effect and two random
 * sounds, and calls an AudienceStand method for the next step. OnMouseUp returns anything not yet
 * placed to the layer and position saved in Start, and each handler ends by raising its matching
 * event.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider. Every
/// successful placement destroys this BoxCollider together with this component, and that is what
/// ends dragging for good.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint. Nothing in this class assigns
    /// it, so that depth stays at the default 0.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Gap between the object's pivot and the mouse's world point at press time. Adding it back in
    /// OnMouseDrag keeps the grabbed spot under the cursor instead of jumping the pivot there.
    /// Example: pivot at (1, 1) and press at (1.2, 0.9) gives an offset of (-0.2, 0.1), so a cursor
    /// at (3, 3) puts the pivot at (2.8, 3.1).
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Position stored by OnMouseDrag on a frame when flag1 is 0. A later frame compares against it
    /// to tell whether the object has moved since.
    /// </summary>
    public Vector3 myPos;
    /// <summary>
    /// flag1 says whether myPos holds a stored position, and flag2 blocks the next cement step
    /// until the shovel has moved. Neither is reset on press or release, so their values carry over
    /// from one drag to the next.
    /// </summary>
    int flag1 = 0, flag2 = 0;
    /// <summary>
    /// Sorting order read in Start. Most branches of OnMouseUp restore it after the press has
    /// raised the sprite to 50.
    /// </summary>
    public int Sort;
    /// <summary>
    /// Local position read in Start. OnMouseUp sends unplaced objects back to it, assigning it to
    /// localPosition for the slab, shovel, seats and welding, and to position for the rods, bolt
    /// sets and hammer.
    /// </summary>
    public Vector3 Pos;

    /// <summary>
    /// Raised at the end of OnMouseDown, after all the name-specific work. The null check skips it
    /// when nothing has subscribed.
    /// </summary>
    public event Action ActionDownEvent;

    /// <summary>
    /// Raised at the end of every OnMouseDrag frame, including the frame on which the object is
    /// placed.
    /// </summary>
    public event Action ActionMoveEvent;

    /// <summary>
    /// Raised at the end of OnMouseUp, which only runs for objects that have not been placed.
    /// </summary>
    public event Action ActionUpEvent;


    /// <summary>
    /// Needs a SpriteRenderer on the same object. Every restore in OnMouseUp depends on the two
    /// values cached here, so they must be read before the first press.
    /// </summary>
    void Start()
    {
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
        Pos = transform.localPosition;
    }

    void OnMouseDown()
    {
        // Computed before any name check, so every object carrying this component keeps its grab
        // offset, including objects whose name matches no branch below.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // Only the slab whose name ends in the current GameManager.Wall number reacts. With Wall
        // 2, for example, only "Slap2" matches, and its ghost is "Slap-2".
        if (gameObject.transform.name == "Slap" + GameManager.Instance.Wall)
        {
            // Removing ButtonEffect and stopping iTween halts the idle animation while the slab is
            // held. Rotation is then zeroed so the slab is carried upright. OnMouseUp adds
            // ButtonEffect back.
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation =  Quaternion.Euler(0,0, 0);
            // The ghost goes to half alpha as a drop hint. A successful drop in OnMouseDrag sets
            // it to full alpha, and a release without placement sets it back to 0.
            GameObject.Find("Slap-" + GameManager.Instance.Wall).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
            // Order 50 draws the held sprite above the rest of the scene until OnMouseUp restores
            // Sort.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }

        // The downArrow point depends on the shovel state: the bowl point while ShowelBowl is set,
        // and a per-wall point while ShowelWall is set. A Wall value other than 1 or 2 gives no
        // call here, but the sprite is still raised.
        if (gameObject.transform.name == "Shovel")
        {
            if (GameManager.Instance.Wall == 1)
            {
                if (GameManager.Instance.ShowelBowl == true)
                {
                    // If both flags were set, downArrow is called twice, and the wall-point call
                    // comes second.
                    GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.27f, -1.91f);
                }
                if (GameManager.Instance.ShowelWall == true)
                {
                    GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-0.43f, -1.27f);
                }
            }
            // Wall 2 uses the same bowl point as wall 1 but its own wall point.
            if (GameManager.Instance.Wall == 2)
            {
                if (GameManager.Instance.ShowelBowl == true)
                {
                    GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.27f, -1.91f);
                }
                if (GameManager.Instance.ShowelWall == true)
                {
                    GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-0.49f, .62f);
                }
            }
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            // The first child is drawn one level above the shovel. OnMouseDrag makes it visible
            // when cement is scooped and hides it again once the wall is finished.
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
        }

        // Same lift as the slab, using the ghost "Rod1". RodM and RodL below repeat it with Rod2
        // and Rod3.
        if (gameObject.transform.name == "Rod")
        {
            GameObject.Find("Rod1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // Each BoltNSet and the Hammer with HammerN set call downArrow with the same point, so
        // placing bolt set N and then hammering it share one target. Bolt sets are not tweened, so
        // ButtonEffect and iTween are not touched for them.
        if (gameObject.transform.name == "BoltSet")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.15f, 1.82f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // Hammer has no fixed target. Whichever HammerN flag GameManager has set selects the bolt
        // point, and if several flags are set, each matching block calls downArrow in turn.
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer1 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.15f, 1.82f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Bolt2Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-0.68f, 1.86f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer2 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-0.68f, 1.86f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Bolt3Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.43f, 1.91f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer3 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.43f, 1.91f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "RodM")
        {
            GameObject.Find("Rod2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Bolt4Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.27f, .31f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer4 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.27f, .31f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Bolt5Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-.75f, .33f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer5 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-.75f, .33f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Bolt6Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.59f, .35f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer6 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.59f, .35f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "RodL")
        {
            GameObject.Find("Rod3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Bolt7Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.68f, -1.49f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer7 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.68f, -1.49f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Bolt8Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-.58f, -1.47f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer8 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-.58f, -1.47f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Bolt9Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.8f, -1.45f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer9 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.8f, -1.45f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // Only the seat piece numbered by SeatCounter reacts, with its ghost of the same number.
        // SeatCounter 4, for example, matches "SeatSet4" and shows "Seat4" at half alpha.
        if (gameObject.transform.name == "SeatSet" + GameManager.Instance.SeatCounter)
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Seat" + GameManager.Instance.SeatCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, .5f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }

        // The downArrow point follows the current seat, and these nine points pair with the nine
        // Rect boxes used in OnMouseDrag. A SeatCounter outside 1 to 9 makes no call, though the
        // torch is still raised.
        if (gameObject.transform.name == "welding")
        {
            if (GameManager.Instance.SeatCounter == 1)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.36f, 2.33f);

            }
            if (GameManager.Instance.SeatCounter == 2)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-.66f, 2.33f);
            }
            if (GameManager.Instance.SeatCounter == 3)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.11f, 2.33f);
            }
            if (GameManager.Instance.SeatCounter == 4)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.65f, 1.02f);
            }
            if (GameManager.Instance.SeatCounter == 5)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-.69f, 1.02f);
            }
            if (GameManager.Instance.SeatCounter == 6)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.34f, 1.02f);
            }
            if (GameManager.Instance.SeatCounter == 7)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-3.8f, -.79f);
            }
            if (GameManager.Instance.SeatCounter == 8)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-.63f, -.79f);
            }
            if (GameManager.Instance.SeatCounter == 9)
            {
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(2.76f, -.94f);
            }

            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            // Order 51 keeps the torch's first child drawn above the torch itself.
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
        }



        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    /// <summary>
    /// Runs every frame while the button stays held after a press on this collider. It first moves
    /// the object, then runs every placement block whose name matches. Names such as Hammer have
    /// several blocks, and each of them is tested every frame.
    /// </summary>
    void OnMouseDrag()
    {
        // The mouse is projected at depth screenPoint.z, and the press offset is added back.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Movement gate for cement spreading. Traced over four frames: A stores P0, sets flag1 and
        // may take a step, which sets flag2; B sees P1 ≠ P0, clears both flags and steps again; C
        // stores P2 and is blocked by flag2; D sees a move, clears the flags and steps. Steady
        // dragging therefore steps on about every other frame, and holding still stops after one
        // step.
        if (flag1 == 0)
        {
            myPos = transform.position;
            flag1 = 1;
        }
        if (myPos != transform.position)
        {
            flag1 = 0;
            flag2 = 0;
        }
        // The welding torch is clamped to x from -5.7 to 4.95 and y from -2.57 to 2.56, so a mouse
        // point at x 6 puts it at 4.95. The two-argument Vector3 sets z to 0.
        if (gameObject.transform.name == "welding")
        {
            gameObject.transform.position = new Vector3(Mathf.Clamp(curPosition.x, -5.7f, 4.95f), Mathf.Clamp(curPosition.y, -2.57f, 2.56f));
        }
        else
        {
            // Every other object follows the cursor without limits, with z forced to 0.
            gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        }

        if (gameObject.transform.name == "Slap" + GameManager.Instance.Wall)
        {

            // Placement succeeds as soon as the slab's pivot enters the ghost's world-space
            // bounds, during the drag, without waiting for release.
            if (GameObject.Find("Slap-" + GameManager.Instance.Wall).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                // Destroy takes effect at the end of the frame, so the rest of this method and
                // ActionMoveEvent still run now. After that the object gets no more mouse
                // messages, so the reset in OnMouseUp never undoes the placement.
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                // Random.Range with int arguments excludes its maximum, so the picks are TaskP1 to
                // TaskP14, Front1 to Front7 and Task1 to Task11. Each of those objects must exist
                // and be active, because GameObject.Find returns null otherwise.
                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                // The held slab is made invisible and the ghost made solid, so the slab appears
                // set in its place.
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Slap-" + GameManager.Instance.Wall).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                // CementBowlM on AudienceStand starts the next step. It is reached once per slab,
                // because this component stops receiving drag calls after this frame.
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().CementBowlM();
            }
        }

        // Scooping: while the Ciment sprite is below full alpha and the shovel's bounds cover the
        // dabracement object's position, the shovel counts as loaded. The check repeats on every
        // frame the condition holds, so the flag writes and the downArrow call repeat too.
        if (gameObject.transform.name == "Shovel")
        {
            if (GameObject.Find("Ciment").GetComponent<SpriteRenderer>().color.a < 1)
            {
                if (gameObject.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("dabracement").transform.position))
                {
                    // This pair of values is the loaded state that the spreading block below and
                    // OnMouseDown both read.
                    GameManager.Instance.ShowelBowl = false;
                    GameManager.Instance.ShowelWall = true;
                    if (GameManager.Instance.Wall == 1)
                    {
                        GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-0.43f, -1.27f);
                    }
                    if (GameManager.Instance.Wall == 2)
                    {
                        GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(-0.49f, .62f);
                    }
                    // The first child is shown at full alpha to mark the load.
                    gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    print("Next");
                }
            }
        }

        // Spreading: each allowed frame inside the current wall's band grows the cement+Wall
        // object by 0.01 on x and y. Once its x scale has reached 1, the next allowed frame
        // finishes the wall instead of growing it.
        if (gameObject.transform.name == "Shovel")
        {
            // The wall band for wall 1 is -4.2 < x < 2.97 and -2.1 < y < -1.48. All tests are
            // strict, so a position exactly on an edge does not count. Only a loaded shovel
            // (ShowelWall) spreads cement.
            if (GameManager.Instance.Wall == 1)
            {
                if (gameObject.transform.position.x > -4.2f)
                {
                    if (gameObject.transform.position.y > -2.1f)
                    {
                        if (gameObject.transform.position.x < 2.97f)
                        {
                            // The three conditions here are the band's top edge, the flag2
                            // movement gate and the loaded state.
                            if (gameObject.transform.position.y < -1.48f && flag2 == 0 && GameManager.Instance.ShowelWall)
                            {
                                if (GameObject.Find("cement" + GameManager.Instance.Wall).transform.localScale.x < 1)
                                {
                                    // Example: from an x scale of 0.5, about 50 allowed frames
                                    // bring it to 1, and one more allowed frame takes the else
                                    // branch. The two-argument Vector3 sets the scale's z to 0.
                                    GameObject.Find("cement" + GameManager.Instance.Wall).transform.localScale = new Vector3(GameObject.Find("cement" + GameManager.Instance.Wall).transform.localScale.x + .01f, GameObject.Find("cement" + GameManager.Instance.Wall).transform.localScale.y + .01f);
                                }
                                else
                                {
                                    // Finishing hides the Arrow object and plays the same random
                                    // effects as the other placements.
                                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                                    GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                                    GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                                    // Clearing ShowelWall ends spreading on wall 1 and stops
                                    // OnMouseDown from calling downArrow with the wall point.
                                    GameManager.Instance.ShowelWall = false;
                                    gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                                    // Once the wall is done the shovel can no longer be dragged,
                                    // and its OnMouseUp reset no longer runs.
                                    Destroy(gameObject.GetComponent<Drag>());
                                    Destroy(gameObject.GetComponent<BoxCollider>());

                                    // CementBowlBM on AudienceStand starts the next step after the
                                    // wall is finished.
                                    GameObject.Find("AudienveStand").GetComponent<AudienceStand>().CementBowlBM();

                                }
                                // flag2 is set whether or not the cement grew, so the next step
                                // needs the shovel to move first (see the flag1 gate above).
                                flag2 = 1;
                            }
                        }
                    }
                }
            }
            // Wall 2 band: -3.78 < x < 2.563 and -0.2 < y < 0.183, strict like wall 1. When it
            // finishes, this branch hides the Arrow object and the load sprite but leaves
            // ShowelWall unchanged.
            if (GameManager.Instance.Wall == 2)
            {
                if (gameObject.transform.position.x > -3.78f)
                {
                    if (gameObject.transform.position.y > -.2f)
                    {
                        if (gameObject.transform.position.x < 2.563f)
                        {
                            if (gameObject.transform.position.y < .183f && flag2 == 0 && GameManager.Instance.ShowelWall)
                            {
                                // The growth and completion rules here are the same as for wall 1.
                                if (GameObject.Find("cement" + GameManager.Instance.Wall).transform.localScale.x < 1)
                                {
                                    GameObject.Find("cement" + GameManager.Instance.Wall).transform.localScale = new Vector3(GameObject.Find("cement" + GameManager.Instance.Wall).transform.localScale.x + .01f, GameObject.Find("cement" + GameManager.Instance.Wall).transform.localScale.y + .01f);
                                }
                                else
                                {
                                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                                    GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                                    GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                                    gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                                    Destroy(gameObject.GetComponent<Drag>());
                                    Destroy(gameObject.GetComponent<BoxCollider>());

                                    GameObject.Find("AudienveStand").GetComponent<AudienceStand>().CementBowlBM();

                                }
                                flag2 = 1;
                            }
                        }
                    }
                }
            }
        }

        // Dropping the rod's pivot inside Rod1's bounds hides the held rod and makes the ghost
        // solid in its place. It then ends dragging, hides the Arrow object, plays effects and
        // calls BoltM.
        if (gameObject.transform.name == "Rod")
        {
            if (GameObject.Find("Rod1").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().BoltM();

            }
        }

        // A bolt set is placed when its pivot enters BigBolt1's bounds. The set itself is hidden
        // and three separate bolt sprites, Bolt1 to Bolt3, are made solid in its place before
        // HammerM is called.
        if (gameObject.transform.name == "BoltSet")
        {
            if (GameObject.Find("BigBolt1").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Bolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Bolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Bolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().HammerM();
            }
        }

        // Hammer step 1: with Hammer1 set, the strict box 1.15 < x < 3.7, -0.09 < y < 2.65 counts
        // as a hit. It contains bolt 1's downArrow point (2.15, 1.82). This is a fixed box, not a
        // sprite's bounds.
        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > 1.15f)
            {
                if (gameObject.transform.position.y > -.09f)
                {
                    if (gameObject.transform.position.x < 3.7f)
                    {
                        if (gameObject.transform.position.y < 2.65f && GameManager.Instance.Hammer1 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // The hammer snaps to a fixed local spot before Hammer1Work is called.
                            // Clearing Hammer1 afterwards keeps this block from firing again.
                            gameObject.transform.localPosition = new Vector3(1.78f, .18f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer1Work();
                            GameManager.Instance.Hammer1 = false;
                        }
                    }
                }
            }
        }

        // Same pattern as BoltSet, using BigBolt2 and the Rod1MBolt sprites, followed by Hammer2M.
        // Bolt3Set to Bolt9Set below repeat it with their own BigBolt, sprite trio and HammerNM
        // call.
        if (gameObject.transform.name == "Bolt2Set")
        {
            if (GameObject.Find("BigBolt2").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod1MBolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod1MBolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod1MBolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());


                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer2M();
            }
        }

        // Hammer step 2: the box -1.42 < x < 0.47, 0.31 < y < 2.51 contains bolt 2's point (-0.68,
        // 1.86). The remaining Hammer blocks repeat this with their own box, snap point,
        // HammerNWork call and flag.
        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.y > .31f)
                {
                    if (gameObject.transform.position.x < .47f)
                    {
                        if (gameObject.transform.position.y < 2.51f && GameManager.Instance.Hammer2 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-1.009f, .172f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer2Work();
                            GameManager.Instance.Hammer2 = false;
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Bolt3Set")
        {
            if (GameObject.Find("BigBolt3").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod1LBolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod1LBolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod1LBolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());


                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer3M();
            }
        }

        // Step 3 box: -3.79 < x < -2.23, 0.12 < y < 2.23, around the point (-3.43, 1.91).
        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > -3.79f)
            {
                if (gameObject.transform.position.y > .12f)
                {
                    if (gameObject.transform.position.x < -2.23f)
                    {
                        if (gameObject.transform.position.y < 2.23f && GameManager.Instance.Hammer3 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-3.702f, .138f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer3Work();
                            GameManager.Instance.Hammer3 = false;
                        }
                    }
                }
            }
        }

        // The middle rod uses Rod2 as its ghost and calls SecondRod1BoltM when placed.
        if (gameObject.transform.name == "RodM")
        {
            if (GameObject.Find("Rod2").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().SecondRod1BoltM();
            }
        }

        if (gameObject.transform.name == "Bolt4Set")
        {
            if (GameObject.Find("BigBolt4").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod2RBolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod2RBolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod2RBolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());


                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer4M();
            }
        }

        // Step 4 box: 1.61 < x < 3.24, -1.81 < y < 0.67, around the point (2.27, 0.31).
        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > 1.61f)
            {
                if (gameObject.transform.position.y > -1.81f)
                {
                    if (gameObject.transform.position.x < 3.24f)
                    {
                        if (gameObject.transform.position.y < .67f && GameManager.Instance.Hammer4 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(1.91f, -1.417f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer4Work();
                            GameManager.Instance.Hammer4 = false;
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Bolt5Set")
        {
            if (GameObject.Find("BigBolt5").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod2MBolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod2MBolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod2MBolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());


                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer5M();
            }
        }

        // Step 5 box: -1.37 < x < 0.11, -0.95 < y < 0.77, around the point (-0.75, 0.33).
        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > -1.37f)
            {
                if (gameObject.transform.position.y > -.95f)
                {
                    if (gameObject.transform.position.x < .11f)
                    {
                        if (gameObject.transform.position.y < .77f && GameManager.Instance.Hammer5 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-1.08f, -1.39f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer5Work();
                            GameManager.Instance.Hammer5 = false;
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Bolt6Set")
        {
            if (GameObject.Find("BigBolt6").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod2LBolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod2LBolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod2LBolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());


                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer6M();
            }
        }

        // Step 6 box: -4.54 < x < -2.54, -1.09 < y < 0.79, around the point (-3.59, 0.35).
        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > -4.54f)
            {
                if (gameObject.transform.position.y > -1.09f)
                {
                    if (gameObject.transform.position.x < -2.54f)
                    {
                        if (gameObject.transform.position.y < .79f && GameManager.Instance.Hammer6 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-3.916f, -1.4f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer6Work();
                            GameManager.Instance.Hammer6 = false;
                        }
                    }
                }
            }
        }

        // The last rod uses Rod3 as its ghost and calls ThirdRod1BoltM when placed.
        if (gameObject.transform.name == "RodL")
        {
            if (GameObject.Find("Rod3").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().ThirdRod1BoltM();
            }
        }

        if (gameObject.transform.name == "Bolt7Set")
        {
            if (GameObject.Find("BigBolt7").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod3RBolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod3RBolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod3RBolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());


                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer7M();
            }
        }

        // Step 7 box: 2.01 < x < 4.04, -3.5 < y < -0.87, around the point (2.68, -1.49). Unlike
        // the torch, the hammer is not clamped, so it can reach this low.
        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > 2.01f)
            {
                if (gameObject.transform.position.y > -3.5f)
                {
                    if (gameObject.transform.position.x < 4.04f)
                    {
                        if (gameObject.transform.position.y < -.87f && GameManager.Instance.Hammer7 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(2.327f, -3.232f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer7Work();
                            GameManager.Instance.Hammer7 = false;
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Bolt8Set")
        {
            if (GameObject.Find("BigBolt8").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod3MBolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod3MBolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod3MBolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());


                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer8M();
            }
        }

        // Step 8 box: -1.41 < x < 0.89, -3.65 < y < -0.77, around the point (-0.58, -1.47).
        if (gameObject.transform.name == "Hammer")
        {
            // -1.41 is a double literal, so the float x is widened for this comparison.
            if (gameObject.transform.position.x > -1.41)
            {
                if (gameObject.transform.position.y > -3.65f)
                {
                    if (gameObject.transform.position.x < .89f)
                    {
                        if (gameObject.transform.position.y < -.77f && GameManager.Instance.Hammer8 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-.97f, -3.24f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer8Work();
                            GameManager.Instance.Hammer8 = false;
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Bolt9Set")
        {
            if (GameObject.Find("BigBolt9").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Rod3LBolt1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod3LBolt2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Rod3LBolt3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());


                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer9M();
            }
        }

        // Step 9 box: -4.6 < x < -2.39, -3.38 < y < -0.91, around the point (-3.8, -1.45). Its
        // -4.6 bound is a double literal like the one in step 8.
        if (gameObject.transform.name == "Hammer")
        {
            if (gameObject.transform.position.x > -4.6)
            {
                if (gameObject.transform.position.y > -3.38f)
                {
                    if (gameObject.transform.position.x < -2.39f)
                    {
                        if (gameObject.transform.position.y < -.91f && GameManager.Instance.Hammer9 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-4.12f, -3.22f, 0);
                            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().Hammer9Work();
                            GameManager.Instance.Hammer9 = false;
                        }
                    }
                }
            }
        }

        // Only the seat piece numbered by SeatCounter is tested, against the bounds of its
        // matching Seat ghost.
        if (gameObject.transform.name == "SeatSet" + GameManager.Instance.SeatCounter)
        {
            if (GameObject.Find("Seat" + GameManager.Instance.SeatCounter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.localPosition))
            {
                Destroy(gameObject.GetComponent<Drag>());
                Destroy(gameObject.GetComponent<BoxCollider>());

                // The held piece is made invisible and, after the effects, the ghost is made
                // solid, so the seat appears fixed in place.
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                GameObject.Find("Seat" + GameManager.Instance.SeatCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                // WeldingMove on AudienceStand starts the welding step for this seat.
                GameObject.Find("AudienveStand").GetComponent<AudienceStand>().WeldingMove();
            }
        }

        // Welding: each seat number passes its own box and snap point to Rect. SeatCounter 1, for
        // example, uses -3.9 < x < -2.26, 0.81 < y < 2.33 and snaps to (-3.661, 1.518). At most
        // one block runs per frame, since SeatCounter has a single value.
        if (gameObject.transform.name == "welding")
        {
            if (GameManager.Instance.SeatCounter == 1)
            {
                Rect(-3.9f, .81f, -2.26f, 2.33f, -3.661f, 1.518f);
            }
            if (GameManager.Instance.SeatCounter == 2)
            {
                Rect(-1.72f, .83f, .58f, 2.72f, -.965f, 1.518f);
            }
            if (GameManager.Instance.SeatCounter == 3)
            {
                Rect(1.11f, .85f, 3.63f, 2.77f, 1.738f, 1.518f);
            }
            if (GameManager.Instance.SeatCounter == 4)
            {
                // The middle row (seats 4 to 6) snaps to y 0.02, the top row to 1.518 and the
                // bottom row to -1.787.
                Rect(-4.23f, -.41f, -2.28f, 1.21f, -3.859f, 0.02f);
            }
            if (GameManager.Instance.SeatCounter == 5)
            {
                Rect(-1.54f, -.54f, .55f, 1.11f, -1.042f, 0.02f);
            }
            if (GameManager.Instance.SeatCounter == 6)
            {
                Rect(1.2f, -.58f, 3.2f, .98f, 1.865f, 0.02f);
            }
            if (GameManager.Instance.SeatCounter == 7)
            {
                Rect(-4.71f, -2.51f, -2.49f, -.78f, -4.04f, -1.787f);
            }
            if (GameManager.Instance.SeatCounter == 8)
            {
                Rect(-1.43f, -2.46f, .92f, -.62f, -.83f, -1.787f);
            }
            if (GameManager.Instance.SeatCounter == 9)
            {
                Rect(1.7f, -2.59f, 4.08f, -.62f, 2.359f, -1.787f);
            }
        }

        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    /// <summary>
    /// Runs on release only while this component still exists, so it never reaches placed objects.
    /// It undoes the press: it hides ghosts, re-adds ButtonEffect where it was removed, calls
    /// downArrow with a pickup point, and restores layer and position.
    /// </summary>
    void OnMouseUp()
    {
        // The cursor is made visible on every release, whatever the object.
        Cursor.visible = true;
        if (gameObject.transform.name == "Slap" + GameManager.Instance.Wall)
        {
            // ButtonEffect was destroyed on press, and adding it back resumes the idle effect.
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Slap-" + GameManager.Instance.Wall).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            // Unlike the hammer and bolt branches, this one restores the slab whatever the shared
            // flags say.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }

        if (gameObject.transform.name == "Shovel")
        {
            // downArrow is called with (4.95, 0.05) each time the shovel is released, loaded or
            // not.
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(4.95f, .05f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            // The child is set back to 51, and the shovel itself returns to Sort.
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
            gameObject.transform.localPosition = Pos;
        }

        if (gameObject.transform.name == "Rod")
        {
            // Hides the Rod1 ghost again. RodM and RodL below do the same for Rod2 and Rod3.
            GameObject.Find("Rod1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.AddComponent<ButtonEffect>();
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "BoltSet")
        {
            // Every bolt set releases with the downArrow point (5.07, -1.53), and every hammer
            // with (5.44, -1.64).
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        // The hammer resets only while some HammerN flag is set. If several flags are set, each
        // matching block repeats the same reset.
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer1 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Bolt2Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer2 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Bolt3Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer3 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "RodM")
        {
            GameObject.Find("Rod2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.AddComponent<ButtonEffect>();
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer4 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Bolt4Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer5 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Bolt5Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer6 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Bolt6Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "RodL")
        {
            GameObject.Find("Rod3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.AddComponent<ButtonEffect>();
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer7 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Bolt7Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer8 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Bolt8Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer9 == true)
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.44f, -1.64f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }
        if (gameObject.transform.name == "Bolt9Set")
        {
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.07f, -1.53f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.position = Pos;
        }

        // Seat pieces go back to order 50, not Sort, so they stay drawn above the scene after
        // release.
        if (gameObject.transform.name == "SeatSet" + GameManager.Instance.SeatCounter)
        {
            gameObject.AddComponent<ButtonEffect>();
            // Hides this seat's ghost, which OnMouseDown had shown at half alpha.
            GameObject.Find("Seat" + GameManager.Instance.SeatCounter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            gameObject.transform.localPosition = Pos;
        }
        if (gameObject.transform.name == "welding")
        {
            // downArrow is called with (5.01, -0.98) on every release of the welding torch,
            // whatever the seat.
            GameObject.Find("AudienveStand").GetComponent<AudienceStand>().downArrow(5.01f, -.98f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            // Child order returns to 51 while the torch returns to Sort, keeping the child drawn
            // above it.
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
            gameObject.transform.localPosition = Pos;
        }

        if (ActionUpEvent != null)
            ActionUpEvent();
    }


    /// <summary>
    /// Welding placement test called by OnMouseDrag every frame until it succeeds. A hit needs the
    /// torch's world position strictly inside x1 &lt; x &lt; x2 and y1 &lt; y &lt; y2. On a hit it
    /// ends dragging, hides the Arrow object, snaps the torch to (xPosition, yPosition, 0) in local
    /// space and calls WeldingWork. Outside the box it changes nothing.
    /// </summary>
    void Rect(float x1, float y1, float x2, float y2, float xPosition, float yPosition)
    {
        if (gameObject.transform.position.x > x1)
        {
            if (gameObject.transform.position.y > y1)
            {
                if (gameObject.transform.position.x < x2)
                {
                    // With the seat 5 box, a torch at (-0.5, 0.3) passes all four tests and snaps
                    // to (-1.042, 0.02). At exactly y 1.11 it fails, because the edges are
                    // excluded.
                    if (gameObject.transform.position.y < y2)
                    {
                        // As in OnMouseDrag, Destroy takes effect at the end of the frame, and no
                        // OnMouseUp reset follows it.
                        Destroy(gameObject.GetComponent<Drag>());
                        Destroy(gameObject.GetComponent<BoxCollider>());

                        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

                        gameObject.transform.localPosition = new Vector3(xPosition, yPosition, 0);
                        // WeldingWork on AudienceStand runs once per seat, because dragging ends
                        // with this hit.
                        GameObject.Find("AudienveStand").GetComponent<AudienceStand>().WeldingWork();
                    }
                }
            }
        }
    }
}
