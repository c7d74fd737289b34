/*
 * On each unpaused frame, grows a damage text's scale toward 1 and moves it mostly upward.
 */
using UnityEngine;

public class Text_Damage : MonoBehaviour
{
    public GameObject TextDamage;
    void Update()   //文字特效功能設定
    {
        if(Time.timeScale != 0)
        {
            if(TextDamage.transform.localScale.x < 1)
            {
                // At 3 per second, a scale of 0 reaches 1 in about a third of a second.
                float Scale = TextDamage.transform.localScale.x + 3 * Time.deltaTime;
                TextDamage.transform.localScale = new Vector3(Scale,Scale,Scale);
            }
            TextDamage.transform.position = new Vector2(TextDamage.transform.position.x + 1 * Time.deltaTime,TextDamage.transform.position.y + 200 * Time.deltaTime);
        }
    }
}
