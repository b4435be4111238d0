/*
 * Every 10 seconds, halves the Player's HeroController poison timer when it is positive.
 */
using UnityEngine;

public class Pet_Spd : MonoBehaviour 
{
    private GameObject rootObject;
    private HeroController heroController;

    private float intTime;
    
    // Use this for initialization
    void Start () 
    {
    }
    
    // Update is called once per frame
    void Update () 
    {
        // The HeroController is looked up only while rootObject is null.
        if (rootObject == null)
        {
            rootObject = GameObject.FindWithTag("Player");
            heroController = rootObject.GetComponent<HeroController>();
        }
        
        intTime += Time.deltaTime;
        
        if (intTime > 10f)
        {
            if (heroController.poisonTimer > 0)
            {
                // Halving turns 8 into 4, and repeated passes shrink the timer further; zero or
                // negative timers are left as they are.
                heroController.poisonTimer = heroController.poisonTimer/2;
            }

            intTime = 0f;
        }
        
    }
}
