/*
 * Every 2.5 seconds, heals the Player-tagged object's PlayerStatus by 1 HP, capped at hpMax.
 */
using UnityEngine;

public class Pet_Mof : MonoBehaviour 
{
    private GameObject rootObject;
    private PlayerStatus playerOyaStatus;
    
    private float intTime;
    
    // Use this for initialization
    void Start () 
    {
    }
    
    // Update is called once per frame
    void Update () 
    {
        // The Player and its PlayerStatus are looked up only while rootObject is null.
        if (rootObject == null)
        {
            rootObject = GameObject.FindWithTag("Player");
            playerOyaStatus = rootObject.GetComponent<PlayerStatus>();
        }
        
        intTime += Time.deltaTime;
        
        if (intTime > 2.5f)
        {
            playerOyaStatus.statusCal.hp += 1;
            // The cap keeps hp at most hpMax: at 100 of 100, hp goes to 101 and is set back to
            // 100.
            if (playerOyaStatus.statusCal.hp > playerOyaStatus.hpMax)
               playerOyaStatus.statusCal.hp = playerOyaStatus.hpMax;

            intTime = 0f;
        }
        
    }
}
