/*
 * Holds per-enemy data as fields editable in the Inspector: display names and comments, each
 * paired with a separate English field, a faction value, five status-effect values stored as
 * floats, a serializable stat block, and an experience reward. It has no methods and only stores
 * data.
 */
using UnityEngine;

public class EnemyStatus : MonoBehaviour {
	public string enemyName;
    public string enemyNameEng;

    /// <summary>
    /// Serializable so that Unity shows and saves the nested stat block as part of this component.
    /// </summary>
    [System.Serializable]
    public class Attribute {
        public int hp;
        public int mp;
        public int atk;
        public int def;
        public int spd;
        public int hit;
        public float criticalRate;
        public float atkSpd;
        public float atkRange;
        public float movespd;
    }

    //開戦通知の種族
    public enum Fuction {
        Enemy,
        Alf,
        Asgard,
        Titano,
        Elran,
        Folus,
        Mugos,
        Helheim,
        Vioc,
        Pononoloa,
        Vampolos,
        Golem,
        Zaia,
        Anyone,
        Zonbie
    };

    /// <summary>
    /// Defaults to Enemy unless it is set in the Inspector.
    /// </summary>
    public Fuction fuction = Fuction.Enemy;

    /// <summary>
    /// These effect values are floats rather than bools, so each one can hold more than an on or
    /// off state.
    /// </summary>
    public float poisonFlg;
    public float fireFlg;
    public float snareFlg;
    public float zombieFlg;
    public float blindFlg;

    public string commentStr;
    public string commentStrEng;

    public string commentHateStr;
    public string commentHateStrEng;

    public Attribute status;

    public int expGive;

}
