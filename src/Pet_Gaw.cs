/*
 * Once per second, sets the move-speed buff timer on the Player-tagged object's PlayerStatus to
 * 1.2 and recomputes its attributes.
 */
using UnityEngine;

public class Pet_Gaw : MonoBehaviour 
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
        // The Player lookup runs only while rootObject is null, so it repeats if that object is
        // destroyed.
        if (rootObject == null)
        {
            rootObject = GameObject.FindWithTag("Player");
            playerOyaStatus = rootObject.GetComponent<PlayerStatus>();
        }
        
        intTime += Time.deltaTime;
        
        if (intTime > 1f)
        {
            // 走るスピード
            playerOyaStatus.moveSpeedBuffTimer = 1.2f;
            playerOyaStatus.UpdateAttribute();

            // Resetting to zero drops leftover frame time, so each period runs slightly over one
            // second.
            intTime = 0f;
        }
        
    }
}
