/*
 * Plays a two-phase ninja leap. Start records the starting point and hides the child sprite named
 * TrapNinjaAttack. Each frame, the ninja then moves fast up and to the right while the sprite
 * fades in. After 300 units of x travel, it switches to a slow drift while the sprite fades out.
 */
using UnityEngine;

public class TrapNinjaAttack : MonoBehaviour
{
    public GameObject Ninja;
    private Vector2 sPosition;
    // Start is called before the first frame update
    void Start()
    {
        sPosition = Ninja.transform.position;   //初始位置
        Ninja.transform.Find("TrapNinjaAttack").gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);//FadeIn_獲取該物件Fade_IN的顏色
    }

    void Update()
    {
        // At 1500 units per second, the fast phase lasts about 0.2 seconds, and alpha rising 15
        // per second reaches full in about a fifteenth of a second.
        if(Ninja.transform.position.x <= sPosition.x + 300)   
        {
            if (Ninja.transform.Find("TrapNinjaAttack").gameObject.GetComponent<SpriteRenderer>().color.a < 1)
            {
                    Ninja.transform.Find("TrapNinjaAttack").gameObject.GetComponent<SpriteRenderer>().color = new Color
                (
                    1,
                    1,
                    1,
                    Ninja.transform.Find("TrapNinjaAttack").gameObject.GetComponent<SpriteRenderer>().color.a + 15 * Time.deltaTime
                );
            }
            Ninja.transform.position = new Vector2(
                //X軸向
                Ninja.transform.position.x + 1500 * Time.deltaTime,
                //Y軸向
                Ninja.transform.position.y + 750 * Time.deltaTime
            );
            // Returning here stops the slow phase from also running in the frame where the move
            // crosses the 300 mark.
            return;
        }

        if(Ninja.transform.position.x > sPosition.x + 300)
        {
            // At 2.5 per second, full alpha takes about 0.4 seconds to fade to zero.
            if (Ninja.transform.Find("TrapNinjaAttack").gameObject.GetComponent<SpriteRenderer>().color.a > 0)
            {
                Ninja.transform.Find("TrapNinjaAttack").gameObject
                .GetComponent<SpriteRenderer>().color = new Color
                (
                    1,
                    1,
                    1,
                    Ninja.transform.Find("TrapNinjaAttack").gameObject.GetComponent<SpriteRenderer>().color.a - 2.5f * Time.deltaTime
                );
            }
            Ninja.transform.position = new Vector2(
                //X軸向
                Ninja.transform.position.x + 40 * Time.deltaTime,
                //Y軸向
                Ninja.transform.position.y + 20 * Time.deltaTime
            );
        }
    }
}
