/// <summary>
/// Runs a match against the clock and the home's HP. Enemies lower HP through BB_ChangeHP, and
/// defeated enemies add to getMoney and getExperience. Each other-update adds elapsed time and then
/// checks two endings. HP at or below 0 breaks the home and schedules Lose; reaching EndTime calls
/// Victory. Both endings pause the game, so the update events stop and each ending fires once.
/// </summary>
public class BB_SFController : BB_GameBase
{
    public  UnityEngine.UI.Slider hpSlider;
    public UnityEngine.GameObject EndUI;
    public UnityEngine.UI.Text Score;
    public UnityEngine.GameObject breakHome;
    public UnityEngine.GameObject[] home;
    public UnityEngine.ParticleSystem[] homeBreakParticle;
    
    public int HP =100;
    public float EndTime = 60f;
    [UnityEngine.HideInInspector]public int getMoney;
    [UnityEngine.HideInInspector]public int getExperience;
    
    private float timer;
    private int currentHP;
    
    public static BB_SFController _instance;

    protected override void bb_Awake()
    {
        base.bb_Awake();
        _instance = this;
    }
    protected override void bb_Start()
    {
        base.bb_Start();
        this.currentHP = this.HP;
        // currentHP equals HP here, so the integer division gives 1 and the slider starts full.
        this.hpSlider.value = this.currentHP/this.HP;
        this.EndUI.SetActive(false);
    }

    protected override void bb_OtherUpdate()
    {
        base.bb_OtherUpdate();
        this.DisplayTime();
        if (this.currentHP<=0)
        {
            GetComponent<UnityEngine.AudioSource>().Play();
            this.breakHome.SetActive(true);
            BB_GameController._instance.bb_gameType =BB_GameType.Pause;
            for (int i = 0; i < homeBreakParticle.Length; i++)
            {
                this.homeBreakParticle[i].Play();
            }
            for (int i = 0; i < this.home.Length; i++)
            {
                this.home[i].SetActive(false);
            }
            this.Invoke("Lose", 3f);
        }
        else if (this.timer >= this.EndTime)
        {
            BB_GameController._instance.bb_gameType = BB_GameType.Pause;
            this.Victory();
        }
    }

    private void DisplayTime()
    {
        this.timer += UnityEngine.Time.deltaTime;
    }

    private void Victory()
    {
        // The remaining HP share raises the reward, e.g. HP 100 with 50 left, money 20 and
        // experience 10 give 30 and 15.
        float partValue = (float) currentHP / HP;
        int moneyTemp = (int) (getMoney+getMoney*partValue);
        int experienceTemp = getExperience + (int) (getExperience*partValue);
        this.EndUI.SetActive(true);
        // The two ints are added before the empty string is appended, so the text shows their sum,
        // 45 in the example.
        Score.text = moneyTemp + experienceTemp + string.Empty;
    }
    private void Lose()
    {
        UnityEngine.Time.timeScale = 0;
        // A loss keeps half of each total, rounded down by the cast.
        int moneyTemp = (int) (getMoney*0.5f);
        int experienceTemp = (int) (getExperience*0.5f);
        this.EndUI.SetActive(true);
        Score.text = moneyTemp + experienceTemp + string.Empty;
    }

    public void BB_ChangeHP(int value)
    {
        this.currentHP += value;
        StartCoroutine(ChangeHPSlider((float)currentHP/HP));
    }

    System.Collections.IEnumerator ChangeHPSlider(float to)
    {
        // Moves 20% of the gap per frame until within 0.01 above the target, then snaps to it. A
        // target above the current value skips the loop and jumps directly.
        while (this.hpSlider.value > to+0.01f)
        {
            this.hpSlider.value =UnityEngine.Mathf.Lerp(this.hpSlider.value, to, 0.2f);
            yield return 0;
        }
        this.hpSlider.value = to;
    }
}
