/// <summary>
/// Scene-wide driver that, each frame while the game type is Play, raises the player, bomb, enemy
/// and other update events in that fixed order. Setting bb_gameType to any other value halts every
/// subscriber at once.
/// </summary>
public class BB_GameController : UnityEngine.MonoBehaviour
{
    public static BB_GameController _instance;
    //对象更新事件 将更新频率最大限度降低 同时增加灵活性
    public event System.Action bb_PlayerUpdate;
    public event System.Action bb_BombUpdate;
    public event System.Action bb_EnemyUpdate;
    public event System.Action bb_OtherUpdate;
    
    public BB_GameType bb_gameType =  BB_GameType.Play;
    
    
    void Awake()
    {
        // Other objects reach the controller through this static field, and BB_GameBase waits
        // until it is set before subscribing.
        _instance = this;
        this.bb_gameType = BB_GameType.Play;
    }

    void Update()
    {
        if (this.bb_gameType == BB_GameType.Play)
        {
            if (bb_PlayerUpdate!=null)
            {
                bb_PlayerUpdate();
            }

            if (bb_BombUpdate!=null)
            {
                bb_BombUpdate();
            }

            if (bb_EnemyUpdate!=null)
            {
                bb_EnemyUpdate();
            }

            if (bb_OtherUpdate!=null)
            {
                bb_OtherUpdate();
            }
        }
    }
}
