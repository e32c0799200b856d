using UnityEngine;
using UnityEngine.AI;

public static partial class Scenes
{
    /// <summary>Seconds into the sword fighter's death clip at which it sets deadui, then deadTimer.</summary>
    public const float DeathUiAt = 1f;
    public const float DeathEndAt = 3f;
    /// <summary>Seconds an attack clip plays.</summary>
    public const float AttackClipLength = 0.8f;

    /// <summary>
    /// The arena: the fighter spawns at the origin facing +z. Ahead stand the training dummies; behind
    /// lies the FindPlayer zone with an enemy swordsman inside view and one beyond it, and past the
    /// zone the DeadZone pit.
    /// </summary>
    public static void AA()
    {
        ChooseW choose = Build.Script<ChooseW>();
        choose.spawn = Build.Obj("ChooseW.spawn");

        PlayerCon sword = Build.Script<PlayerCon>(Vector3.zero, "Player");
        sword.anim = sword.gameObject.AddComponent<Animator>();
        Attacks(sword.anim, "PIdle", "PLatk1", "PLatk2", "PLatk3", "PHatk1");
        sword.anim.AddEvent("PDead", DeathUiAt, go => go.GetComponent<PlayerCon>().deadui = true);
        sword.anim.AddEvent("PDead", DeathEndAt, go => go.GetComponent<PlayerCon>().deadTimer = true);
        Build.Body(sword.gameObject, 0.5f);
        Build.Body(Build.Script<PlayerSword>(new Vector3(0, 0, 1), null, sword.gameObject).gameObject, 0.4f);
        choose.blueW = Build.Prefab(sword.gameObject);

        LancePlayer lance = Build.Script<LancePlayer>(Vector3.zero, "Player");
        lance.anim = lance.gameObject.AddComponent<Animator>();
        Attacks(lance.anim, "LIdle", "LLAtk1", "LLAtk2", "LLAtk3", "LHatk");
        Build.Body(lance.gameObject, 0.5f);
        choose.redW = Build.Prefab(lance.gameObject);

        Build.Body(Build.Script<TestEnemy>(new Vector3(0, 0, 6)).gameObject, 0.5f);
        Build.Script<TEnemyHp>(new Vector3(3, 0, 6));

        Build.Body(Build.Script<FindPlayer>(new Vector3(0, 0, -8)).gameObject, 3f);
        Build.Script<EnemySword>(new Vector3(4, 0, -8)).gameObject.AddComponent<NavMeshAgent>();
        Build.Script<EnemySword>(new Vector3(-8, 0, -10)).gameObject.AddComponent<NavMeshAgent>();
        Build.Body(Build.Script<DeadZone>(new Vector3(0, 0, -16)).gameObject, 1f);

        Build.Fill(Build.Script<DeadUi>());
        Build.Fill(Build.Script<PlayerHpUi>());
        Build.Fill(Build.Script<AAPause>());
        Build.Script<MouseOperationCameraRotationFovMove>(new Vector3(0, 3, -6));
    }

    /// <summary>Each attack clip goes back to idle once played, as the Animator's controller would.</summary>
    static void Attacks(Animator anim, string idle, params string[] attacks)
    {
        foreach (string attack in attacks) anim.AddEvent(attack, AttackClipLength, go => go.GetComponent<Animator>().Play(idle));
    }
}
