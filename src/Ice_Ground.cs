/*
 * Handles a spawned ice object. It pins the ice to its starting height and keeps it upright, grows
 * it from a scale of 0.3 to 1, or to 1.5 when nVar.PS_BigIce is 1, and fades its two child sprites
 * down to about 0.7 alpha. Start sizes the box collider to match the final size. The ice also
 * turns off the box collider of any other object tagged Ice_Ground that stays overlapping it.
 */
using UnityEngine;

public class Ice_Ground : MonoBehaviour {

public GameObject Ice;
public float nY;

Vector2 eOffset;
Vector2 eSize;

void Start () {
Ice.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
nY=Ice.transform.position.y;
//碰撞体修正
if (nVar.PS_BigIce==1){
eOffset=new Vector2(0,40);
eSize=new Vector2(30,80);
Ice.GetComponent<BoxCollider2D>().offset=eOffset;
Ice.GetComponent<BoxCollider2D>().size=eSize;
} else 
{
eOffset=new Vector2(0,30);
eSize=new Vector2(20,60);
Ice.GetComponent<BoxCollider2D>().offset=eOffset;
Ice.GetComponent<BoxCollider2D>().size=eSize;	
}//碰撞体修正
}

void Update () {
// The whole update is skipped while the game is paused with timeScale 0.
if (Time.timeScale != 0) {
Ice.transform.rotation = Quaternion.Euler (new Vector3(0,0,0));
Ice.transform.position = new Vector2(Ice.transform.position.x, nY);
// Growth is 20 units per second, checked before each step, so the final scale can overshoot
// slightly. Any PS_BigIce value other than 0 or 1 stops growth at 0.3.
if (Ice.transform.localScale.x<1 && nVar.PS_BigIce==0){
	Ice.transform.localScale=new Vector3(Ice.transform.localScale.x+20*Time.deltaTime,Ice.transform.localScale.y+20*Time.deltaTime,Ice.transform.localScale.z+20*Time.deltaTime);
	} else
if (Ice.transform.localScale.x<1.5f && nVar.PS_BigIce==1){
	Ice.transform.localScale=new Vector3(Ice.transform.localScale.x+20*Time.deltaTime,Ice.transform.localScale.y+20*Time.deltaTime,Ice.transform.localScale.z+20*Time.deltaTime);
	}

GameObject Ice_Ground1 = Ice.transform.Find("Ice1").gameObject;
GameObject Ice_Ground2 = Ice.transform.Find("Ice2").gameObject;
// Alpha drops by 0.45 per second only while it is above 0.7, so it settles just below 0.7.
if (Ice_Ground1.GetComponent<SpriteRenderer>().color.a > 0.7f) {Ice_Ground1.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,Ice_Ground1.GetComponent<SpriteRenderer>().color.a-0.45f*Time.deltaTime);}
if (Ice_Ground2.GetComponent<SpriteRenderer>().color.a > 0.7f) {Ice_Ground2.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,Ice_Ground2.GetComponent<SpriteRenderer>().color.a-0.45f*Time.deltaTime);}

}
}

void OnTriggerStay2D (Collider2D obj) {
if (obj.gameObject.tag == "Ice_Ground") {obj.GetComponent<BoxCollider2D>().enabled = false;}
}

}
