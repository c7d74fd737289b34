using Steamworks;
using UnityEngine;

public class SteamScript : MonoBehaviour
{
    public bool aLV_100;

    // Start is called before the first frame update
    void Start()
    {
    string name = SteamFriends.GetPersonaName();
    Debug.Log("玩家：" + name);


    SteamUserStats.SetAchievement("LV_10"); //設定成就
    SteamUserStats.StoreStats();            //儲存成就
    // aLV_100 receives the state of "LV_10"; no other achievement is read here.
    SteamUserStats.GetAchievement("LV_10",out aLV_100); //查看成就是否達成  用"成就名稱"當引導參數
    Debug.Log("Value = " + aLV_100);                //打印輸出判斷
    }
}
