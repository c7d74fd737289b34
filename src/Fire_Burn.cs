/*
 * Grows the fire from a small start scale and fades its child "Fire" sprite toward 0.85 alpha,
 * pausing while time is frozen, and disables the box collider of any overlapping object tagged
 * "Fire_Burn".
 */
using UnityEngine;

public class Fire_Burn : MonoBehaviour
{
    public GameObject Fire;// Start is called before the first frame update
    void Start()
    {
        Fire.transform.localScale = new Vector3(0.3f, 0.45f, 0.3f);
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale != 0)
        {
        // Growth takes about 2.3 s for x to go from 0.3 to 1, by which time y is about 1.38 and z
        // about 1.23.
        if (Fire.transform.localScale.x < 1)
        {
            Fire.transform.localScale = new Vector3(Fire.transform.localScale.x + 0.3f * Time.deltaTime,
            Fire.transform.localScale.y + 0.4f * Time.deltaTime,
            Fire.transform.localScale.z + 0.4f * Time.deltaTime);
        }
        GameObject Fire_light = Fire.transform.Find("Fire").gameObject;
        if (Fire_light.GetComponent<SpriteRenderer>().color.a > 0.85f)
        {
                // This also sets the RGB to white; at 0.045 per second, fading from 1 to 0.85
                // takes about 3.3 s.
                Fire_light.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, Fire_light.GetComponent<SpriteRenderer>().color.a - 0.045f * Time.deltaTime);
        }
        }
    }
    void OnTriggerStay2D(Collider2D obj)
    {
        if (obj.gameObject.tag == "Fire_Burn")
        {
            obj.GetComponent<BoxCollider2D>().enabled = false;
        }
    }
}
