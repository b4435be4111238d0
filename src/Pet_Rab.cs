/*
 * Every second, sets the Player's defence buff timer to 1.2 and recomputes its attributes, then
 * recomputes them once more when this component is destroyed.
 */
using UnityEngine;

public class Pet_Rab : MonoBehaviour 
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
        // The lookup repeats only while rootObject is null.
        if (rootObject == null)
        {
            rootObject = GameObject.FindWithTag("Player");
            playerOyaStatus = rootObject.GetComponent<PlayerStatus>();
        }
        
        intTime += Time.deltaTime;
        
        if (intTime > 1f)
        {
            // 防御力
            playerOyaStatus.defBuffTimer = 1.2f;

            playerOyaStatus.UpdateAttribute();

            intTime = 0f;
        }
        
    }

    void OnDestroy()
    {
        // Uses the PlayerStatus cached by an earlier Update.
        playerOyaStatus.UpdateAttribute();
    }
}
