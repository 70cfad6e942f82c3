/*
 * The two scenes, TitleScene and PlayScene, built in code as their scene files would hold them:
 * objects with names, positions, colliders and the scripts' fields set before they wake. Art is
 * left out. The road runs along z from the home (z 0) to the enemies' start (z 29); prefabs lie
 * under an inactive holder, where they never wake.
 */
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Registering only stores the builders; each one runs when Step loads a scene of that name.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene("TitleScene", BuildTitle);
        EngineHost.RegisterScene("PlayScene", BuildPlay);
    }

    /// <summary>
    /// SetParent keeps the world position, so every coordinate given here is a world position, even
    /// for children.
    /// </summary>
    static GameObject Place(GameObject go, float x, float y, float z, GameObject parent)
    {
        go.transform.position = new Vector3(x, y, z);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static GameObject Make(string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged") =>
        Place(new GameObject(name) { tag = tag }, x, y, z, parent);

    /// <summary>
    /// A RectTransform replaces the Transform, and x and y read as screen positions.
    /// </summary>
    static GameObject Panel(string name, float x, float y, GameObject parent = null) =>
        Place(new GameObject(name, typeof(RectTransform)), x, y, 0, parent);

    static BoxCollider Box(GameObject go, float x, float y, float z, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>
    /// One name serves as both the tag and the layer name.
    /// </summary>
    static GameObject OnLayer(GameObject go, string layer)
    {
        go.tag = layer;
        go.layer = LayerMask.NameToLayer(layer);
        return go;
    }

    static void BuildTitle()
    {
        var loading = Panel("Loading", 540, 960);
        var begin = Panel("Begin", 540, 1100);
        var beginButton = begin.AddComponent<BB_BeginButton>();
        beginButton.LoadingUI = loading;
        // The button's click calls the script's handler, which is given the loading panel to show.
        begin.AddComponent<Button>().onClick.AddListener(beginButton.BB_OnClick);
        var quit = Panel("Quit", 540, 800);
        quit.AddComponent<Button>().onClick.AddListener(quit.AddComponent<BB_QuitButton>().BB_OnClick);
    }

    static void BuildPlay()
    {
        // Objects wake in the order they are created once the load ends. This makes the
        // GameController's scripts the first to run Awake.
        new GameObject("GameController").AddComponent<BB_GameController>();
        var prefabs = new GameObject("Prefabs");
        // An inactive holder keeps every prefab under it from being active in the hierarchy. Their
        // scripts never wake, and Find and FindObjectsOfType skip them. Instantiate makes a copy
        // with no parent, so the copy is active and wakes.
        prefabs.SetActive(false);

        // The road, its walls and the home.
        var road = Make("Road", 0, -0.5f, 15, tag: BB_Tags.ground);
        // The road is 6 wide and 30 long, centred on z 15, so it covers x from -3 to 3 and z from
        // 0 to 30.
        Box(road, 6, 1, 30);
        // A second, trigger box on the road is raised by 0.1 above the solid one.
        Box(road, 6, 1, 30, true).center = new Vector3(0, 0.1f, 0);
        // Walls centred at x ±3.5 and 1 thick put their inner faces at ±3, the road's edges.
        Box(OnLayer(Make("LeftWall", -3.5f, 1, 15), BB_Tags.wall), 1, 2, 32);
        Box(OnLayer(Make("RightWall", 3.5f, 1, 15), BB_Tags.wall), 1, 2, 32);
        // Centred at z 30.5 and 1 deep, the far wall's face sits at z 30, the road's end.
        Box(OnLayer(Make("FarWall", 0, 1, 30.5f), BB_Tags.wall), 8, 2, 1);
        var home = OnLayer(Make("Home", 0, 1, -1), BB_Tags.home);
        // The home box spans z from -2 to 0 and closes the road's near end.
        Box(home, 8, 2, 2);
        var throwPoint = Make("ThrowPoint", 0, 1, 1);

        // Prefabs: bombs, enemies, blasts.
        GameObject Bomb<TController, TBomb>(string name) where TController : Component, new() where TBomb : Component, new()
        {
            // Each bomb has a rigidbody, a solid half-unit box and the bomb tag.
            var bomb = Make(name, 0, 0, 0, prefabs, BB_Tags.bomb);
            bomb.AddComponent<Rigidbody>();
            Box(bomb, 0.5f, 0.5f, 0.5f);
            bomb.AddComponent<TController>();
            bomb.AddComponent<TBomb>();
            return bomb;
        }
        GameObject Enemy<T>(string name, params string[] clips) where T : Component, new()
        {
            var enemy = OnLayer(Make(name, 0, 0, 0, prefabs), BB_Tags.enemy);
            // The enemy's box is a trigger, so it detects contacts without blocking.
            Box(enemy, 1, 1, 1, true);
            var animation = enemy.AddComponent<Animation>();
            // The clip objects are empty; only the names count.
            foreach (var clip in clips) animation.AddClip(new AnimationClip(), clip);
            enemy.AddComponent<AudioSource>();
            enemy.AddComponent<T>();
            return enemy;
        }
        GameObject Blast<T>(string name, float area) where T : Component, new()
        {
            var blast = Make(name, 0, 0, 0, prefabs);
            // The trigger box is area by area wide and 2 high: 2 for the normal blast and 3 for
            // the freeze blast.
            Box(blast, area, 2, area, true);
            blast.AddComponent<T>();
            blast.AddComponent<BB_BoomDestroy>();
            return blast;
        }
        var pool = new GameObject("ObjectPool").AddComponent<BB_ObjectPool>();
        pool.bombPrefabs = new[] { Bomb<BB_NormalBombController, BB_NormalBomb>("NormalBomb"), Bomb<BB_FreezeBombController, BB_FreezeBomb>("FreezeBomb") };
        pool.enemyPrefabs = new[]
        {
            Enemy<BB_NormalEnemyController>("NormalEnemy", "ghost_idle_hover", "ghost_attack_with_ball"),
            Enemy<BB_StrongEnemyController>("StrongEnemy", "orc_walk", "orc_attack_repeatedly")
        };
        pool.particlePrefabs = new[] { Blast<BB_NormalBoom>("NormalBoom_2", 2), Blast<BB_FreezeBoom>("FreezeBoom", 3) };

        var maker = new GameObject("EnemyMaker").AddComponent<BB_EnemyMaker>();
        // The maker holds the same array as the pool, not a copy of it.
        maker.enemyPrefabs = pool.enemyPrefabs;
        // Enemies start at z 29, between x -2.5 and 2.5, inside the road's width.
        maker.startPoint = Make("StartPoint", -2.5f, 0.5f, 29).transform;
        maker.endPoint = Make("EndPoint", 2.5f, 0.5f, 29).transform;

        // The home's health, its breaking and the end screen.
        var sfObject = new GameObject("SFController");
        sfObject.AddComponent<AudioSource>();
        var sf = sfObject.AddComponent<BB_SFController>();
        sf.hpSlider = Panel("HPSlider", 540, 1850).AddComponent<Slider>();
        // Both parts are children of Home, so they sit with it at z -1.
        sf.home = new[] { Make("HomeWall", 0, 1, -1, home), Make("HomeRoof", 0, 2, -1, home) };
        sf.breakHome = Make("BreakHome", 0, 1, -1);
        // BreakHome is made inactive after it is set up, so its scripts and particles wake only
        // when something activates it.
        sf.breakHome.AddComponent<Destroy>().lifetime = 2;
        sf.homeBreakParticle = new[] { Make("BreakParticles", 0, 1, -1, sf.breakHome).AddComponent<ParticleSystem>() };
        sf.breakHome.SetActive(false);
        sf.EndUI = Panel("EndUI", 540, 960);
        ((RectTransform)sf.EndUI.transform).sizeDelta = new Vector2(800, 600);
        sf.EndUI.AddComponent<BB_EndUI>();
        sf.Score = Panel("Score", 540, 1000, sf.EndUI).AddComponent<Text>();
        var back = Panel("Back", 540, 800, sf.EndUI);
        back.AddComponent<Button>().onClick.AddListener(back.AddComponent<BB_BackButton>().BB_OnClick);

        new GameObject("PlayerController").AddComponent<BB_PlayerController>();
        Panel("Hint", 540, 960).AddComponent<BB_HintUI>();

        // The knapsacks: icon prefabs, each with its cooldown mask as child 0, and their slots.
        GameObject Icon<T>(string name) where T : Component, new()
        {
            var icon = Panel(name, 0, 0, prefabs);
            // The mask is made first so it is child 0 of the icon.
            Panel("Mask", 0, 0, icon).AddComponent<Image>();
            icon.AddComponent<AudioSource>();
            icon.AddComponent<T>();
            return icon;
        }
        var normalIcon = Icon<BB_PlayerNormalBombMaker>("NormalBomb");
        // Instantiate copies components field by field, so each copied icon throws from this same
        // ThrowPoint transform.
        normalIcon.GetComponent<BB_PlayerNormalBombMaker>().point = throwPoint.transform;
        var freezeIcon = Icon<BB_PlayerFreezeBombMaker>("FreezeBomb");
        freezeIcon.GetComponent<BB_PlayerFreezeBombMaker>().point = throwPoint.transform;
        var bombs = new GameObject("BombKnapsack").AddComponent<BB_BombKnapsack>();
        bombs.bombIconPrefab = new[] { normalIcon, freezeIcon };
        // Bomb icons go in the two bottom-left slots and goods icons in the two bottom-right
        // slots.
        bombs.positions = new[] { Panel("BombSlot1", 140, 140), Panel("BombSlot2", 280, 140) };
        var goods = new GameObject("GoodsKnapsack").AddComponent<BB_GoodsKnapsack>();
        goods.goodsPrefab = new[] { Icon<BB_ControlGoodsController>("RemoteControl"), Icon<BB_StopTimeGoodsController>("TimeStop") };
        goods.position01 = Panel("GoodsSlot1", 800, 140);
        goods.position02 = Panel("GoodsSlot2", 940, 140);
    }
}
