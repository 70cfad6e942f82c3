/// <summary>
/// Reuses bomb, enemy and particle objects, reached by other code through the static _instance set
/// in Awake. Get returns a stored inactive object under the instance name, reactivated and moved,
/// or instantiates a new copy of the named prefab. Set deactivates an object and pushes it onto a
/// stack under its current name.
/// </summary>
public class BB_ObjectPool : BB_GameBase
{
    public UnityEngine.GameObject[] bombPrefabs;
    public UnityEngine.GameObject[] enemyPrefabs;
    public UnityEngine.GameObject[] particlePrefabs;
    
    private System.Collections.Generic.Dictionary<string, UnityEngine.GameObject> prefabs;//复用物体备忘录
    private System.Collections.Generic.Dictionary<string, System.Collections.Generic.Stack<UnityEngine.GameObject>> pool;

    public static BB_ObjectPool _instance;
    protected override void bb_Awake()
    {
        base.bb_Awake();
        _instance = this;
    }

    /// <summary>
    /// Both dictionaries exist only after this runs, so Get and Set depend on Start having
    /// happened. Prefab names across all three arrays must be distinct or Add throws.
    /// </summary>
    protected override void bb_Start()
    {
        pool = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Stack<UnityEngine.GameObject>>();
        prefabs = new System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>();
        
        foreach (var obj in this.bombPrefabs)
        {
            prefabs.Add(obj.name,obj);
        }
        foreach (var obj in this.enemyPrefabs)
        {
            prefabs.Add(obj.name,obj);
        }
        foreach (var obj in this.particlePrefabs)
        {
            prefabs.Add(obj.name,obj);
        }
    }
    
    public UnityEngine.GameObject Get(string name, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation)
    {
        UnityEngine.GameObject go;
        // Unity names instances as the prefab name plus "(Clone)", so a prefab named Orc is pooled
        // under Orc(Clone), the same name Set files it under.
        string fullName = name+"(Clone)";
        if (this.pool.ContainsKey(fullName) && this.pool[fullName].Count > 0)
        {
            go = this.pool[fullName].Pop();
            go.SetActive(true);
            go.transform.position = position;
            go.transform.rotation = rotation;
        }
        else
        {
            // A name with no registered prefab throws KeyNotFoundException here.
            go = UnityEngine.Object.Instantiate(prefabs[name], position, rotation) as UnityEngine.GameObject;
        }
        return go;
    }
    
    public void Set(UnityEngine.GameObject setObject)
    {
        setObject.SetActive(false);
        string key = setObject.name;
        if (pool.ContainsKey(key))
        {
            pool[key].Push(setObject);
        }
        else
        {
            System.Collections.Generic.Stack<UnityEngine.GameObject> temp = new System.Collections.Generic.Stack<UnityEngine.GameObject>();
            temp.Push(setObject);
            pool.Add(key,temp);
        }
    }
}
