using UnityEngine;

public class Pet_Mow : MonoBehaviour 
{
    private float intTime;
    
    // Use this for initialization
    void Start () 
    {
    }
    
    // Update is called once per frame
    void Update () 
    {
        intTime += Time.deltaTime;
        
        // Drops an item about every 10 s through the DropItem on this object.
        if (intTime > 10.0f)
        {
            GetComponent<DropItem>().UseDropItem();
            intTime = 0f;
        }
        
    }
}
