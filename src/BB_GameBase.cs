/// <summary>
/// Base for game objects that run their per-frame work from BB_GameController's four update events
/// instead of Unity's Update, so pausing the controller pauses them. Unity lifecycle calls are
/// forwarded to bb_ virtual hooks. Subscription happens in OnEnable if the controller already
/// exists, otherwise in Start, and is removed in OnDisable.
/// </summary>
public class BB_GameBase : UnityEngine.MonoBehaviour
{
    private bool registered;

    protected virtual void bb_PlayerUpdate()
    {
        
    }
    protected virtual void bb_BombUpdate()
    {
        
    }
    protected virtual void bb_EnemyUpdate()
    {
        
    }
    protected virtual void bb_OtherUpdate()
    {
        
    }

    protected virtual void bb_Awake()
    {
        
    }

    protected virtual void bb_OnEnable()
    {
        
    }

    protected virtual void bb_Start()
    {
        
    }
    protected virtual void bb_OnDisable()
    {
        
    }
    
    private void Awake()
    {
        bb_Awake();
    }
    
    private void OnEnable()
    {
        
        if (BB_GameController._instance != null)
        {
            Register();
        }
        bb_OnEnable();
    }
    
    private void Start()
    {
        // registered is set once and never cleared, so Start subscribes only when OnEnable could
        // not, which avoids subscribing twice. A later re-enable subscribes again through
        // OnEnable.
        if (!registered)
        {
            Register();
        }
        bb_Start();
    }

    private void OnDisable()
    {
        Unregister();
        bb_OnDisable();
    }
        
    void Register()
    {
        BB_GameController._instance.bb_PlayerUpdate += bb_PlayerUpdate;
        BB_GameController._instance.bb_BombUpdate += bb_BombUpdate;
        BB_GameController._instance.bb_EnemyUpdate += bb_EnemyUpdate;
        BB_GameController._instance.bb_OtherUpdate += bb_OtherUpdate;
        registered = true;
    }
    void Unregister()
    {
        BB_GameController._instance.bb_PlayerUpdate -= bb_PlayerUpdate;
        BB_GameController._instance.bb_BombUpdate -= bb_BombUpdate;
        BB_GameController._instance.bb_EnemyUpdate -= bb_EnemyUpdate;
        BB_GameController._instance.bb_OtherUpdate -= bb_OtherUpdate;
    }
}
