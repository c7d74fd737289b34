/*
 * Moves a fired arrow along a curved path, rotates it to face its heading, and turns it into a
 * fire or ice ground effect when it leaves the play area or first touches an enemy. Start aims it
 * from its spawn point toward the mouse in world space. Update then bends that heading a little
 * every frame and scales each step by the shared speed nVar.mAS. The active Arrow_Fire or
 * Arrow_Frost child decides which effect is spawned. Sound requests are passed to nVar by setting
 * its Sound_Burn or Sound_Ice flag to 1.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
    public nVar GetSound;
    public GameObject TheArrow;
    /// <summary>
    /// Holds the spawn position until the first Update, then holds the current heading that each
    /// step is scaled by.
    /// </summary>
    public Vector3 P;
    public Vector3 TD;
    public float A;
    public GameObject Fire_Burn;
    public GameObject Ice_Ground;
    /// <summary>
    /// One-way latch, so a single arrow spawns at most one effect from enemy collisions.
    /// </summary>
    public bool CreateFireIce;
    /// <summary>
    /// Cleared only in the out-of-bounds branch, which returns before the movement block and
    /// destroys the arrow.
    /// </summary>
    private bool ArrowMove = true;

    private void Start()
    {
        P = TheArrow.transform.position;

        // Heading from the arrow to the mouse. For example, a mouse 300 units right and 400 up
        // gives (0.6, 0.8) after z is zeroed and the vector is normalized.
        TD = (Camera.main.ScreenToWorldPoint(Input.mousePosition) - P);
        TD.z = 0f;
        TD.Normalize();

        // The arrow starts fully transparent, and Update fades it in.
        TheArrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
    }

    private void Update()
    {
        // While the game is paused, the arrow neither moves nor checks its bounds.
        if (Time.timeScale == 0f)
        {
            return;
        }

        // nVar.mAS is a static that nVar.Update recomputes. It is 0 until that runs, and the arrow
        // stays still until then.
        float S = nVar.mAS * Time.deltaTime;

        // Past x 2000, below y 120 or above y 3000, the arrow resolves into its ground effect and
        // is removed.
        if (TheArrow.transform.position.x >= 2000f || TheArrow.transform.position.y <= 120f || TheArrow.transform.position.y >= 3000f)
        {
            ArrowMove = false;
            TD = TheArrow.transform.position;
            GameObject TheArrow_Normal_Temp = TheArrow.transform.Find("Arrow_Normal").gameObject;
            // All three child sprites get a y scale of 3. The fire and frost children take their x
            // and z from Arrow_Normal.
            TheArrow_Normal_Temp.transform.localScale = new Vector3(TheArrow_Normal_Temp.transform.localScale.x, 3f, TheArrow_Normal_Temp.transform.localScale.z);
            GameObject TheArrow_Fire_Temp = TheArrow.transform.Find("Arrow_Fire").gameObject;
            TheArrow_Fire_Temp.transform.localScale = new Vector3(TheArrow_Normal_Temp.transform.localScale.x, 3f, TheArrow_Normal_Temp.transform.localScale.z);
            GameObject TheArrow_Frost_Temp = TheArrow.transform.Find("Arrow_Frost").gameObject;
            TheArrow_Frost_Temp.transform.localScale = new Vector3(TheArrow_Normal_Temp.transform.localScale.x, 3f, TheArrow_Normal_Temp.transform.localScale.z);

            if (TheArrow_Fire_Temp.activeInHierarchy)
            {
                GameObject TempFP = Instantiate(Fire_Burn, new Vector3(TheArrow.transform.position.x, TheArrow.transform.position.y, 0f), Quaternion.identity);

                TempFP.transform.SetParent(GameObject.Find("Enemy").transform, false);

                TempFP.GetComponent<SpriteRenderer>().sortingOrder = TheArrow.GetComponent<SpriteRenderer>().sortingOrder;

                TempFP.transform.localScale = new Vector3(1f, 1.5f, 1f);

                // After parenting with worldPositionStays false, this sets the world position and
                // pins the effect to ground height 117 below the arrow.
                TempFP.transform.position = new Vector2(TheArrow.transform.position.x, 117f);

                nVar.Sound_Burn = 1;

                Destroy(TempFP, 5f);
            }

            if (TheArrow_Frost_Temp.activeInHierarchy)
            {
                GameObject TempIG = Instantiate(Ice_Ground, new Vector3(TheArrow.transform.position.x, TheArrow.transform.position.y, 0f), Quaternion.identity);

                TempIG.transform.SetParent(GameObject.Find("Enemy").transform, false);

                TempIG.GetComponent<SpriteRenderer>().sortingOrder = TheArrow.GetComponent<SpriteRenderer>().sortingOrder;

                TempIG.transform.localScale = new Vector3(1f, 1f, 1f);

                // The integer Random.Range excludes its upper bound, so this returns 1 or 2, and
                // each ice variant has a 50% chance.
                if (Random.Range(1, 3) == 1)
                {
                    TempIG.transform.Find("Ice1").gameObject.SetActive(true);
                }
                else
                {
                    TempIG.transform.Find("Ice2").gameObject.SetActive(true);
                }

                TempIG.transform.position = new Vector2(TheArrow.transform.position.x, 117f);

                nVar.Sound_Ice = 1;

                Destroy(TempIG, 4f);
            }

            Destroy(TheArrow,0f);
            return;
        }

        if (ArrowMove == true)
        {
            // Horizontal drift shrinks by 0.2 per second until it reaches 0.5, while vertical
            // drift falls by 0.5 per second without limit. Starting from (0.6, 0.8), after one
            // second the heading is about (0.5, 0.3), so the path arcs downward.
            if (TD.x > 0.5)
            {
                TD.x = TD.x - 0.2f * Time.deltaTime;
            }

            TD.y = TD.y - 0.5f * Time.deltaTime;

            // The heading is not re-normalized, so the speed changes as TD bends.
            P = TD;

            TheArrow.transform.position += P * S;

            // The angle of the heading turns the sprite so its nose follows the arc.
            A = Mathf.Atan2(TD.y, TD.x) * Mathf.Rad2Deg;
            TheArrow.transform.rotation = Quaternion.Euler(0f, 0f, A);

            // Alpha rises 0.05 per second, so reaching 0.75 takes about 15 seconds.
            if (TheArrow.GetComponent<SpriteRenderer>().color.a < 0.75f)
            {
                TheArrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, TheArrow.GetComponent<SpriteRenderer>().color.a + 0.05f * Time.deltaTime);
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D obj)
    {
        if (obj.gameObject.tag == "Enemy" && CreateFireIce == false)
        {
            CreateFireIce = true;

            GameObject TheArrow_Fire_Temp = TheArrow.transform.Find("Arrow_Fire").gameObject;
            GameObject TheArrow_Frost_Temp = TheArrow.transform.Find("Arrow_Frost").gameObject;

            // Fire returns early, so if both children are active only the fire effect spawns. This
            // handler does not destroy the arrow.
            if (TheArrow_Fire_Temp.activeInHierarchy)
            {
                GameObject TempFP = Instantiate(Fire_Burn, new Vector3(TheArrow.transform.position.x, TheArrow.transform.position.y, 0f), Quaternion.identity);

                TempFP.transform.SetParent(GameObject.Find("Enemy").transform, false);

                TempFP.GetComponent<SpriteRenderer>().sortingOrder = TheArrow.GetComponent<SpriteRenderer>().sortingOrder;

                TempFP.transform.localScale = new Vector3(1f, 1.5f, 1f);

                TempFP.transform.position = new Vector2(TheArrow.transform.position.x, 117f);

                nVar.Sound_Burn = 1;

                Destroy(TempFP, 5f);
                return;
            }

            if (TheArrow_Frost_Temp.activeInHierarchy)
            {
                GameObject TempIG = Instantiate(Ice_Ground, new Vector3(TheArrow.transform.position.x, TheArrow.transform.position.y, 0f), Quaternion.identity);
                TempIG.transform.SetParent(GameObject.Find("Enemy").transform, false);

                TempIG.GetComponent<SpriteRenderer>().sortingOrder = TheArrow.GetComponent<SpriteRenderer>().sortingOrder;

                TempIG.transform.localScale = new Vector3(1f, 1f, 1f);

                if (Random.Range(1, 3) == 1)
                {
                    TempIG.transform.Find("Ice1").gameObject.SetActive(true);
                }
                else
                {
                    TempIG.transform.Find("Ice2").gameObject.SetActive(true);
                }

                TempIG.transform.position = new Vector2(TheArrow.transform.position.x, 117f);

                nVar.Sound_Ice = 1;

                Destroy(TempIG, 4f);
            }
        }
    }
}
