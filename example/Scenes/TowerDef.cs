using UnityEngine;
using UnityEngine.AI;

public static partial class Scenes
{
    /// <summary>
    /// The tower defence scene: the tower at the centre with its HUD, cameras and gun, the banks and
    /// the wave clock, spawners 60 units off (beyond the enemies' 52-unit immunity), an air wall ring
    /// beyond them, the pause and shop menus, and the fake-enemy keeper; then the shops and weapons.
    /// </summary>
    public static void TowerDef()
    {
        // The banks and the wave clock come first, so the HUD shows their values of the same frame.
        Build.Script<TowerBank>();
        Build.Script<TowerWave>();
        PlayerTower tower = Build.Script<PlayerTower>(Vector3.zero, "Player");
        Build.Body(tower.gameObject, 3f);
        tower.cam1 = Build.Obj("PlayerTower.cam1", new Vector3(0, 40, -20), null, tower.gameObject);
        tower.cam1.AddComponent<Camera>();
        tower.cam2 = Build.Obj("PlayerTower.cam2", new Vector3(0, 6, -12), null, tower.gameObject);
        tower.cam2.AddComponent<Camera>();
        tower.cam2.SetActive(false);
        tower.fellScene = Build.Obj("PlayerTower.fellScene");
        tower.fellScene.SetActive(false);
        tower.losetxt = Build.Label("PlayerTower.losetxt", "", tower.fellScene);

        // The main gun on the tower, facing the middle spawner; its bullets burst only once unlocked.
        TowerGun gun = Build.Script<TowerGun>(new Vector3(0, 1, 0), null, tower.gameObject);
        TowerBullet bullet = Build.Script<TowerBullet>();
        Build.Body(bullet.gameObject, 0.5f);
        bullet.explode = Burst();
        gun.gunbullet = Build.Prefab(bullet.gameObject);

        GameObject[] enemies = new GameObject[16];
        GameObject explode = Burst();
        for (int i = 0; i < 16; i++) enemies[i] = Enemy(i + 1, explode);
        float[] angles = { 0f, -40f, 40f };
        foreach (float angle in angles)
        {
            TowerSpawn spawn = Build.Script<TowerSpawn>(Quaternion.Euler(0, angle, 0) * new Vector3(0, 0, 60));
            spawn.transform.rotation = Quaternion.Euler(0, angle + 180f, 0);
            foreach (System.Reflection.FieldInfo f in typeof(TowerSpawn).GetFields())
                if (f.Name.StartsWith("enemy")) f.SetValue(spawn, enemies[int.Parse(f.Name.Substring(5)) - 1]);
        }

        // Where bullets end: a ring of walls 90 units out, each 25 wide, so no bullet slips between.
        for (int i = 0; i < 12; i++)
        {
            TowerAirWall wall = Build.Script<TowerAirWall>(Quaternion.Euler(0, i * 30f, 0) * new Vector3(0, 0, 90));
            Build.Body(wall.gameObject, 25f);
        }

        // Fake enemies stand at the tower's foot, with no body: only a target for the scripts that look for one.
        SpawnFake fake = Build.Script<SpawnFake>();
        GameObject fakeEnemy = Build.Obj("FakeTowerEnemy", Vector3.zero, "Enemy");
        fakeEnemy.AddComponent<FakeTowerEnemy>();
        fake.fakeEnemy = Build.Prefab(fakeEnemy);

        TowerPause pause = Build.Script<TowerPause>();
        pause.gameObject.AddComponent<AudioSource>();
        pause.bgmCLip = new AudioClip();
        pause.bgmCLip.name = "bgm";
        Build.Fill(pause);
        pause.audioUi.transform.SetParent(pause.pauseMenuUI.transform);
        pause.audioUi.text = "音樂:OFF";

        ShopMenu shop = Build.Fill(Build.Script<ShopMenu>());
        tower.shopmenu = shop.shopMenuUI;
        Build.Fill(tower);

        TowerDefShopsAndWeapons();
    }

    /// <summary>An enemy prefab: the Nth is stronger, hits harder and pays more than the one before.</summary>
    static GameObject Enemy(int n, GameObject explode)
    {
        GameObject go = Build.Obj("enemy" + n, Vector3.zero, "Enemy");
        go.AddComponent<NavMeshAgent>();
        Build.Body(go, 1f);
        TowerEnemy e = go.AddComponent<TowerEnemy>();
        e.anim = go.AddComponent<Animator>();
        e.hp = 10f * n * n;
        e.atk = 10 * n;
        e.batk = n;
        e.coin1 = 10 * n;
        e.coin2 = n;
        e.moveingSpeed = n % 4 == 0 ? 5f : 3.5f;
        e.Explode = explode;
        return Build.Prefab(go);
    }

    /// <summary>A burst prefab: grows and hurts the enemies it touches, gone 3 s after it appears.</summary>
    static GameObject Burst()
    {
        TowerExplode burst = Build.Script<TowerExplode>();
        burst.gameObject.AddComponent<AutoDestory>();
        Build.Body(burst.gameObject, 1f);
        return Build.Prefab(burst.gameObject);
    }
}
