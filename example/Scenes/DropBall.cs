using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Drop ball: five drop points in a row up high, each with its own ball prefab (a Rigidbody that
    /// falls), the KillBall floor below them (a wide sphere whose top is at y 0), and a back button.
    /// </summary>
    public static void DropBall()
    {
        MakeBall make = Build.Script<MakeBall>();
        GameObject[] points = new GameObject[5];
        GameObject[] balls = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            string n = i == 0 ? "" : (i + 1).ToString();
            points[i] = Build.Obj("MakeBall.InPo" + n, new Vector3(-6 + 3 * i, 15, 0));
            GameObject ball = Build.Obj("Ball" + n);
            Ball script = ball.AddComponent<Ball>();
            script.rb = ball.AddComponent<Rigidbody>();
            Build.Body(ball, 0.5f);
            balls[i] = Build.Prefab(ball);
        }
        make.InPo = points[0];
        make.InPo2 = points[1];
        make.InPo3 = points[2];
        make.InPo4 = points[3];
        make.InPo5 = points[4];
        make.Ball = balls[0];
        make.Ball2 = balls[1];
        make.Ball3 = balls[2];
        make.Ball4 = balls[3];
        make.Ball5 = balls[4];
        Build.Body(Build.Script<KillBall>(new Vector3(0, -20, 0)).gameObject, 20f);
        Build.Script<BackToMainMenu>();
    }
}
