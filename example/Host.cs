// The engine's part: lays out each scene and plays one frame for each line read.
using UnityEngine;
using UnityEngine.SceneManagement;
using static UnityEngine.Object;

// Runs the game from standard input. Each line sets the horizontal axis and may fake a ball and
// brick hit, a ball and deadzone hit, or a restart. Then one Update is sent to the Player. The
// scene name is printed, and in a level also lives, remaining bricks, and ball and paddle
// velocities. The scene field is shared with LayOut, which builds objects only when the active
// scene changes.
SceneManager.buildOrder.AddRange(new[] { "Level_1", "Level_2", "GameOver" });
SceneManager.LoadScene("Level_1");
string scene = null, line;
LayOut();
while ((line = System.Console.ReadLine()) != null)
{
    // Any other line, such as "brick", leaves the axis at 0.
    Input.Horizontal = line == "left" ? -1 : line == "right" ? 1 : 0;
    Ball ball = FindObjectOfType<Ball>();
    Brick brick = FindObjectOfType<Brick>();
    if (line == "brick")
    {
        Hit(ball, brick?.gameObject);
        Hit(brick, ball?.gameObject);
    }
    if (line == "deadzone")
        Hit(ball, new GameObject { tag = "Deadzone" });
    if (line == "restart")
        FindObjectOfType<GameOverScene>()?.ResetGame();
    // A scene load clears all objects, so if a handler loaded a scene, this builds it before
    // Update runs.
    LayOut();
    FindObjectOfType<Player>()?.SendMessage("Update");
    GameManager manager = FindObjectOfType<GameManager>();
    System.Console.WriteLine(manager == null ? scene : $"{scene} lives {manager.lives} bricks {manager.transform.childCount}"
        + $" ball {FindObjectOfType<Ball>().fisicas2D.velocity} paddle {FindObjectOfType<Player>().rigidbody2D.velocity}");
}

static void Hit(MonoBehaviour target, GameObject other) => target?.SendMessage("OnCollisionEnter2D", new Collision2D(other));

void LayOut()
{
    if (scene == SceneManager.GetActiveScene().name)
        return;
    scene = SceneManager.GetActiveScene().name;
    if (scene == "GameOver")
    {
        new GameObject().AddComponent<GameOverScene>();
        return;
    }
    GameManager manager = new GameObject().AddComponent<GameManager>();
    for (int i = 0; i < 3; i++)
        new GameObject().AddComponent<Brick>().transform.parent = manager.transform;
    Ball ball = new GameObject { tag = "Ball" }.AddComponent<Ball>();
    Player player = new GameObject().AddComponent<Player>();
    ball.fisicas2D = new();
    player.rigidbody2D = new();
    ball.SendMessage("Start");
    player.SendMessage("Start");
}
