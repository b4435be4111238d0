/*
 * Makes a pet follow the object tagged "Player". Each frame it looks up the player until found,
 * passes the current state's animation handler to the animation manager, and counts down an
 * interval. Once the interval runs out, ClickToMove runs every frame: it idles within 3.5 units of
 * the player and moves beyond that, turning toward the player and moving through the
 * CharacterController with gravity. States other than Idle and Move are never changed by the
 * movement code.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent (typeof(AnimationManagerPetAcs))]
[RequireComponent (typeof(CharacterController))]
public class PetAcsController : MonoBehaviour
{
    #region 相關參數設定
    #region 角色的相關參數
    public float movespd = 2f;//移動速度
	public ClassType classType;
    #endregion

    #region 地圖物件相關參數
    public int layerActiveGround = 11;
    public int layerActiveItem = 10;
    public int layerActiveEnemy = 9;
    #endregion

    #region 3D Model 相關參數
    [SerializeField]
    public List<GameObject> modelMesh;//3d物件
    public Color colorTakeDamage;
    #endregion

    #region animation 的相關參數
    public ControlAnimationState ctrlAnimState;
    public enum ControlAnimationState
    {
        Idle = 0,
        Move,
        WaitAttack,
        Attack,
        Cast,
        ActiveSkill,
        TakeAtk,
        Death
    }

    private AnimationManagerPetAcs animationManager;
    #endregion

    #region 移動的相關參數設定
    private float destinationDistance; //計算當前位置與目的地的距離
    private Vector3 movedir;//設定要動的方向
    private CharacterController controller;//角色的官方控制器
    private float moveSpeed;
    private Vector3 ctargetPos;//目標點
    private Vector3 targetPos;//目標點
    private Quaternion targetRotation;
    private float interval = 1f;
    #endregion

    #region 迴避率 暴擊率的相關參數
    private bool checkCritical;//計算暴擊率
    #endregion

    #region 自動攻擊的相關參數
    public bool autoAttack;
    private bool onceAttack;
    #endregion

	#region 施展技能的相關參數
	private float flinchValue;//架招延遲時間,可被中斷動作的時間
	#endregion
	private Color[] defaultColor;
    [HideInInspector]
    public bool clickedFlag;
    #endregion

    public bool dontMove;
    public bool dontClick;
    private GameObject rootObject;
    private HeroController heroController;
    private PlayerStatus playerStatus;
    [HideInInspector]
    public int sizeMesh;
    #region 初始化定義數值
    private void Start()
    {
        // Start overwrites any inspector values with these fixed layer numbers.
        layerActiveGround = 11;
        layerActiveItem = 10;
        layerActiveEnemy = 9;
        animationManager = GetComponent<AnimationManagerPetAcs>();
        controller = GetComponent<CharacterController>();
        flinchValue = 100f;
        // One slot per modelMesh entry, sized from the list as it is at Start; entries keep
        // default colors.
        defaultColor = new Color[modelMesh.Count];
    }
    #endregion

    private void Update()
    {
        // Until a Player-tagged object exists, the update returns here and nothing else runs.
        if (rootObject == null)
        {
            rootObject = GameObject.FindWithTag("Player");

            if (rootObject == null)
                return;

            heroController = rootObject.GetComponent<HeroController>();
            playerStatus = rootObject.GetComponent<PlayerStatus>();
        }

        HeroAnimationState();
        interval -= Time.deltaTime;        

        if (interval <= 0)
        {
            ClickToMove();
        }
    }

    private void HeroAnimationState()
    {
        switch (ctrlAnimState)
        {
            case ControlAnimationState.Idle:
                // The handler is rebuilt every frame while the state stays Idle.
                animationManager.animationState = new AnimationManagerPetAcs.AnimationHandle(animationManager.Idle);
                break;
            case ControlAnimationState.Move:
                animationManager.animationState = new AnimationManagerPetAcs.AnimationHandle(animationManager.Move);
                // Nothing here sets clickedFlag back to false.
                clickedFlag = true;
                break;
            // Other states keep whatever handler was last assigned.
            default:
                return;
        }
    }
    #region 編寫角色移動的程式碼
    void ClickToMove()
    {
        destinationDistance = Vector3.Distance(heroController.transform.position, transform.position);
        // Example: at distance 3 the pet idles, moveSpeed drops to 0 and interval becomes 2, so
        // the next check waits 2 s. At distance 5 it moves at movespd, and interval stays at or
        // below zero, so it checks again next frame.
        if (destinationDistance <= 3.5f)
        {
            if (ctrlAnimState == ControlAnimationState.Move ||
                   ctrlAnimState == ControlAnimationState.Idle)
            {
                ctrlAnimState = ControlAnimationState.Idle;
            }
            moveSpeed = 0;
            interval = 2;
        }
        else if (destinationDistance > 3.5f)
        {
            // Attack, TakeAtk and other states are not interrupted, and they keep their moveSpeed.
            if (ctrlAnimState == ControlAnimationState.Move ||
                ctrlAnimState == ControlAnimationState.Idle)
            {
                ctrlAnimState = ControlAnimationState.Move;
                moveSpeed = movespd;
            }
        }

        if (ctrlAnimState == ControlAnimationState.Move ||
                 ctrlAnimState == ControlAnimationState.Idle)
        {
            LookAtTarget(heroController.transform.position);
        }
        if (ctrlAnimState == ControlAnimationState.Move)
        {
            // The direction is recomputed only on the ground; in the air the last movedir carries
            // on while gravity builds up.
            if (controller.isGrounded)
            {
                movedir = Vector3.zero;
                movedir = transform.TransformDirection(Vector3.forward * moveSpeed);
            }
        }
        else
        {
            // Eases motion to a stop. At deltaTime 0.02 the factor is 0.2, so 20% of the remaining
            // motion is removed per frame.
            movedir = Vector3.Lerp(movedir, Vector3.zero, Time.deltaTime * 10);
        }

        movedir.y -= 20 * Time.deltaTime;
        // CharacterController.Move takes a displacement, so the velocity is scaled by the frame
        // time.
        controller.Move(movedir * Time.deltaTime);
    }

    public void LookAtTarget(Vector3 _targetPos)
    {
        targetPos.x = _targetPos.x;
        // Keeps the pet's own height so it turns only around the vertical axis.
        targetPos.y = transform.position.y;
        targetPos.z = _targetPos.z;
        transform.LookAt(targetPos);
    }

    #endregion
    public void ResetState()
    {
        moveSpeed = 0f;
        movedir = Vector3.zero;
        destinationDistance = 0;
        ctrlAnimState = ControlAnimationState.Idle;
        // Invoke finds the method by its string name, so renaming resetCheckAttack stops this call
        // from working.
        Invoke("resetCheckAttack", 0.1f);
    }

    // Clears the accessory's attack latch, as ResetState asks 0.1 s later.
    void resetCheckAttack()
    {
        animationManager.checkAttack = false;
    }

    /// <summary>
    /// Unlike ResetState, this keeps the current animation state.
    /// </summary>
    public void ResetMove()
    {
        moveSpeed = 0f;
        movedir = Vector3.zero;
        destinationDistance = 0;
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Touching an object tagged "Collider" halts motion until the next ClickToMove recomputes
        // it.
        if (hit.gameObject.tag == "Collider")
        {
            ResetMove();
        }
    }

    void RebornPos()
    {
        // Places the pet 10 units above the player. localPosition matches world space only when
        // the pet has no parent transform.
        transform.localPosition = new Vector3(heroController.transform.position.x, heroController.transform.position.y + 10, heroController.transform.position.z);
        gameObject.SetActive(true);
        ctrlAnimState = ControlAnimationState.Idle;
    }
}
